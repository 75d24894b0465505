// Stand-in for Pastel.Evolution.TransactionCode, a transaction type of a module: a row of the host
// table TrCodes (idTrCodes, Code, iModule).
using System.Data;

namespace Pastel.Evolution
{
    public class TransactionCode
    {
        private readonly int id;

        private TransactionCode(int id)
        {
            this.id = id;
        }

        /// <summary>
        /// The module's transaction type with that code, or null when there is none.
        /// </summary>
        public static TransactionCode GetByCode(string code, Module module)
        {
            DataRow row = DatabaseContext.QueryRow("SELECT idtrcodes FROM trcodes WHERE code = @code AND imodule = @module ORDER BY idtrcodes LIMIT 1",
                DatabaseContext.Param("code", code), DatabaseContext.Param("module", (int)module));
            return row == null ? null : new TransactionCode(DatabaseContext.ToInt(row["idtrcodes"]));
        }

        public int ID
        {
            get { return id; }
        }
    }
}
