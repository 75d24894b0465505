/*
 * Reads and writes the general ledger accounts linked to the customer and supplier default tables,
 * CliDef and VenDef. Each getter runs a one-value SQL query through ExecuteCommand, which converts
 * the scalar result to Int32, and then wraps that link in a GLAccount. Any exception along the way
 * makes the getter return null instead of throwing. Profit and loss accounts come straight from
 * columns on the defaults row and can also be set. The control accounts are read-only and are
 * found through the transaction code that the defaults row points to.
 */
using System;
using Pastel.Evolution;
using System.Windows.Forms;

namespace Utility_Module
{
    public static class Helpers
    {
        /// <summary>
        /// Runs the query as a scalar, turns the result into text and converts that text to T, so T
        /// must be a type Convert.ChangeType can build from a string. For T = Int32, a result of 42
        /// becomes "42" and then 42. A null result throws at ToString, and text that does not parse
        /// throws during conversion; the getters below catch both.
        /// </summary>
        public static T ExecuteCommand<T>(String sql)
        {
            return (T)Convert.ChangeType(DatabaseContext.ExecuteCommandScalar(sql).ToString(), typeof(T));
        }

        

        /// <summary>
        /// Gets or sets the supplier profit account.
        /// </summary>
        /// <value>
        /// The supplier profit account.
        /// </value>
        public static Pastel.Evolution.GLAccount SupplierProfitAccount
        {
            get
            {
                try
                {

                    // IsNull maps a NULL column to 0, so an unlinked account gives a GLAccount
                    // built from 0 rather than a null return. TOP 1 without ORDER BY reads a
                    // single row.
                    String sql = "SELECT TOP 1 IsNull(iRevProfitAcc, 0) FROM VenDef ";
                    Int32 iLink = ExecuteCommand<Int32>(sql);

                    return new GLAccount(iLink);
                }
                catch { return null; }
            }
            set
            {
                // The UPDATE has no WHERE clause, so it writes value.ID into every VenDef row.
                // Because value is dereferenced here, outside any catch, a null value throws to
                // the caller.
                String sql = String.Format("UPDATE VenDef SET iRevProfitAcc = {0} ", value.ID);
                DatabaseContext.ExecuteCommandNonQuery(sql);
            }
        }

        /// <summary>
        /// Gets or sets the supplier loss account.
        /// </summary>
        /// <value>
        /// The supplier loss account.
        /// </value>
        public static Pastel.Evolution.GLAccount SupplierLossAccount
        {
            get
            {
                try
                {

                    String sql = "SELECT TOP 1 IsNull(iRevLossAcc, 0) FROM VenDef ";
                    Int32 iLink = ExecuteCommand<Int32>(sql);

                    return new GLAccount(iLink);
                }
                catch { return null; }
            }
            set
            {
                String sql = String.Format("UPDATE VenDef SET iRevLossAcc = {0} ", value.ID);
                DatabaseContext.ExecuteCommandNonQuery(sql);
            }
        }

        /// <summary>
        /// Gets or sets the customer profit account.
        /// </summary>
        /// <value>
        /// The customer profit account.
        /// </value>
        public static Pastel.Evolution.GLAccount CustomerProfitAccount
        {
            get
            {
                try
                {

                    String sql = "SELECT TOP 1 IsNull(iRevProfitAcc, 0) FROM CliDef ";
                    Int32 iLink = ExecuteCommand<Int32>(sql);

                    return new GLAccount(iLink);
                }
                catch { return null; }
            }
            set
            {
                // This setter follows the same pattern as the supplier setters but targets CliDef,
                // and every CliDef row receives the new ID.
                String sql = String.Format("UPDATE CliDef SET iRevProfitAcc = {0} ", value.ID);
                DatabaseContext.ExecuteCommandNonQuery(sql);
            }
        }

        /// <summary>
        /// Gets or sets the customer loss account.
        /// </summary>
        /// <value>
        /// The customer loss account.
        /// </value>
        public static Pastel.Evolution.GLAccount CustomerLossAccount
        {
            get
            {
                try
                {

                    String sql = "SELECT TOP 1 IsNull(iRevLossAcc, 0) FROM CliDef ";
                    Int32 iLink = ExecuteCommand<Int32>(sql);

                    return new GLAccount(iLink);
                }
                catch { return null; }
            }
            set
            {
                String sql = String.Format("UPDATE CliDef SET iRevLossAcc = {0} ", value.ID);
                DatabaseContext.ExecuteCommandNonQuery(sql);
            }
        }

        /// <summary>
        /// Gets the Customer LEX Control Account
        /// </summary>
        public static Pastel.Evolution.GLAccount CustomerControlLEX
        {
            get
            {
                try
                {

                    // The defaults row holds a transaction code ID, and the control account is
                    // that code's Account1Link. There is no IsNull here, so when the LEFT JOIN
                    // finds no matching TrCodes row the link is NULL rather than 0. If the
                    // returned value cannot convert to Int32, the catch returns null.
                    String sql = @"SELECT L.Account1Link
                                FROM CliDef C LEFT JOIN TrCodes L
                                                     ON C.iLEXTrCodeID = L.idTrCodes ";
                    Int32 iLink = ExecuteCommand<Int32>(sql);

                    return new GLAccount(iLink);
                }
                catch { return null; }
            }
        }


        /// <summary>
        /// Gets the Customer PEX Control Account
        /// </summary>
        public static Pastel.Evolution.GLAccount CustomerControlPEX
        {
            get
            {
                try
                {

                    // This is the same lookup as CustomerControlLEX, but it follows iPEXTrCodeID
                    // instead of iLEXTrCodeID.
                    String sql = @"SELECT L.Account1Link
                                FROM CliDef C LEFT JOIN TrCodes L
                                                     ON C.iPEXTrCodeID = L.idTrCodes ";
                    Int32 iLink = ExecuteCommand<Int32>(sql);

                    return new GLAccount(iLink);
                }
                catch { return null; }
            }
        }

        /// <summary>
        /// Gets the Supplier LEX Control Account
        /// </summary>
        public static Pastel.Evolution.GLAccount SupplierControlLEX
        {
            get
            {
                try
                {

                    // Mirrors the customer LEX lookup on VenDef; here the alias C refers to the
                    // supplier defaults.
                    String sql = @"SELECT L.Account1Link
                                FROM VenDef C LEFT JOIN TrCodes L
                                                     ON C.iLEXTrCodeID = L.idTrCodes ";
                    Int32 iLink = ExecuteCommand<Int32>(sql);

                    return new GLAccount(iLink);
                }
                catch { return null; }
            }
        }

        /// <summary>
        /// Gets the Supplier PEX Control Account
        /// </summary>
        public static Pastel.Evolution.GLAccount SupplierControlPEX
        {
            get
            {
                try
                {

                    // Supplier counterpart of CustomerControlPEX, joining through
                    // VenDef.iPEXTrCodeID.
                    String sql = @"SELECT L.Account1Link
                                FROM VenDef C LEFT JOIN TrCodes L
                                                     ON C.iPEXTrCodeID = L.idTrCodes ";
                    Int32 iLink = ExecuteCommand<Int32>(sql);

                    return new GLAccount(iLink);
                }
                catch { return null; }
            }
        }


    }
}
