// Stand-in for Pastel.Evolution.InventoryGroup, an inventory item group: a row of the table
// StkGroup (idStkGroup, cGroupCode, cDescription), which the stand-in adds to the host schema.
// Items (StkItem.ItemGroup) and warehouse contexts (WhseStk.WHStockGroup) store the group's code.
using System;
using System.Data;

namespace Pastel.Evolution
{
    public class InventoryGroup
    {
        private readonly string code;

        /// <summary>
        /// Loads the group by code; throws when there is none.
        /// </summary>
        public InventoryGroup(string code)
        {
            DataRow row = DatabaseContext.QueryRow("SELECT cgroupcode FROM stkgroup WHERE cgroupcode = @code",
                DatabaseContext.Param("code", code));
            if (row == null)
                throw new InvalidOperationException("Inventory group " + code + " does not exist.");
            this.code = DatabaseContext.ToStr(row["cgroupcode"]);
        }

        private InventoryGroup(string code, bool stored)
        {
            this.code = code;
        }

        /// <summary>
        /// The group an item row names, kept as stored even when StkGroup lacks it.
        /// </summary>
        internal static InventoryGroup FromStoredCode(string code)
        {
            return string.IsNullOrEmpty(code) ? null : new InventoryGroup(code, true);
        }

        internal string Code
        {
            get { return code; }
        }
    }
}
