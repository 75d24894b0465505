// Stand-in for Pastel.Evolution.Warehouse: a row of the table WhseMst (WhseLink, Code, Name),
// which the stand-in adds to the host schema; WhseStk.WHWhseID refers to WhseLink.
using System;
using System.Data;

namespace Pastel.Evolution
{
    public class Warehouse
    {
        private readonly int id;
        private readonly string code;

        /// <summary>
        /// Loads the warehouse; throws when no warehouse has that id.
        /// </summary>
        public Warehouse(int id)
        {
            DataRow row = DatabaseContext.QueryRow("SELECT whselink, code FROM whsemst WHERE whselink = @id",
                DatabaseContext.Param("id", id));
            if (row == null)
                throw new InvalidOperationException("Warehouse " + id + " does not exist.");
            this.id = DatabaseContext.ToInt(row["whselink"]);
            code = DatabaseContext.ToStr(row["code"]);
        }

        internal int ID
        {
            get { return id; }
        }

        public long LongID
        {
            get { return id; }
        }

        public string Code
        {
            get { return code; }
        }
    }
}
