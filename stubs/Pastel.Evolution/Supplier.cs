// Stand-in for Pastel.Evolution.Supplier and its group: a row of the host table Vendor
// (DCLink, Account, iClassID) and the supplier group VenClass (IdVenClass, iAccountsIDControlAcc).
using System;
using System.Data;
using Npgsql;

namespace Pastel.Evolution
{
    public class Supplier
    {
        private readonly int dcLink;
        private readonly SupplierGroup group;

        /// <summary>
        /// Loads the supplier by account code; throws when there is none.
        /// </summary>
        public Supplier(string accountCode)
            : this("account = @key", DatabaseContext.Param("key", accountCode), accountCode)
        {
        }

        /// <summary>
        /// Loads the supplier by link; throws when there is none.
        /// </summary>
        public Supplier(int dcLink)
            : this("dclink = @key", DatabaseContext.Param("key", dcLink), dcLink.ToString())
        {
        }

        private Supplier(string where, NpgsqlParameter key, string shownKey)
        {
            DataRow row = DatabaseContext.QueryRow("SELECT dclink, iclassid FROM vendor WHERE " + where + " ORDER BY dclink LIMIT 1", key);
            if (row == null)
                throw new InvalidOperationException("Supplier " + shownKey + " does not exist.");
            dcLink = DatabaseContext.ToInt(row["dclink"]);
            group = SupplierGroup.Find(DatabaseContext.ToInt(row["iclassid"]));
        }

        public long LongID
        {
            get { return dcLink; }
        }

        /// <summary>
        /// The supplier's group, or null when the supplier has none.
        /// </summary>
        public SupplierGroup Group
        {
            get { return group; }
        }
    }

    public class SupplierGroup
    {
        private readonly int controlAccountLink;

        private SupplierGroup(int controlAccountLink)
        {
            this.controlAccountLink = controlAccountLink;
        }

        internal static SupplierGroup Find(int id)
        {
            if (id == 0)
                return null;
            DataRow row = DatabaseContext.QueryRow("SELECT iaccountsidcontrolacc FROM venclass WHERE idvenclass = @id",
                DatabaseContext.Param("id", id));
            return row == null ? null : new SupplierGroup(DatabaseContext.ToInt(row["iaccountsidcontrolacc"]));
        }

        /// <summary>
        /// The group's control account, or null when the group has none.
        /// </summary>
        public GLAccount ControlAccount
        {
            get { return controlAccountLink == 0 ? null : new GLAccount(controlAccountLink); }
        }
    }
}
