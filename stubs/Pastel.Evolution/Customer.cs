// Stand-in for Pastel.Evolution.Customer and its group: a row of the host table Client
// (DCLink, iClassID) and the customer group CliClass (IdCliClass, iAccountsIDControlAcc).
using System;
using System.Data;

namespace Pastel.Evolution
{
    public class Customer
    {
        private readonly int dcLink;
        private readonly CustomerGroup group;

        /// <summary>
        /// Loads the customer; throws when no customer has that link.
        /// </summary>
        public Customer(int dcLink)
        {
            DataRow row = DatabaseContext.QueryRow("SELECT dclink, iclassid FROM client WHERE dclink = @id",
                DatabaseContext.Param("id", dcLink));
            if (row == null)
                throw new InvalidOperationException("Customer " + dcLink + " does not exist.");
            this.dcLink = DatabaseContext.ToInt(row["dclink"]);
            group = CustomerGroup.Find(DatabaseContext.ToInt(row["iclassid"]));
        }

        public long LongID
        {
            get { return dcLink; }
        }

        /// <summary>
        /// The customer's group, or null when the customer has none.
        /// </summary>
        public CustomerGroup Group
        {
            get { return group; }
        }
    }

    public class CustomerGroup
    {
        private readonly int controlAccountLink;

        private CustomerGroup(int controlAccountLink)
        {
            this.controlAccountLink = controlAccountLink;
        }

        internal static CustomerGroup Find(int id)
        {
            if (id == 0)
                return null;
            DataRow row = DatabaseContext.QueryRow("SELECT iaccountsidcontrolacc FROM cliclass WHERE idcliclass = @id",
                DatabaseContext.Param("id", id));
            return row == null ? null : new CustomerGroup(DatabaseContext.ToInt(row["iaccountsidcontrolacc"]));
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
