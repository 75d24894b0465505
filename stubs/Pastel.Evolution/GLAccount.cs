// Stand-in for Pastel.Evolution.GLAccount, a general ledger account: a row of the host table
// Accounts (AccountLink, Account, Description).
using System;
using System.Data;

namespace Pastel.Evolution
{
    public class GLAccount
    {
        private readonly int accountLink;
        private readonly string description;

        /// <summary>
        /// Loads the account; throws when no account has that link.
        /// </summary>
        public GLAccount(int accountLink)
        {
            DataRow row = DatabaseContext.QueryRow("SELECT accountlink, description FROM accounts WHERE accountlink = @id",
                DatabaseContext.Param("id", accountLink));
            if (row == null)
                throw new InvalidOperationException("General ledger account " + accountLink + " does not exist.");
            this.accountLink = DatabaseContext.ToInt(row["accountlink"]);
            description = DatabaseContext.ToStr(row["description"]);
        }

        public int ID
        {
            get { return accountLink; }
        }

        public long LongID
        {
            get { return accountLink; }
        }

        public string Description
        {
            get { return description; }
        }
    }
}
