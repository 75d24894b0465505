// Stands in for SQL Server's T-SQL batch execution in the accounting system's SDK: DatabaseContext
// hands every SQL text here, and it runs on PostgreSQL (the host database of stubs/db/host.sql).
//
// How: the batch is split into statements (TSqlParser; T-SQL needs no terminators). Control flow,
// variables, cursors and procedure calls are interpreted here; each query or DML/DDL statement is
// translated to PostgreSQL text (TSqlEmitter) with the variables as positional parameters, and run
// on the given connection, in the given transaction. General rules only, one per construct:
//   lexing: N'..', [x] names (emitted quoted in lower case; plain names go unquoted, so PostgreSQL
//     folds them and any spelling matches), @v, @@fetch_status / @@identity, -- comments, a number
//     glued to a keyword (5ORDER);
//   statements: BEGIN ... END, IF cond stmt [ELSE stmt], IF [NOT] EXISTS (query), WHILE,
//     DECLARE @v type [= expr], SELECT @a = expr, ... [FROM ...] (the last row assigns; no row
//     leaves the variables), cursors (DECLARE c CURSOR ... FOR select, OPEN (reads the rows),
//     FETCH NEXT FROM c INTO, @@fetch_status 0/-1, CLOSE, DEALLOCATE), EXEC proc [@p =] value
//     [OUTPUT], EXEC @r = proc, EXEC (string expression);
//   procedures: CREATE PROC is kept in table tsql_procedures (so it outlives the connection) and run
//     by this interpreter on EXEC proc @p = value; any other procedure is a PostgreSQL function of
//     that name, called with named arguments given as untyped values (so PostgreSQL converts them as
//     SQL Server would convert them implicitly): a variable, a literal, NULL, or DEFAULT, which
//     leaves the argument out; INOUT parameters answer OUTPUT arguments, a scalar function the
//     return value; DROP PROC name removes a kept procedure;
//   queries: TOP n -> LIMIT n, ISNULL (a number literal as replacement goes untyped, so it takes the
//     checked value's type), COUNT -> integer, CAST / CONVERT types (CONVERT to a character type
//     goes through tsql_convert with its style), @@IDENTITY -> lastval(), FOR XML PATH('') ->
//     string_agg of the XML text, PIVOT (agg(v) FOR c IN ([a],[b])) -> a grouped derived table,
//     UPDATE alias SET ... FROM t alias JOIN ... -> UPDATE t AS alias ... FROM the other tables
//     WHERE the join condition, dbo. dropped, LIKE -> ILIKE and name = '' / name <> '' -> the
//     name's text without trailing blanks compared with '' (SQL Server reads '' as 0 for a number
//     and ignores trailing blanks), UPDATE ... SET c = '' -> c = tsql_blank(c), '' converted to c's
//     type as SQL Server converts it (1900-01-01 for a date/time, 0 for a number other than
//     decimal, which refuses it);
//   DDL: CREATE TABLE with T-SQL types, IDENTITY(s,i), ON [filegroup] and trailing commas;
//     ALTER TABLE ADD (any other ALTER TABLE goes as written); CREATE FUNCTION whose body returns
//     one expression or query value (a SQL function, listed as type FN by host.sql's catalog views).
// Variables are bound with their declared type, except character variables, which go untyped like a
// quoted literal so that SQL Server's implicit conversions (varchar compared with int) still happen.
// Result columns come back spelled as in the SQL text (alias, else the name as written); a column
// from * as it was created in a table the statement names (table tsql_names, filled by host.sql and
// by CREATE/ALTER TABLE here); an unnamed one as ColumnN.
// (DatabaseContext runs each batch inside a savepoint of the open transaction, so a failing batch
// leaves the transaction usable, as on SQL Server.)
// Not matched exactly: CONVERT(varchar, float, 128) gives PostgreSQL's text of the number
// (shortest exact form); CAST(float/datetime AS varchar) gives PostgreSQL's text; '=' on strings
// is case- and trailing-blank-sensitive (SQL Server's collation is not); '' is no number except in
// the name = '' comparison and SET c = '' above; @@IDENTITY is the session's last identity value
// (lastval()); a failing statement undoes its whole batch; ISNULL(NULL, x) has x's type; bit
// columns are smallint (SQL Server's reader gives bool); SUM of int is bigint.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Npgsql;
using NpgsqlTypes;

namespace Pastel.Evolution
{
    internal static partial class TSqlRunner
    {
        /// <summary>Runs a T-SQL batch on PostgreSQL and answers its result sets in order.</summary>
        public static List<DataTable> Execute(NpgsqlConnection conn, NpgsqlTransaction tran, string sql, int commandTimeout, params IDataParameter[] parameters)
        {
            if (string.IsNullOrEmpty(sql))
                throw new InvalidOperationException("ExecuteReader: CommandText property has not been initialized");
            var session = new TSqlSession(conn, tran, commandTimeout);
            var scope = new TSqlScope(new List<DataTable>());
            // A command's parameters are variables of the batch, typed by their values.
            foreach (IDataParameter parameter in parameters)
            {
                object value = parameter.Value ?? DBNull.Value;
                string type = value is string ? "varchar" : value is int || value is short ? "int" : value is long ? "bigint"
                    : value is double || value is float ? "float" : value is decimal ? "decimal" : value is DateTime ? "datetime" : "varchar";
                scope.Declare(parameter.ParameterName.TrimStart('@'), TSqlParser.MapType(type, type == "decimal" ? "(38,10)" : type == "varchar" ? "(max)" : "", false)).Value = value;
            }
            session.RunBatch(sql, scope);
            return scope.Results;
        }
    }

    internal sealed class TSqlVar
    {
        public string Name;
        public TSqlType Type;
        public object Value = DBNull.Value;
    }

    internal sealed class TSqlScope
    {
        readonly Dictionary<string, TSqlVar> vars = new Dictionary<string, TSqlVar>(StringComparer.OrdinalIgnoreCase);
        public readonly List<DataTable> Results;

        public TSqlScope(List<DataTable> results) { Results = results; }

        public TSqlVar Get(string name)
        {
            TSqlVar v;
            if (!vars.TryGetValue(name, out v)) throw new TSqlException("Must declare the scalar variable \"@" + name + "\".");
            return v;
        }

        public TSqlVar Declare(string name, TSqlType type)
        {
            if (vars.ContainsKey(name)) throw new TSqlException("The variable name '@" + name + "' has already been declared.");
            var v = new TSqlVar { Name = name, Type = type };
            vars[name] = v;
            return v;
        }
    }

    internal sealed class TSqlCursor
    {
        public TSqlRange Query;
        public TSqlScope Scope;
        public List<object[]> Rows;
        public int Position;
    }

    internal sealed class TSqlSession
    {
        readonly NpgsqlConnection conn;
        readonly NpgsqlTransaction tran;
        readonly int timeout;
        readonly Dictionary<string, TSqlCursor> cursors = new Dictionary<string, TSqlCursor>(StringComparer.OrdinalIgnoreCase);
        public int FetchStatus = -1;
        /// <summary>Names created by the statement being run (table, name; table "" for a table's
        /// own name), for tsql_names.</summary>
        public readonly List<KeyValuePair<string, string>> NewNames = new List<KeyValuePair<string, string>>();

        static readonly object namesLock = new object();
        static readonly Dictionary<string, Dictionary<string, Dictionary<string, string>>> namesCache = new Dictionary<string, Dictionary<string, Dictionary<string, string>>>();

        public TSqlSession(NpgsqlConnection conn, NpgsqlTransaction tran, int timeout)
        {
            this.conn = conn;
            this.tran = tran;
            this.timeout = timeout;
        }

        // ------------------------------------------------------------------ database access

        NpgsqlCommand Command(string sql, IEnumerable<NpgsqlParameter> ps)
        {
            var cmd = new NpgsqlCommand(sql, conn, tran) { CommandTimeout = timeout };
            if (ps != null) foreach (var p in ps) cmd.Parameters.Add(p);
            return cmd;
        }

        object Scalar(string sql, IEnumerable<NpgsqlParameter> ps)
        {
            using (var cmd = Command(sql, ps))
            {
                var v = cmd.ExecuteScalar();
                return v ?? DBNull.Value;
            }
        }

        int NonQuery(string sql, IEnumerable<NpgsqlParameter> ps)
        {
            using (var cmd = Command(sql, ps)) return cmd.ExecuteNonQuery();
        }

        public List<string> ProbeColumns(string sql, List<NpgsqlParameter> ps)
        {
            using (var cmd = Command(sql, ps))
            using (var r = cmd.ExecuteReader())
            {
                var names = new List<string>();
                for (int i = 0; i < r.FieldCount; i++) names.Add(r.GetName(i));
                return names;
            }
        }

        /// <summary>A variable's value as a parameter: typed for numbers and dates, untyped text for
        /// character types (PostgreSQL then converts it where it is used, like a quoted literal).</summary>
        public static NpgsqlParameter Parameter(TSqlType type, object value)
        {
            var p = new NpgsqlParameter();
            string pg = type.PgType;
            bool isNull = value == null || value is DBNull;
            if (pg == "integer") { p.NpgsqlDbType = NpgsqlDbType.Integer; if (!isNull) value = Convert.ToInt32(value, CultureInfo.InvariantCulture); }
            else if (pg == "bigint") { p.NpgsqlDbType = NpgsqlDbType.Bigint; if (!isNull) value = Convert.ToInt64(value, CultureInfo.InvariantCulture); }
            else if (pg == "smallint") { p.NpgsqlDbType = NpgsqlDbType.Smallint; if (!isNull) value = Convert.ToInt16(value, CultureInfo.InvariantCulture); }
            else if (pg == "double precision") { p.NpgsqlDbType = NpgsqlDbType.Double; if (!isNull) value = Convert.ToDouble(value, CultureInfo.InvariantCulture); }
            else if (pg == "real") { p.NpgsqlDbType = NpgsqlDbType.Real; if (!isNull) value = Convert.ToSingle(value, CultureInfo.InvariantCulture); }
            else if (pg.StartsWith("numeric")) { p.NpgsqlDbType = NpgsqlDbType.Numeric; if (!isNull) value = Convert.ToDecimal(value, CultureInfo.InvariantCulture); }
            else if (pg == "timestamp") { p.NpgsqlDbType = NpgsqlDbType.Timestamp; if (!isNull) value = Convert.ToDateTime(value, CultureInfo.InvariantCulture); }
            else if (pg == "date") { p.NpgsqlDbType = NpgsqlDbType.Date; if (!isNull) value = Convert.ToDateTime(value, CultureInfo.InvariantCulture).Date; }
            else
            {
                p.NpgsqlDbType = NpgsqlDbType.Unknown;
                if (!isNull) value = Text(value);
            }
            p.Value = isNull ? DBNull.Value : value;
            return p;
        }

        /// <summary>An untyped parameter holding a value's text.</summary>
        static NpgsqlParameter Untyped(object value)
        {
            bool isNull = value == null || value is DBNull;
            return new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Unknown, Value = isNull ? (object)DBNull.Value : Text(value) };
        }

        static string Text(object value)
        {
            if (value is DateTime) return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture);
            if (value is double) return ((double)value).ToString("R", CultureInfo.InvariantCulture);
            if (value is float) return ((float)value).ToString("R", CultureInfo.InvariantCulture);
            var f = value as IFormattable;
            return f != null ? f.ToString(null, CultureInfo.InvariantCulture) : value.ToString();
        }

        /// <summary>A value converted to a variable's type (FETCH INTO, OUTPUT, return values).</summary>
        static object ConvertTo(TSqlType type, object value)
        {
            if (value == null || value is DBNull) return DBNull.Value;
            var inv = CultureInfo.InvariantCulture;
            string pg = type.PgType;
            if (pg == "integer") return Convert.ToInt32(value, inv);
            if (pg == "bigint") return Convert.ToInt64(value, inv);
            if (pg == "smallint") return Convert.ToInt16(value, inv);
            if (pg == "double precision") return Convert.ToDouble(value, inv);
            if (pg == "real") return Convert.ToSingle(value, inv);
            if (pg.StartsWith("numeric")) return Convert.ToDecimal(value, inv);
            if (pg == "timestamp" || pg == "date") return value is DateTime ? value : DateTime.Parse(value.ToString(), inv);
            if (pg.StartsWith("varchar") || pg.StartsWith("char") || pg == "text") return value is string ? value : Text(value);
            return value;
        }

        // ------------------------------------------------------------------ result sets

        DataTable ReadTable(NpgsqlDataReader r, Dictionary<string, string> spellings)
        {
            var dt = new DataTable();
            for (int i = 0; i < r.FieldCount; i++)
            {
                string spelled = Spell(r.GetName(i), spellings);
                string unique = spelled;
                for (int n = 1; dt.Columns.Contains(unique); n++) unique = spelled + n;
                dt.Columns.Add(unique, r.GetFieldType(i));
            }
            var values = new object[r.FieldCount];
            while (r.Read())
            {
                r.GetValues(values);
                dt.Rows.Add(values);
            }
            return dt;
        }

        /// <summary>A result column's name as written in the statement, else as it was created in a
        /// table the statement names, else as it was created anywhere.</summary>
        string Spell(string name, Dictionary<string, string> spellings)
        {
            string s;
            if (name != name.ToLowerInvariant()) return name;
            if (spellings != null && spellings.TryGetValue(name, out s)) return s;
            var registry = Registry();
            Dictionary<string, string> columns;
            if (spellings != null)
                foreach (var table in spellings.Keys)
                    if (table != "" && registry.TryGetValue(table, out columns) && columns.TryGetValue(name, out s)) return s;
            if (registry.TryGetValue("*", out columns) && columns.TryGetValue(name, out s)) return s;
            return name;
        }

        string RegistryKey()
        {
            return conn.Host + ":" + conn.Port + "/" + conn.Database;
        }

        /// <summary>tsql_names by table (lower case; "" holds table names, "*" every name).</summary>
        Dictionary<string, Dictionary<string, string>> Registry()
        {
            string key = RegistryKey();
            lock (namesLock)
            {
                Dictionary<string, Dictionary<string, string>> map;
                if (namesCache.TryGetValue(key, out map)) return map;
            }
            var loaded = new Dictionary<string, Dictionary<string, string>>(StringComparer.Ordinal);
            loaded["*"] = new Dictionary<string, string>(StringComparer.Ordinal);
            if (!(Scalar("SELECT to_regclass('tsql_names')::text", null) is DBNull))
            {
                using (var cmd = Command("SELECT tbl::text, name::text FROM tsql_names", null))
                using (var r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        string table = r.GetString(0).ToLowerInvariant(), name = r.GetString(1);
                        Dictionary<string, string> columns;
                        if (!loaded.TryGetValue(table, out columns)) loaded[table] = columns = new Dictionary<string, string>(StringComparer.Ordinal);
                        columns[name.ToLowerInvariant()] = name;
                        if (!loaded["*"].ContainsKey(name.ToLowerInvariant())) loaded["*"][name.ToLowerInvariant()] = name;
                    }
            }
            lock (namesLock) namesCache[key] = loaded;
            return loaded;
        }

        void RegisterNewNames()
        {
            if (NewNames.Count == 0) return;
            var tables = NewNames.Select(n => n.Key).ToArray();
            var names = NewNames.Select(n => n.Value).ToArray();
            NewNames.Clear();
            if (Scalar("SELECT to_regclass('tsql_names')::text", null) is DBNull) return;
            NonQuery("INSERT INTO tsql_names (tbl, name) SELECT DISTINCT * FROM unnest($1::text[], $2::text[]) ON CONFLICT DO NOTHING",
                new[]
                {
                    new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Array | NpgsqlDbType.Text, Value = tables },
                    new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Array | NpgsqlDbType.Text, Value = names }
                });
            lock (namesLock) namesCache.Remove(RegistryKey());
        }

        // ------------------------------------------------------------------ interpreter

        public void RunBatch(string sql, TSqlScope scope)
        {
            var statements = TSqlParser.Parse(sql);
            Run(statements, scope);
        }

        void Run(List<TSqlStmt> statements, TSqlScope scope)
        {
            foreach (var s in statements)
            {
                Run(s, scope);
            }
        }

        object Evaluate(TSqlRange expr, string pgType, TSqlScope scope)
        {
            var em = new TSqlEmitter(this, scope);
            string sql = em.Value(expr, pgType);
            return Scalar(sql, em.Params);
        }

        bool Condition(TSqlRange cond, TSqlScope scope)
        {
            var em = new TSqlEmitter(this, scope);
            string sql = em.Condition(cond);
            return Convert.ToInt32(Scalar(sql, em.Params)) == 1;
        }

        void Run(TSqlStmt s, TSqlScope scope)
        {
            var block = s as TSqlBlock;
            if (block != null) { Run(block.Body, scope); return; }

            var query = s as TSqlQuery;
            if (query != null) { RunQuery(query.Range, scope); return; }

            var iff = s as TSqlIf;
            if (iff != null)
            {
                if (Condition(iff.Cond, scope)) Run(iff.Then, scope);
                else if (iff.Else != null) Run(iff.Else, scope);
                return;
            }

            var loop = s as TSqlWhile;
            if (loop != null)
            {
                while (Condition(loop.Cond, scope))
                {
                    Run(loop.Body, scope);
                }
                return;
            }

            var decl = s as TSqlDeclare;
            if (decl != null)
            {
                foreach (var d in decl.Vars)
                {
                    var v = scope.Declare(d.Name, d.Type);
                    if (!d.Init.IsEmpty) v.Value = Evaluate(d.Init, d.Type.PgType, scope);
                }
                return;
            }

            var cursorDecl = s as TSqlDeclareCursor;
            if (cursorDecl != null)
            {
                if (cursors.ContainsKey(cursorDecl.Name)) throw new TSqlException("A cursor with the name '" + cursorDecl.Name + "' already exists.");
                cursors[cursorDecl.Name] = new TSqlCursor { Query = cursorDecl.Query, Scope = scope };
                return;
            }

            var op = s as TSqlCursorOp;
            if (op != null) { CursorOp(op, scope); return; }

            var exec = s as TSqlExec;
            if (exec != null) { Exec(exec, scope); return; }

            var proc = s as TSqlCreateProc;
            if (proc != null)
            {
                if (!(Scalar("SELECT object_id($1)", new[] { Untyped(proc.Name) }) is DBNull))
                    throw new TSqlException("There is already an object named '" + proc.Name + "' in the database.");
                NonQuery("INSERT INTO tsql_procedures (name, definition) VALUES ($1, $2)", new[] { Untyped(proc.Name), Untyped(proc.Definition) });
                return;
            }

            var fn = s as TSqlCreateFunction;
            if (fn != null) { CreateFunction(fn.Range, scope); return; }

            var drop = s as TSqlDropProc;
            if (drop != null)
            {
                if (NonQuery("DELETE FROM tsql_procedures WHERE name = $1", new[] { Untyped(drop.Name) }) == 0)
                    throw new TSqlException("Cannot drop the procedure '" + drop.Name + "', because it does not exist or you do not have permission.");
                return;
            }

            throw new TSqlException("Statement not covered: " + s.GetType().Name);
        }

        static bool IsAssignment(TSqlRange r)
        {
            int i = r.Start + 1;
            var t = r.Toks;
            if (i < r.End && (t[i].Is("DISTINCT") || t[i].Is("ALL"))) i++;
            if (i < r.End && t[i].Is("TOP"))
            {
                i++;
                if (i < r.End && t[i].IsOp("("))
                {
                    int depth = 0;
                    for (; i < r.End; i++)
                    {
                        if (t[i].IsOp("(")) depth++;
                        else if (t[i].IsOp(")") && --depth == 0) break;
                    }
                }
                i++;
            }
            return i + 1 < r.End && t[i].Kind == TSqlTokKind.Var && t[i + 1].Kind == TSqlTokKind.Op && t[i + 1].Text.EndsWith("=");
        }

        void RunQuery(TSqlRange r, TSqlScope scope)
        {
            var em = new TSqlEmitter(this, scope);
            if (r[0].Is("SELECT"))
            {
                Registry();   // read before the query runs: one command at a time on the connection
                bool assign = IsAssignment(r);
                string sql = em.Statement(r, assign ? TSqlSelectMode.Assign : TSqlSelectMode.Result);
                using (var cmd = Command(sql, em.Params))
                using (var reader = cmd.ExecuteReader())
                {
                    if (assign)
                    {
                        object[] last = null;
                        while (reader.Read())
                        {
                            last = new object[reader.FieldCount];
                            reader.GetValues(last);
                        }
                        if (last != null)
                            for (int i = 0; i < em.AssignedVars.Count; i++) scope.Get(em.AssignedVars[i]).Value = last[i];
                    }
                    else if (reader.FieldCount > 0)
                    {
                        var dt = ReadTable(reader, em.Spellings);
                        scope.Results.Add(dt);
                    }
                }
                return;
            }
            string text = em.Statement(r, TSqlSelectMode.Inner);
            NonQuery(text, em.Params);
            RegisterNewNames();
        }

        void CursorOp(TSqlCursorOp op, TSqlScope scope)
        {
            TSqlCursor c;
            if (!cursors.TryGetValue(op.Cursor, out c)) throw new TSqlException("A cursor with the name '" + op.Cursor + "' does not exist.");
            switch (op.Op)
            {
                case "OPEN":
                {
                    if (c.Rows != null) throw new TSqlException("The cursor is already open.");
                    var em = new TSqlEmitter(this, c.Scope);
                    string sql = em.Statement(c.Query, TSqlSelectMode.Inner);
                    c.Rows = new List<object[]>();
                    using (var cmd = Command(sql, em.Params))
                    using (var r = cmd.ExecuteReader())
                        while (r.Read())
                        {
                            var row = new object[r.FieldCount];
                            r.GetValues(row);
                            c.Rows.Add(row);
                        }
                    c.Position = 0;
                    break;
                }
                case "FETCH":
                {
                    if (c.Rows == null) throw new TSqlException("The cursor is not open.");
                    if (c.Position >= c.Rows.Count) { FetchStatus = -1; break; }
                    var row = c.Rows[c.Position++];
                    if (op.Into.Count > 0 && op.Into.Count != row.Length)
                        throw new TSqlException("The number of variables declared in the INTO list must match that of selected columns.");
                    for (int i = 0; i < op.Into.Count; i++)
                    {
                        var v = scope.Get(op.Into[i]);
                        v.Value = ConvertTo(v.Type, row[i]);
                    }
                    FetchStatus = 0;
                    break;
                }
                case "CLOSE":
                    c.Rows = null;
                    break;
                case "DEALLOCATE":
                    cursors.Remove(op.Cursor);
                    break;
            }
        }

        // ------------------------------------------------------------------ EXEC

        void Exec(TSqlExec e, TSqlScope scope)
        {
            if (!e.Dynamic.IsEmpty)
            {
                var text = Evaluate(e.Dynamic, "text", scope);
                if (text is DBNull) return;   // EXEC (NULL) does nothing
                RunBatch((string)text, new TSqlScope(scope.Results));
                return;
            }
            var definition = Scalar("SELECT definition FROM tsql_procedures WHERE name = $1", new[] { Untyped(e.Proc) });
            if (!(definition is DBNull)) RunProcedure(e, (string)definition, scope);
            else CallFunction(e, scope);
        }

        void RunProcedure(TSqlExec e, string definition, TSqlScope caller)
        {
            List<TSqlDeclareVar> parameters;
            List<TSqlStmt> body;
            TSqlParser.ParseProcedure(definition, out parameters, out body);
            var scope = new TSqlScope(caller.Results);
            foreach (var p in parameters)
            {
                var v = scope.Declare(p.Name, p.Type);
                if (!p.Init.IsEmpty) v.Value = Evaluate(p.Init, p.Type.PgType, scope);
            }
            for (int n = 0; n < e.Args.Count; n++)
            {
                var a = e.Args[n];
                int index = parameters.FindIndex(p => string.Equals(p.Name, a.Name, StringComparison.OrdinalIgnoreCase));
                if (index < 0)
                    throw new TSqlException("Procedure " + e.Proc + " has no parameter " + ("@" + a.Name) + ".");
                var target = scope.Get(parameters[index].Name);
                target.Value = Evaluate(a.Value, target.Type.PgType, caller);
            }
            Run(body, scope);
        }

        /// <summary>EXEC of a procedure that is a PostgreSQL function (the host procedures).</summary>
        void CallFunction(TSqlExec e, TSqlScope scope)
        {
            string modes = null;
            bool found = false;
            using (var cmd = Command("SELECT p.proretset, coalesce(array_to_string(p.proargmodes, ''), '') FROM pg_proc p "
                + "WHERE p.pronamespace = 'public'::regnamespace AND p.proname = lower($1) LIMIT 1", new[] { Untyped(e.Proc) }))
            using (var r = cmd.ExecuteReader())
                if (r.Read()) { found = true; modes = r.GetString(1); }
            if (!found) throw new TSqlException("Could not find stored procedure '" + e.Proc + "'.");

            var ps = new List<NpgsqlParameter>();
            var args = new List<string>();
            var outs = new List<KeyValuePair<string, TSqlVar>>();
            foreach (var a in e.Args)
            {
                string value;
                var v = a.Value;
                if (v.Count == 1 && v[0].Kind == TSqlTokKind.Var)
                {
                    ps.Add(Untyped(scope.Get(v[0].Text).Value));
                    value = "$" + ps.Count;
                    if (a.Output) outs.Add(new KeyValuePair<string, TSqlVar>((a.Name ?? "").ToLowerInvariant(), scope.Get(v[0].Text)));
                }
                else if (v.Count == 1 && (v[0].Kind == TSqlTokKind.Str || v[0].Kind == TSqlTokKind.Num)) value = "'" + v[0].Text.Replace("'", "''") + "'";
                else if (v.Count == 1 && v[0].Is("NULL")) value = "NULL";
                else if (v.Count == 1 && v[0].Is("DEFAULT")) continue;
                else throw new TSqlException("Only a variable, a literal, NULL or DEFAULT is covered as an argument of " + e.Proc);
                args.Add(a.Name != null ? TSqlEmitter.Ident(a.Name) + " => " + value : value);
            }
            string call = TSqlEmitter.Ident(e.Proc) + "(" + string.Join(", ", args) + ")";
            if (e.ReturnVar != null)
            {
                var rv = scope.Get(e.ReturnVar);
                rv.Value = ConvertTo(rv.Type, Scalar("SELECT " + call, ps));
                return;
            }
            bool hasOut = modes.Contains('o') || modes.Contains('b');
            if (hasOut)
            {
                using (var cmd = Command("SELECT * FROM " + call, ps))
                using (var r = cmd.ExecuteReader())
                {
                    if (!r.Read()) return;
                    foreach (var o in outs)
                    {
                        int ordinal = -1;
                        for (int i = 0; i < r.FieldCount; i++) if (r.GetName(i) == o.Key) ordinal = i;
                        if (ordinal < 0 && r.FieldCount == 1 && outs.Count == 1) ordinal = 0;
                        if (ordinal >= 0) o.Value.Value = ConvertTo(o.Value.Type, r.GetValue(ordinal));
                    }
                }
                return;
            }
            Scalar("SELECT " + call, ps);
        }

        // ------------------------------------------------------------------ CREATE FUNCTION

        /// <summary>CREATE FUNCTION name (@p type, ...) RETURNS type [WITH EXECUTE AS ...] AS BEGIN RETURN expr END
        /// (or AS RETURN expr) becomes a SQL function returning that expression's value.</summary>
        void CreateFunction(TSqlRange r, TSqlScope scope)
        {
            var t = r.Toks;
            int i = r.Start + 2;
            while (i + 2 < r.End && t[i + 1].IsOp(".") && t[i + 2].IsName) i += 2;
            string name = t[i++].Text;
            if (!t[i].IsOp("(")) throw new TSqlException("Expected ( after CREATE FUNCTION " + name);
            var paramNames = new List<string>();
            var paramTypes = new List<string>();
            i++;
            while (!t[i].IsOp(")"))
            {
                if (t[i].Kind != TSqlTokKind.Var) throw new TSqlException("Expected a parameter in CREATE FUNCTION " + name);
                paramNames.Add(t[i++].Text);
                if (t[i].Is("AS")) i++;
                int typeStart = i;
                i++;
                if (t[i].IsOp("(")) { while (!t[i].IsOp(")")) i++; i++; }
                paramTypes.Add(TypeOf(t, typeStart, i));
                if (t[i].IsOp("=")) throw new TSqlException("Function parameter defaults are not covered");
                if (t[i].IsOp(",")) i++;
            }
            i++;
            if (!t[i].Is("RETURNS")) throw new TSqlException("Expected RETURNS");
            i++;
            if (t[i].Is("TABLE") || t[i].Kind == TSqlTokKind.Var) throw new TSqlException("Table-valued functions are not covered");
            int retStart = i;
            i++;
            if (i < r.End && t[i].IsOp("(")) { while (!t[i].IsOp(")")) i++; i++; }
            string returns = TypeOf(t, retStart, i);
            if (t[i].Is("WITH"))
            {
                // option: EXECUTE AS CALLER | OWNER | SELF | 'user'
                i++;
                if (t[i].Is("EXECUTE") || t[i].Is("EXEC")) i += 3;
            }
            if (t[i].Is("AS")) i++;
            int bodyEnd = r.End;
            if (t[i].Is("BEGIN"))
            {
                i++;
                bodyEnd--;
                while (bodyEnd > i && t[bodyEnd].IsOp(";")) bodyEnd--;
                if (!t[bodyEnd].Is("END")) throw new TSqlException("Expected END");
            }
            if (!t[i].Is("RETURN")) throw new TSqlException("Only a function body that returns one value is covered");
            i++;
            int exprEnd = bodyEnd;
            while (exprEnd > i && t[exprEnd - 1].IsOp(";")) exprEnd--;
            var em = new TSqlEmitter(this, scope, p =>
            {
                int k = paramNames.FindIndex(x => string.Equals(x, p, StringComparison.OrdinalIgnoreCase));
                if (k < 0) throw new TSqlException("Must declare the scalar variable \"@" + p + "\".");
                return "$" + (k + 1);
            });
            string expr = em.Expression(new TSqlRange(t, i, exprEnd));
            string signature = TSqlEmitter.Ident(name) + "(" + string.Join(", ", paramTypes) + ")";
            NonQuery("CREATE FUNCTION " + signature + " RETURNS " + returns + " LANGUAGE sql STABLE AS $tsql$ SELECT (" + expr + ") $tsql$", null);
            NonQuery("COMMENT ON FUNCTION " + signature + " IS '" + ("FN:" + name).Replace("'", "''") + "'", null);
        }

        static string TypeOf(List<TSqlTok> t, int a, int b)
        {
            string name = t[a].Text.ToLowerInvariant();
            string args = "";
            if (a + 1 < b && t[a + 1].IsOp("("))
            {
                var parts = new List<string>();
                for (int j = a + 2; j < b - 1; j++) if (!t[j].IsOp(",")) parts.Add(t[j].Text.ToLowerInvariant());
                args = "(" + string.Join(",", parts) + ")";
            }
            return TSqlParser.MapType(name, args, false).PgType;
        }
    }
}
