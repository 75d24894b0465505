// Stand-in for Pastel.Evolution.Defaults, the company's posting defaults: the next audit number
// (host procedure _bspNextAuditNo) and the general ledger period of a date (table GLPeriods:
// idPeriod, dPeriodStart, dPeriodEnd, which the stand-in adds to the host schema).
using System;
using System.Globalization;

namespace Pastel.Evolution
{
    public static class Defaults
    {
        /// <summary>
        /// Draws the next audit number; each read takes a new one.
        /// </summary>
        public static string Audit
        {
            get
            {
                object number = DatabaseContext.QueryScalar("SELECT _bspnextauditno()");
                if (number == null || number == DBNull.Value)
                    throw new InvalidOperationException("No audit number was returned.");
                return Convert.ToString(number, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// The id of the general ledger period that contains date; throws when no period does.
        /// The flag is accepted as the callers pass it (always false) and changes nothing.
        /// </summary>
        public static int GetGLPeriod(DateTime date, bool flag)
        {
            object id = DatabaseContext.QueryScalar(
                "SELECT idperiod FROM glperiods WHERE CAST(dperiodstart AS date) <= @date AND @date <= CAST(dperiodend AS date) "
                + "ORDER BY dperiodstart DESC, idperiod LIMIT 1",
                DatabaseContext.DateParam("date", date));
            if (id == null || id == DBNull.Value)
                throw new InvalidOperationException("No general ledger period contains " + date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + ".");
            return DatabaseContext.ToInt(id);
        }
    }
}
