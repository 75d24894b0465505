// Stand-in for Pastel.Evolution.Agent, a user of the accounting system: a row of the table Agents
// (idAgents, cAgentName, iBranchID), which the stand-in adds to the host schema.
using System;
using System.Data;

namespace Pastel.Evolution
{
    public class Agent
    {
        private readonly int branchId;

        /// <summary>
        /// Loads the agent by name; throws when there is none.
        /// </summary>
        public Agent(string name)
        {
            DataRow row = DatabaseContext.QueryRow("SELECT ibranchid FROM agents WHERE cagentname = @name ORDER BY idagents LIMIT 1",
                DatabaseContext.Param("name", name));
            if (row == null)
                throw new InvalidOperationException("Agent " + name + " does not exist.");
            branchId = DatabaseContext.ToInt(row["ibranchid"]);
        }

        /// <summary>
        /// The agent's branch; 0 when the agent is not tied to one.
        /// </summary>
        public int BranchID
        {
            get { return branchId; }
        }
    }
}
