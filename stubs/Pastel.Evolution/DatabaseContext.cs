// Stand-in for Pastel.Evolution.DatabaseContext, the accounting SDK's connection holder: one
// PostgreSQL connection to the company database, one to the common database, one transaction on
// the company connection. The program's SQL texts (T-SQL) run through TSqlRunner; the SDK classes
// in this assembly run their own parameterised PostgreSQL through the internal helpers below.
// SetLicense is the SDK's licence check and refuses.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Npgsql;
using NpgsqlTypes;

namespace Pastel.Evolution
{
    public static class DatabaseContext
    {
        private const string StepSavepoint = "pastel_step";

        private static NpgsqlConnection connection;
        private static NpgsqlConnection commonConnection;
        private static NpgsqlTransaction transaction;
        private static int branchContext;

        /// <summary>
        /// Command timeout in seconds for every command; 0 means no limit.
        /// </summary>
        public static int DefaultCommandTimeout { get; set; } = 30;

        /// <summary>
        /// The company database connection (null before CreateConnection).
        /// </summary>
        public static NpgsqlConnection DBConnection
        {
            get { return connection; }
        }

        /// <summary>
        /// The common database connection (null before CreateCommonDBConnection).
        /// </summary>
        public static NpgsqlConnection CommonDBConnection
        {
            get { return commonConnection; }
        }

        public static bool IsConnectionOpen
        {
            get { return connection != null && connection.State == ConnectionState.Open; }
        }

        public static bool IsTransactionPending
        {
            get { return transaction != null; }
        }

        /// <summary>
        /// Opens the company database connection (Npgsql connection string), closing any earlier one.
        /// </summary>
        public static void CreateConnection(string connectionString)
        {
            if (connection != null)
            {
                if (transaction != null)
                    RollbackTran();
                connection.Dispose();
                connection = null;
            }
            NpgsqlConnection conn = new NpgsqlConnection(connectionString);
            conn.Open();
            connection = conn;
        }

        /// <summary>
        /// Opens the common database connection (Npgsql connection string), closing any earlier one.
        /// </summary>
        public static void CreateCommonDBConnection(string connectionString)
        {
            if (commonConnection != null)
            {
                commonConnection.Dispose();
                commonConnection = null;
            }
            NpgsqlConnection conn = new NpgsqlConnection(connectionString);
            conn.Open();
            commonConnection = conn;
        }

        /// <summary>
        /// The SDK's licence check. No serial number and authorisation code are valid, so it always
        /// refuses.
        /// </summary>
        public static void SetLicense(string serialNumber, string authCode)
        {
            throw new InvalidOperationException("Evolution SDK licence refused: the serial number and authorisation code are not valid.");
        }

        /// <summary>
        /// The company's name: the _etblSystem value 'CompanyName' when the company database holds one,
        /// otherwise the company database's name.
        /// </summary>
        public static string CompanyName
        {
            get
            {
                object name = QueryScalar("SELECT cvalue FROM _etblsystem WHERE cidentity = @id LIMIT 1", Param("id", "CompanyName"));
                string text = ToStr(name);
                return text != "" ? text : Connection.Database;
            }
        }

        /// <summary>
        /// The version of the company database's server.
        /// </summary>
        public static string CompatibleDatabaseVersion
        {
            get { return IsConnectionOpen ? connection.ServerVersion : ""; }
        }

        /// <summary>
        /// Sets the branch the SDK works in.
        /// </summary>
        public static void SetBranchContext(int branchId)
        {
            branchContext = branchId;
        }

        internal static int BranchContext
        {
            get { return branchContext; }
        }

        public static void BeginTran()
        {
            if (transaction != null)
                throw new InvalidOperationException("A transaction is already pending.");
            transaction = Connection.BeginTransaction();
        }

        public static void CommitTran()
        {
            if (transaction == null)
                throw new InvalidOperationException("No transaction is pending.");
            NpgsqlTransaction tran = transaction;
            transaction = null;
            try
            {
                tran.Commit();
            }
            finally
            {
                tran.Dispose();
            }
        }

        /// <summary>
        /// Rolls the pending transaction back; with none pending there is nothing to undo.
        /// </summary>
        public static void RollbackTran()
        {
            if (transaction == null)
                return;
            NpgsqlTransaction tran = transaction;
            transaction = null;
            try
            {
                tran.Rollback();
            }
            finally
            {
                tran.Dispose();
            }
        }

        //====================================================================================================
        // The program's SQL texts (T-SQL), run by TSqlRunner; a command's parameters (SqlParameter)
        // become variables of the batch
        //====================================================================================================

        public static void ExecuteCommandNonQuery(string sql, params IDataParameter[] parameters)
        {
            RunBatch(sql, parameters);
        }

        /// <summary>
        /// First column of the first row of the first result; null when there is none (a NULL value
        /// comes back as DBNull.Value).
        /// </summary>
        public static object ExecuteCommandScalar(string sql, params IDataParameter[] parameters)
        {
            List<DataTable> results = RunBatch(sql, parameters);
            if (results.Count == 0 || results[0].Rows.Count == 0 || results[0].Columns.Count == 0)
                return null;
            return results[0].Rows[0][0];
        }

        /// <summary>
        /// The first result; an empty table when the text returns none.
        /// </summary>
        public static DataTable ExecuteCommandDataTable(string sql, params IDataParameter[] parameters)
        {
            List<DataTable> results = RunBatch(sql, parameters);
            return results.Count == 0 ? new DataTable() : results[0];
        }

        /// <summary>
        /// The first row of the first result, or null.
        /// </summary>
        public static DataRow ExecuteCommandSingleRow(string sql, params IDataParameter[] parameters)
        {
            List<DataTable> results = RunBatch(sql, parameters);
            if (results.Count == 0 || results[0].Rows.Count == 0)
                return null;
            return results[0].Rows[0];
        }

        private static List<DataTable> RunBatch(string sql, IDataParameter[] parameters)
        {
            NpgsqlConnection conn = Connection;
            return Step(() => TSqlRunner.Execute(conn, transaction, sql, DefaultCommandTimeout, parameters) ?? new List<DataTable>());
        }

        //====================================================================================================
        // Parameterised PostgreSQL for the SDK classes, in the open transaction
        //====================================================================================================

        internal static NpgsqlConnection Connection
        {
            get
            {
                if (!IsConnectionOpen)
                    throw new InvalidOperationException("There is no open connection to the company database.");
                return connection;
            }
        }

        /// <summary>
        /// Runs work; inside a transaction it runs under a savepoint, so a failing statement is undone
        /// alone and leaves the transaction usable, as a failing statement does on SQL Server.
        /// </summary>
        private static T Step<T>(Func<T> work)
        {
            if (transaction == null)
                return work();

            NpgsqlTransaction tran = transaction;
            tran.Save(StepSavepoint);
            T result;
            try
            {
                result = work();
            }
            catch
            {
                try
                {
                    tran.Rollback(StepSavepoint);
                }
                catch (Exception)
                {
                    // The connection itself failed; the original error is the one to report.
                }
                throw;
            }
            tran.Release(StepSavepoint);
            return result;
        }

        private static NpgsqlCommand Command(string sql, NpgsqlParameter[] parameters)
        {
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Connection, transaction);
            cmd.CommandTimeout = DefaultCommandTimeout;
            foreach (NpgsqlParameter p in parameters)
                cmd.Parameters.Add(p);
            return cmd;
        }

        internal static DataTable Query(string sql, params NpgsqlParameter[] parameters)
        {
            return Step(() =>
            {
                using (NpgsqlCommand cmd = Command(sql, parameters))
                using (NpgsqlDataReader reader = cmd.ExecuteReader())
                {
                    DataTable table = new DataTable();
                    for (int i = 0; i < reader.FieldCount; i++)
                        table.Columns.Add(reader.GetName(i), reader.GetFieldType(i));
                    object[] values = new object[reader.FieldCount];
                    while (reader.Read())
                    {
                        reader.GetValues(values);
                        table.Rows.Add(values);
                    }
                    return table;
                }
            });
        }

        internal static DataRow QueryRow(string sql, params NpgsqlParameter[] parameters)
        {
            DataTable table = Query(sql, parameters);
            return table.Rows.Count == 0 ? null : table.Rows[0];
        }

        internal static object QueryScalar(string sql, params NpgsqlParameter[] parameters)
        {
            return Step(() =>
            {
                using (NpgsqlCommand cmd = Command(sql, parameters))
                    return cmd.ExecuteScalar();
            });
        }

        internal static int NonQuery(string sql, params NpgsqlParameter[] parameters)
        {
            return Step(() =>
            {
                using (NpgsqlCommand cmd = Command(sql, parameters))
                    return cmd.ExecuteNonQuery();
            });
        }

        /// <summary>
        /// A parameter typed by its .NET value (null is sent as NULL).
        /// </summary>
        internal static NpgsqlParameter Param(string name, object value)
        {
            return new NpgsqlParameter(name, value ?? DBNull.Value);
        }

        /// <summary>
        /// A date parameter (time of day dropped).
        /// </summary>
        internal static NpgsqlParameter DateParam(string name, DateTime value)
        {
            return new NpgsqlParameter(name, NpgsqlDbType.Date) { Value = value.Date };
        }

        /// <summary>
        /// A value sent as text of unknown type, so the server reads it as the type of the column it is
        /// stored in (a bit column takes "1"/"0" whether the host schema made it boolean or a number).
        /// </summary>
        internal static NpgsqlParameter UntypedParam(string name, object value)
        {
            NpgsqlParameter p = new NpgsqlParameter(name, NpgsqlDbType.Unknown);
            if (value == null || value == DBNull.Value)
                p.Value = DBNull.Value;
            else if (value is bool)
                p.Value = (bool)value ? "1" : "0";
            else
                p.Value = Convert.ToString(value, CultureInfo.InvariantCulture);
            return p;
        }

        /// <summary>
        /// Throws unless name is a plain SQL identifier (letters, digits, underscore).
        /// </summary>
        internal static string Identifier(string name)
        {
            bool ok = !string.IsNullOrEmpty(name) && (char.IsLetter(name[0]) || name[0] == '_');
            for (int i = 0; ok && i < name.Length; i++)
                ok = name[i] < 128 && (char.IsLetterOrDigit(name[i]) || name[i] == '_');
            if (!ok)
                throw new ArgumentException("Not a valid column name: " + name);
            return name;
        }

        internal static int ToInt(object value)
        {
            return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }

        internal static double ToDouble(object value)
        {
            return value == null || value == DBNull.Value ? 0 : Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }

        internal static string ToStr(object value)
        {
            return value == null || value == DBNull.Value ? "" : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A bit column's value (the host schema stores it as a number).
        /// </summary>
        internal static bool ToBool(object value)
        {
            if (value == null || value == DBNull.Value)
                return false;
            return Convert.ToDouble(value, CultureInfo.InvariantCulture) != 0;
        }
    }
}
