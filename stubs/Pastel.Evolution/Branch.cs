// Stand-in for Pastel.Evolution.Branch: the company's branches, rows of the host table _etblBranch.
using System.Data;

namespace Pastel.Evolution
{
    public static class Branch
    {
        /// <summary>
        /// The branches (idBranch, cBranchCode, cBranchDescription) matching filter, a condition in the
        /// program's SQL dialect ("" for all); run like the program's own SQL.
        /// </summary>
        public static DataTable List(string filter)
        {
            string sql = "SELECT idBranch, cBranchCode, cBranchDescription FROM _etblBranch";
            if (!string.IsNullOrEmpty(filter) && filter.Trim() != "")
                sql += " WHERE " + filter;
            return DatabaseContext.ExecuteCommandDataTable(sql + " ORDER BY cBranchCode");
        }
    }
}
