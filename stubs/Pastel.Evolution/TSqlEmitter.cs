// Part of the stand-in for the accounting system's SDK: turns one T-SQL statement (a token range)
// into PostgreSQL text, with the T-SQL variables as positional parameters. See TSqlRunner.cs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Npgsql;
using NpgsqlTypes;

namespace Pastel.Evolution
{
    internal enum TSqlSelectMode { Inner, Result, Assign }

    internal sealed class TSqlEmitter
    {
        /// <summary>Words PostgreSQL reserves; never emitted as a bare alias.</summary>
        static readonly HashSet<string> NotAlias = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "END", "NULL", "ELSE", "THEN", "WHEN", "AND", "OR", "NOT", "IS", "IN", "LIKE", "BETWEEN", "FROM",
            "WHERE", "GROUP", "ORDER", "HAVING", "UNION", "ALL", "DISTINCT", "AS", "ON", "JOIN", "FOR", "INTO",
            "ASC", "DESC", "CASE", "EXISTS", "TRUE", "FALSE"
        };

        static readonly HashSet<string> JoinWords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "INNER", "LEFT", "RIGHT", "FULL", "CROSS", "JOIN", "OUTER"
        };

        readonly TSqlSession session;
        readonly TSqlScope scope;
        readonly Func<string, string> functionParam;
        readonly StringBuilder sb = new StringBuilder();
        List<TSqlTok> t;

        public readonly List<NpgsqlParameter> Params = new List<NpgsqlParameter>();
        /// <summary>Spelling of names as written (lower case -> text); aliases first.</summary>
        public readonly Dictionary<string, string> Spellings = new Dictionary<string, string>(StringComparer.Ordinal);
        /// <summary>Variables assigned by a SELECT @v = ... (in select-list order).</summary>
        public readonly List<string> AssignedVars = new List<string>();
        int unnamed;

        public TSqlEmitter(TSqlSession session, TSqlScope scope, Func<string, string> functionParam = null)
        {
            this.session = session;
            this.scope = scope;
            this.functionParam = functionParam;
        }

        // ------------------------------------------------------------------ entry points

        /// <summary>A whole statement: SELECT (as a result, or assigning variables), INSERT, UPDATE,
        /// DELETE, CREATE TABLE, ALTER TABLE, DROP ..., TRUNCATE.</summary>
        public string Statement(TSqlRange r, TSqlSelectMode selectMode)
        {
            t = r.Toks;
            CollectSpellings(r);
            var first = t[r.Start];
            if (first.Is("SELECT"))
            {
                Query(r.Start, r.End, selectMode);
            }
            else if (first.Is("UPDATE")) Update(r.Start, r.End);
            else if (first.Is("INSERT"))
            {
                Append("INSERT");
                int i = r.Start + 1;
                Seq(i, r.End);
            }
            else if (first.Is("CREATE") && r.Count > 1 && r[1].Is("TABLE")) CreateTable(r.Start, r.End);
            else if (first.Is("ALTER") && r.Count > 1 && r[1].Is("TABLE")) AlterTable(r.Start, r.End);
            else Seq(r.Start, r.End);
            return sb.ToString();
        }

        /// <summary>An expression as a value of the given PostgreSQL type: SELECT CAST((expr) AS type).</summary>
        public string Value(TSqlRange r, string pgType)
        {
            t = r.Toks;
            sb.Append("SELECT CAST((");
            Seq(r.Start, r.End);
            sb.Append(") AS ").Append(pgType).Append(")");
            return sb.ToString();
        }

        /// <summary>A search condition as 1 or 0.</summary>
        public string Condition(TSqlRange r)
        {
            t = r.Toks;
            sb.Append("SELECT CASE WHEN (");
            Seq(r.Start, r.End);
            sb.Append(") THEN 1 ELSE 0 END");
            return sb.ToString();
        }

        /// <summary>An expression as it stands (for function bodies and argument lists).</summary>
        public string Expression(TSqlRange r)
        {
            t = r.Toks;
            Seq(r.Start, r.End);
            return sb.ToString();
        }

        // ------------------------------------------------------------------ output helpers

        void Append(string s)
        {
            if (sb.Length > 0 && s.Length > 0)
            {
                char last = sb[sb.Length - 1];
                if (last != '(' && last != '.' && last != ' ' && s[0] != ')' && s[0] != ',' && s[0] != '.') sb.Append(' ');
            }
            sb.Append(s);
        }

        public static string Ident(string name)
        {
            return "\"" + name.ToLowerInvariant().Replace("\"", "\"\"") + "\"";
        }

        static string Literal(string s)
        {
            return "'" + s.Replace("'", "''") + "'";
        }

        void CollectSpellings(TSqlRange r)
        {
            for (int i = r.Start; i < r.End; i++)
            {
                var k = t[i];
                if (!k.IsName) continue;
                bool alias = i > r.Start && t[i - 1].Is("AS");
                string key = k.Text.ToLowerInvariant();
                if (alias) Spellings[key] = k.Text;
                else if (!Spellings.ContainsKey(key)) Spellings[key] = k.Text;
            }
        }

        // ------------------------------------------------------------------ token scanning helpers

        int Close(int i)
        {
            int depth = 0;
            for (; i < t.Count; i++)
            {
                if (t[i].IsOp("(")) depth++;
                else if (t[i].IsOp(")") && --depth == 0) return i;
            }
            throw new TSqlException("Missing )");
        }

        /// <summary>First index in [a, b) at depth 0 where the predicate holds, else b.</summary>
        int Find(int a, int b, Func<int, bool> pred)
        {
            int depth = 0;
            for (int i = a; i < b; i++)
            {
                if (t[i].IsOp("(")) { depth++; continue; }
                if (t[i].IsOp(")")) { depth--; continue; }
                if (depth == 0 && pred(i)) return i;
            }
            return b;
        }

        /// <summary>Splits [a, b) at depth-0 commas.</summary>
        List<KeyValuePair<int, int>> SplitCommas(int a, int b)
        {
            var parts = new List<KeyValuePair<int, int>>();
            int start = a, depth = 0;
            for (int i = a; i < b; i++)
            {
                if (t[i].IsOp("(")) depth++;
                else if (t[i].IsOp(")")) depth--;
                else if (depth == 0 && t[i].IsOp(",")) { parts.Add(new KeyValuePair<int, int>(start, i)); start = i + 1; }
            }
            parts.Add(new KeyValuePair<int, int>(start, b));
            return parts;
        }

        TSqlType TypeAt(int a, int b, bool inCast)
        {
            if (a >= b || !t[a].IsName) throw new TSqlException("Expected a type");
            string name = t[a].Text.ToLowerInvariant();
            int i = a + 1;
            if (name == "double" && i < b && t[i].Is("precision")) { name = "float"; i++; }
            string args = "";
            if (i < b && t[i].IsOp("("))
            {
                int close = Close(i);
                var parts = new List<string>();
                for (int j = i + 1; j < close; j++) if (!t[j].IsOp(",")) parts.Add(t[j].Text.ToLowerInvariant());
                args = "(" + string.Join(",", parts) + ")";
            }
            return TSqlParser.MapType(name, args, inCast);
        }

        int TypeEnd(int a, int b)
        {
            int i = a + 1;
            if (i < b && t[a].Is("double") && t[i].Is("precision")) i++;
            if (i < b && t[i].IsOp("(")) i = Close(i) + 1;
            return i;
        }

        // ------------------------------------------------------------------ token sequences

        /// <summary>Emits [a, b): nested queries, CAST, CONVERT, ISNULL, variables, names, literals.</summary>
        void Seq(int a, int b)
        {
            for (int i = a; i < b; i++)
            {
                var k = t[i];
                switch (k.Kind)
                {
                    case TSqlTokKind.Str:
                        Append(Literal(k.Text));
                        break;
                    case TSqlTokKind.Num:
                        Append(k.Text);
                        break;
                    case TSqlTokKind.Var:
                        Append(VariableRef(k.Text));
                        break;
                    case TSqlTokKind.SysVar:
                        Append(SystemValue(k.Text));
                        break;
                    case TSqlTokKind.Quoted:
                    case TSqlTokKind.Word:
                        if (k.IsName && (k.Text.Equals("dbo", StringComparison.OrdinalIgnoreCase)) && i + 2 < b && t[i + 1].IsOp(".") && t[i + 2].IsName)
                        {
                            i++;   // schema prefix dbo. dropped
                            break;
                        }
                        if (EmptyStringComparison(i, b, out int skipTo)) { i = skipTo; break; }
                        if (k.Kind == TSqlTokKind.Word && i + 1 < b && t[i + 1].IsOp("("))
                        {
                            int close = Close(i + 1);
                            if (close < b && Function(i, close)) { i = close; break; }
                        }
                        if (k.Is("SELECT"))
                        {
                            i = Query(i, b, TSqlSelectMode.Inner) - 1;
                            break;
                        }
                        if (k.Is("LIKE")) { Append("ILIKE"); break; }   // SQL Server's default collation ignores case
                        Append(k.Kind == TSqlTokKind.Quoted ? Ident(k.Text) : k.Text);
                        break;
                    case TSqlTokKind.Op:
                        if (k.Text == "(")
                        {
                            int close = Close(i);
                            Append("(");
                            Seq(i + 1, close);
                            Append(")");
                            i = close;
                        }
                        else if (k.Text == ";") { }
                        else Append(k.Text);
                        break;
                }
            }
        }

        /// <summary>name = '' / name &lt;&gt; '': SQL Server reads '' as 0 for a number and ignores
        /// trailing blanks, so the name's text (trailing blanks cut) is compared with ''.</summary>
        bool EmptyStringComparison(int i, int b, out int last)
        {
            last = i;
            if (i > 0 && t[i - 1].IsOp(".")) return false;
            int j = i;
            while (j + 2 < b && t[j + 1].IsOp(".") && t[j + 2].IsName) j += 2;
            if (j + 2 >= b || t[j + 1].Kind != TSqlTokKind.Op || t[j + 2].Kind != TSqlTokKind.Str || t[j + 2].Text != "") return false;
            string op = t[j + 1].Text;
            if (op != "=" && op != "<>" && op != "!=") return false;
            if (j + 3 < b && (t[j + 3].IsOp("+") || t[j + 3].IsOp("(") || t[j + 3].IsOp("."))) return false;
            if (t[i].Kind == TSqlTokKind.Word && (NotAlias.Contains(t[i].Text) || t[i].Is("SELECT"))) return false;
            Append("rtrim(CAST(");
            Seq(i, j + 1);
            Append("AS text)) " + op + " ''");
            last = j + 2;
            return true;
        }

        string VariableRef(string name)
        {
            if (functionParam != null) return functionParam(name);
            var v = scope.Get(name);
            Params.Add(TSqlSession.Parameter(v.Type, v.Value));
            return "$" + Params.Count;
        }

        string SystemValue(string name)
        {
            switch (name.ToLowerInvariant())
            {
                case "fetch_status":
                    Params.Add(new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Integer, Value = session.FetchStatus });
                    return "$" + Params.Count;
                // @@IDENTITY becomes lastval(), the value most recently drawn from any sequence in
                // the session, while SQL Server gives the last identity value inserted in the
                // session, so drawing from an unrelated sequence changes the result here but not
                // in SQL Server.
                case "identity":
                    return "lastval()";
                // Any other @@ value, such as @@ROWCOUNT or @@ERROR, throws here, while SQL Server
                // supplies it.
                default:
                    throw new TSqlException("@@" + name + " is not covered");
            }
        }

        /// <summary>Function calls that need a rule: CAST, CONVERT, ISNULL. True when emitted.</summary>
        bool Function(int i, int close)
        {
            string name = t[i].Text.ToUpperInvariant();
            int open = i + 1;
            if (name == "CAST")
            {
                int asPos = -1;
                int depth = 0;
                for (int j = open + 1; j < close; j++)
                {
                    if (t[j].IsOp("(")) depth++;
                    else if (t[j].IsOp(")")) depth--;
                    else if (depth == 0 && t[j].Is("AS")) asPos = j;
                }
                if (asPos < 0) return false;
                Append("CAST(");
                Seq(open + 1, asPos);
                Append("AS");
                Append(TypeAt(asPos + 1, close, true).PgType);
                Append(")");
                return true;
            }
            if (name == "CONVERT")
            {
                var args = SplitCommas(open + 1, close);
                if (args.Count < 2) return false;
                var type = TypeAt(args[0].Key, args[0].Value, true);
                bool toText = type.PgType.StartsWith("varchar") || type.PgType.StartsWith("char") || type.PgType == "text";
                Append("CAST(");
                if (toText)
                {
                    Append("tsql_convert(");
                    Seq(args[1].Key, args[1].Value);
                    Append(",");
                    if (args.Count > 2) Seq(args[2].Key, args[2].Value); else Append("0");
                    Append(")");
                }
                else Seq(args[1].Key, args[1].Value);
                Append("AS");
                Append(type.PgType);
                Append(")");
                return true;
            }
            if (name == "COUNT" && !(close + 1 < t.Count && t[close + 1].Is("OVER")))
            {
                // COUNT is int in T-SQL
                Append("CAST(count(");
                Seq(open + 1, close);
                Append(") AS integer)");
                return true;
            }
            if (name == "ISNULL")
            {
                var args = SplitCommas(open + 1, close);
                if (args.Count != 2) return false;
                Append("isnull(");
                Seq(args[0].Key, args[0].Value);
                Append(",");
                // The result has the first argument's type: a number literal goes untyped so that
                // PostgreSQL converts it to that type (ISNULL(varchar_column, 0) gives '0').
                int s = args[1].Key, e = args[1].Value;
                bool sign = e - s == 2 && t[s].IsOp("-") && t[s + 1].Kind == TSqlTokKind.Num;
                if ((e - s == 1 && t[s].Kind == TSqlTokKind.Num) || sign)
                    Append(Literal((sign ? "-" : "") + t[e - 1].Text));
                else Seq(s, e);
                Append(")");
                return true;
            }
            return false;
        }

        // ------------------------------------------------------------------ SELECT

        /// <summary>Emits one SELECT starting at a (up to b); returns where it stopped.</summary>
        int Query(int a, int b, TSqlSelectMode mode)
        {
            int i = a + 1;
            Append("SELECT");
            string limit = null;
            if (i < b && (t[i].Is("DISTINCT") || t[i].Is("ALL"))) { Append(t[i].Text.ToUpperInvariant()); i++; }
            if (i < b && t[i].Is("TOP"))
            {
                i++;
                limit = t[i++].Text;
                // TOP ... PERCENT is rejected here, while SQL Server accepts it and returns that
                // percentage of the qualifying rows.
                if (i < b && t[i].Is("PERCENT")) throw new TSqlException("TOP ... PERCENT is not covered");
            }
            int from = Find(i, b, j => t[j].Is("FROM") || t[j].Is("INTO"));
            int forXml = Find(i, b, j => t[j].Is("FOR") && j + 1 < b && t[j + 1].Is("XML"));
            int listEnd = Math.Min(from, forXml);
            int clausesEnd = forXml;

            if (forXml < b)
            {
                XmlPathAggregate(i, listEnd, from, clausesEnd, b);
            }
            else
            {
                SelectList(i, listEnd, mode);
                if (from < clausesEnd) FromAndRest(from, clausesEnd);
            }
            if (limit != null) { Append("LIMIT"); Append(limit); }
            return b;
        }

        void SelectList(int a, int b, TSqlSelectMode mode)
        {
            var items = SplitCommas(a, b);
            for (int n = 0; n < items.Count; n++)
            {
                if (n > 0) Append(",");
                int s = items[n].Key, e = items[n].Value;
                if (s >= e) throw new TSqlException("Empty select item");
                if (mode == TSqlSelectMode.Assign)
                {
                    if (t[s].Kind != TSqlTokKind.Var || e - s < 3 || !t[s + 1].IsOp("="))
                        throw new TSqlException("A SELECT that assigns variables cannot also return data");
                    var v = scope.Get(t[s].Text);
                    AssignedVars.Add(t[s].Text);
                    Append("CAST((");
                    Seq(s + 2, e);
                    Append(") AS");
                    Append(v.Type.PgType);
                    Append(")");
                    continue;
                }
                if (t[s].Kind == TSqlTokKind.Var && e - s > 1 && t[s + 1].IsOp("="))
                    throw new TSqlException("A SELECT that assigns variables cannot also return data");
                // alias = expression
                if (e - s > 2 && t[s].IsName && t[s + 1].IsOp("="))
                {
                    Seq(s + 2, e);
                    Alias(t[s].Text, mode);
                    continue;
                }
                // expression AS alias, expression alias
                if (e - s >= 3 && t[e - 2].Is("AS") && (t[e - 1].IsName || t[e - 1].Kind == TSqlTokKind.Str))
                {
                    Seq(s, e - 2);
                    Alias(t[e - 1].Text, mode);
                    continue;
                }
                if (e - s >= 2 && (t[e - 1].Kind == TSqlTokKind.Quoted || (t[e - 1].Kind == TSqlTokKind.Word && !NotAlias.Contains(t[e - 1].Text)))
                    && !t[e - 2].IsOp(".") && (t[e - 2].IsName || t[e - 2].IsOp(")") || t[e - 2].Kind == TSqlTokKind.Num || t[e - 2].Kind == TSqlTokKind.Str)
                    && !(t[e - 2].Kind == TSqlTokKind.Word && NotAlias.Contains(t[e - 2].Text) && !t[e - 2].Is("END")))
                {
                    Seq(s, e - 1);
                    Alias(t[e - 1].Text, mode);
                    continue;
                }
                Seq(s, e);
                bool star = t[e - 1].IsOp("*");
                bool column = true;
                for (int j = s; j < e; j++)
                    if (!((j - s) % 2 == 0 ? t[j].IsName : t[j].IsOp("."))) column = false;
                if (mode == TSqlSelectMode.Result && !star && !column)
                {
                    unnamed++;
                    Append("AS \"Column" + unnamed + "\"");
                }
            }
        }

        void Alias(string name, TSqlSelectMode mode)
        {
            Append("AS");
            Append(Ident(name));
            Spellings[name.ToLowerInvariant()] = name;
        }

        /// <summary>FROM ... up to b, with a PIVOT in the FROM clause turned into a grouped derived table.</summary>
        void FromAndRest(int from, int b)
        {
            int pivot = Find(from + 1, b, j => t[j].Is("PIVOT") || t[j].Is("UNPIVOT"));
            if (pivot >= b || t[pivot].Is("UNPIVOT"))
            {
                // UNPIVOT throws here, while SQL Server supports it in the FROM clause.
                if (pivot < b) throw new TSqlException("UNPIVOT is not covered");
                Seq(from, b);
                return;
            }
            // source PIVOT ( agg ( value ) FOR column IN ( [a], [b] ) ) [AS] alias
            int open = pivot + 1;
            int close = Close(open);
            int j2 = open + 1;
            string agg = t[j2].Text;
            int aggOpen = j2 + 1, aggClose = Close(aggOpen);
            int forPos = aggClose + 1;
            if (!t[forPos].Is("FOR")) throw new TSqlException("Expected FOR in PIVOT");
            string pivotColumn = t[forPos + 1].Text;
            if (!t[forPos + 2].Is("IN")) throw new TSqlException("Expected IN in PIVOT");
            int inOpen = forPos + 3, inClose = Close(inOpen);
            var names = SplitCommas(inOpen + 1, inClose).Select(p => t[p.Key].Text).ToList();
            int k = close + 1;
            if (k < b && t[k].Is("AS")) k++;
            string alias = t[k].Text;
            k++;

            // The source's columns other than the pivot and value columns become the grouping columns.
            var probe = new TSqlEmitter(session, scope, functionParam);
            probe.t = t;
            probe.Append("SELECT * FROM");
            probe.Seq(from + 1, pivot);
            probe.Append("LIMIT 0");
            var sourceColumns = session.ProbeColumns(probe.sb.ToString(), probe.Params);
            string valueSpelling = t[aggClose - 1].Text;
            var groups = sourceColumns.Where(c => !c.Equals(pivotColumn, StringComparison.OrdinalIgnoreCase)
                && !c.Equals(valueSpelling, StringComparison.OrdinalIgnoreCase)).ToList();

            Append("FROM (SELECT");
            bool firstItem = true;
            foreach (var g in groups) { if (!firstItem) Append(","); firstItem = false; Append(Ident(g)); }
            foreach (var n in names)
            {
                if (!firstItem) Append(",");
                firstItem = false;
                Append(agg + "(CASE WHEN");
                Append(Ident(pivotColumn));
                Append("=");
                Append(Literal(n));
                Append("THEN");
                Seq(aggOpen + 1, aggClose);
                Append("END) AS");
                Append(Ident(n));
                Spellings[n.ToLowerInvariant()] = n;
            }
            Append("FROM");
            Seq(from + 1, pivot);
            if (groups.Count > 0)
            {
                Append("GROUP BY");
                for (int g = 0; g < groups.Count; g++) { if (g > 0) Append(","); Append(Ident(groups[g])); }
            }
            Append(") AS");
            Append(Ident(alias));
            Seq(k, b);
        }

        /// <summary>SELECT items ... FOR XML PATH(''): the rows' items as XML text, concatenated.</summary>
        void XmlPathAggregate(int listStart, int listEnd, int from, int forXml, int end)
        {
            int pathPos = forXml + 2;
            // Only the PATH mode is taken; FOR XML RAW, AUTO and EXPLICIT throw here, while SQL
            // Server supports them.
            if (pathPos >= end || !t[pathPos].Is("PATH")) throw new TSqlException("Only FOR XML PATH is covered");

            // The argument of PATH is never read, so PATH('row') adds no row element here, while
            // SQL Server wraps each row in an element of that name; directives after PATH, such as
            // TYPE, are ignored as well.
            Append("string_agg(");
            var items = SplitCommas(listStart, listEnd);
            for (int n = 0; n < items.Count; n++)
            {
                if (n > 0) Append("||");
                int s = items[n].Key, e = items[n].Value;
                Append("coalesce(");
                Append("replace(replace(replace((");
                Seq(s, e);
                Append(")::text, '&', '&amp;'), '<', '&lt;'), '>', '&gt;')");
                Append(", '')");
            }
            Append(", ''");
            Append(")");
            if (from < forXml) Seq(from, forXml);
        }

        // ------------------------------------------------------------------ UPDATE

        sealed class Source { public int Join, Start, End, CondStart, CondEnd; public string Alias; public int NameEnd; }

        /// <summary>UPDATE x SET ... [FROM ... JOIN ...] [WHERE ...]: when x names a table of the FROM
        /// clause (by alias or name), that table becomes the target (UPDATE table AS x) and its join
        /// condition moves to WHERE; "x.column =" in SET loses its qualifier.</summary>
        void Update(int a, int b)
        {
            int i = a + 1;
            // UPDATE TOP (n) throws here, while SQL Server accepts it and updates at most n rows.
            if (t[i].Is("TOP")) throw new TSqlException("UPDATE TOP is not covered");
            int targetStart = i;
            while (i + 2 < b && t[i + 1].IsOp(".") && t[i + 2].IsName) i += 2;
            string target = t[i].Text;
            int set = i + 1;
            if (!t[set].Is("SET")) throw new TSqlException("Expected SET");
            int from = Find(set + 1, b, j => t[j].Is("FROM"));
            int where = Find(set + 1, b, j => t[j].Is("WHERE"));
            int option = Find(where, b, j => t[j].Is("OPTION"));

            Source targetSource = null;
            var sources = new List<Source>();
            if (from < b)
            {
                sources = Sources(from + 1, where);
                targetSource = sources.FirstOrDefault(s => string.Equals(s.Alias, target, StringComparison.OrdinalIgnoreCase));
            }
            Append("UPDATE");
            if (targetSource == null) Seq(targetStart, i + 1);
            else
            {
                Seq(targetSource.Start, targetSource.NameEnd);
                Append("AS");
                Append(Ident(target));
            }
            Append("SET");
            var sets = SplitCommas(set + 1, Math.Min(from, where));
            for (int n = 0; n < sets.Count; n++)
            {
                if (n > 0) Append(",");
                int s = sets[n].Key, e = sets[n].Value;
                int eq = Find(s, e, j => t[j].IsOp("="));
                Seq(eq - 1, eq);      // the column, without its qualifier
                Append("=");
                if (e == eq + 2 && t[eq + 1].Kind == TSqlTokKind.Str && t[eq + 1].Text == "")
                {
                    // '' takes the column's type as SQL Server converts it (host.sql's tsql_blank)
                    Append("tsql_blank(" + Ident(target) + ".");
                    Seq(eq - 1, eq);
                    Append(")");
                }
                else Seq(eq + 1, e);
            }
            var conditions = new List<KeyValuePair<int, int>>();
            if (from < b)
            {
                var rest = sources.Where(s => s != targetSource).ToList();
                if (targetSource != null && targetSource.CondStart < targetSource.CondEnd)
                    conditions.Add(new KeyValuePair<int, int>(targetSource.CondStart, targetSource.CondEnd));
                if (rest.Count > 0)
                {
                    Append("FROM");
                    for (int n = 0; n < rest.Count; n++)
                    {
                        var s = rest[n];
                        if (n == 0)
                        {
                            // the first remaining table loses its join keyword; its condition moves to WHERE
                            if (s.CondStart < s.CondEnd) conditions.Add(new KeyValuePair<int, int>(s.CondStart, s.CondEnd));
                            Seq(s.Start, s.End);
                        }
                        else Seq(s.Join, s.CondEnd > s.CondStart ? s.CondEnd : s.End);
                    }
                }
            }
            if (conditions.Count > 0 || where < b)
            {
                Append("WHERE");
                bool firstCond = true;
                foreach (var c in conditions)
                {
                    if (!firstCond) Append("AND");
                    firstCond = false;
                    Append("(");
                    Seq(c.Key, c.Value);
                    Append(")");
                }
                if (where < b)
                {
                    if (!firstCond) Append("AND");
                    Append("(");
                    Seq(where + 1, option);
                    Append(")");
                }
            }
            // A trailing OPTION clause throws here, while SQL Server accepts query hints there.
            if (option < b) throw new TSqlException("OPTION (...) is not covered");
        }

        /// <summary>The table sources of a FROM clause: [join words] source [[AS] alias] [ON condition].</summary>
        List<Source> Sources(int a, int b)
        {
            var list = new List<Source>();
            int i = a;
            while (i < b)
            {
                var s = new Source { Join = i };
                if (t[i].IsOp(",")) i++;
                while (i < b && t[i].Kind == TSqlTokKind.Word && JoinWords.Contains(t[i].Text)) i++;
                s.Start = i;
                if (t[i].IsOp("(")) i = Close(i) + 1;
                else
                {
                    i++;
                    while (i + 1 < b && t[i].IsOp(".") && t[i + 1].IsName) i += 2;
                }
                s.NameEnd = i;
                string alias = t[s.NameEnd - 1].Text;
                if (i < b && t[i].Is("AS")) i++;
                if (i < b && t[i].IsName && !t[i].Is("ON") && !JoinWords.Contains(t[i].Text)) alias = t[i++].Text;
                s.Alias = alias;
                s.End = i;
                s.CondStart = s.CondEnd = i;
                if (i < b && t[i].Is("ON"))
                {
                    s.CondStart = i + 1;
                    i = Find(i + 1, b, j => t[j].IsOp(",") || (t[j].Kind == TSqlTokKind.Word && JoinWords.Contains(t[j].Text) && !t[j].Is("OUTER")));
                    s.CondEnd = i;
                }
                list.Add(s);
            }
            return list;
        }

        // ------------------------------------------------------------------ DDL

        /// <summary>CREATE TABLE with T-SQL types, IDENTITY(s,i), ON [filegroup], trailing commas.</summary>
        void CreateTable(int a, int b)
        {
            int i = a + 2;
            int nameStart = i;
            while (i + 2 < b && t[i + 1].IsOp(".") && t[i + 2].IsName) i += 2;
            string table = t[i].Text;
            int open = i + 1;
            if (!t[open].IsOp("(")) throw new TSqlException("Expected ( after CREATE TABLE " + table);
            int close = Close(open);
            Append("CREATE TABLE");
            Seq(nameStart, i + 1);
            Append("(");
            bool first = true;
            foreach (var part in SplitCommas(open + 1, close))
            {
                if (part.Key >= part.Value) continue;   // trailing comma
                if (!first) Append(",");
                first = false;
                ColumnOrConstraint(table, part.Key, part.Value);
            }
            Append(")");
            session.NewNames.Add(new KeyValuePair<string, string>("", table));
        }

        void ColumnOrConstraint(string table, int s, int e)
        {
            var k = t[s];
            Append(k.Kind == TSqlTokKind.Quoted ? Ident(k.Text) : k.Text);
            session.NewNames.Add(new KeyValuePair<string, string>(table, k.Text));
            int typeEnd = TypeEnd(s + 1, e);
            Append(TypeAt(s + 1, typeEnd, false).PgType);
            ConstraintWords(typeEnd, e);
        }

        void ConstraintWords(int s, int e)
        {
            for (int j = s; j < e; j++)
            {
                var k = t[j];
                if (k.Is("IDENTITY"))
                {
                    string seed = "1", step = "1";
                    if (j + 1 < e && t[j + 1].IsOp("("))
                    {
                        int c = Close(j + 1);
                        var args = SplitCommas(j + 2, c);
                        seed = string.Concat(Enumerable.Range(args[0].Key, args[0].Value - args[0].Key).Select(x => t[x].Text));
                        if (args.Count > 1) step = string.Concat(Enumerable.Range(args[1].Key, args[1].Value - args[1].Key).Select(x => t[x].Text));
                        j = c;
                    }
                    // T-SQL IDENTITY becomes GENERATED BY DEFAULT, so an INSERT may supply its own
                    // value for the column; SQL Server rejects such an insert unless
                    // IDENTITY_INSERT is on for the table.
                    Append("GENERATED BY DEFAULT AS IDENTITY (START WITH " + seed + " INCREMENT BY " + step + ")");
                }
                else Seq(j, j + 1);
            }
        }

        /// <summary>ALTER TABLE t ADD column definitions / DROP COLUMN.</summary>
        void AlterTable(int a, int b)
        {
            int i = a + 2;
            int nameStart = i;
            while (i + 2 < b && t[i + 1].IsOp(".") && t[i + 2].IsName) i += 2;
            Append("ALTER TABLE");
            Seq(nameStart, i + 1);
            i++;
            if (t[i].Is("ADD"))
            {
                bool first = true;
                foreach (var part in SplitCommas(i + 1, b))
                {
                    if (!first) Append(",");
                    first = false;
                    Append("ADD");
                    int s = part.Key;
                    if (t[s].Is("COLUMN")) s++;
                    ColumnOrConstraint(t[i - 1].Text, s, part.Value);
                }
            }
            else Seq(i, b);
        }
    }
}
