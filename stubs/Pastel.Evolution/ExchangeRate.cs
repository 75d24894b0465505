// Stand-in for Pastel.Evolution.ExchangeRate, a dated exchange rate of a currency: a row of the
// table CurrencyRates (idCurrencyRates, iCurrencyID, dRateDate, fBuyRate, fSellRate), which the
// stand-in adds to the host schema (see the stubs' database script).
using System;
using System.Data;

namespace Pastel.Evolution
{
    public class ExchangeRate
    {
        private readonly double buyingRate;
        private readonly double sellingRate;

        /// <summary>
        /// Loads the rate; throws when no rate has that id.
        /// </summary>
        public ExchangeRate(int id)
        {
            DataRow row = DatabaseContext.QueryRow("SELECT fbuyrate, fsellrate FROM currencyrates WHERE idcurrencyrates = @id",
                DatabaseContext.Param("id", id));
            if (row == null)
                throw new InvalidOperationException("Exchange rate " + id + " does not exist.");
            buyingRate = DatabaseContext.ToDouble(row["fbuyrate"]);
            sellingRate = DatabaseContext.ToDouble(row["fsellrate"]);
        }

        /// <summary>
        /// The id of the currency's latest rate dated on or before date, or 0 when there is none.
        /// </summary>
        public static int FindLatest(int currencyId, DateTime date)
        {
            object id = DatabaseContext.QueryScalar(
                "SELECT idcurrencyrates FROM currencyrates WHERE icurrencyid = @currency AND CAST(dratedate AS date) <= @date "
                + "ORDER BY dratedate DESC, idcurrencyrates DESC LIMIT 1",
                DatabaseContext.Param("currency", currencyId), DatabaseContext.DateParam("date", date));
            return DatabaseContext.ToInt(id);
        }

        public double BuyingRate
        {
            get { return buyingRate; }
        }

        public double SellingRate
        {
            get { return sellingRate; }
        }
    }
}
