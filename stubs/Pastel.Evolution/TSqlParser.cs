// Part of the stand-in for the accounting system's SDK: the T-SQL runner's parser (see TSqlRunner.cs).
// It splits a batch into statements (T-SQL needs no terminators) and gives the control-flow
// statements their parts; queries stay token ranges for TSqlEmitter.
using System;
using System.Collections.Generic;

namespace Pastel.Evolution
{
    internal abstract class TSqlStmt { }

    internal sealed class TSqlBlock : TSqlStmt { public List<TSqlStmt> Body = new List<TSqlStmt>(); }
    internal sealed class TSqlIf : TSqlStmt { public TSqlRange Cond; public TSqlStmt Then, Else; }
    internal sealed class TSqlWhile : TSqlStmt { public TSqlRange Cond; public TSqlStmt Body; }
    internal sealed class TSqlDeclareVar { public string Name; public TSqlType Type; public TSqlRange Init; }
    internal sealed class TSqlDeclare : TSqlStmt { public List<TSqlDeclareVar> Vars = new List<TSqlDeclareVar>(); }
    internal sealed class TSqlDeclareCursor : TSqlStmt { public string Name; public TSqlRange Query; }
    internal sealed class TSqlCursorOp : TSqlStmt { public string Op; public string Cursor; public List<string> Into = new List<string>(); }
    internal sealed class TSqlExecArg { public string Name; public TSqlRange Value; public bool Output; }
    internal sealed class TSqlExec : TSqlStmt
    {
        public string ReturnVar;
        public string Proc;
        public List<TSqlExecArg> Args = new List<TSqlExecArg>();
        public TSqlRange Dynamic;
    }
    internal sealed class TSqlCreateProc : TSqlStmt { public string Name; public string Definition; }
    internal sealed class TSqlCreateFunction : TSqlStmt { public TSqlRange Range; }
    internal sealed class TSqlDropProc : TSqlStmt { public string Name; }
    /// <summary>A query or other statement handed on as translated text (SELECT, INSERT, UPDATE,
    /// DELETE, CREATE TABLE, ALTER TABLE, DROP ...).</summary>
    internal sealed class TSqlQuery : TSqlStmt { public TSqlRange Range; }

    /// <summary>Tokens [Start, End) of one token list.</summary>
    internal struct TSqlRange
    {
        public List<TSqlTok> Toks;
        public int Start, End;
        public TSqlRange(List<TSqlTok> toks, int start, int end) { Toks = toks; Start = start; End = end; }
        public bool IsEmpty { get { return Toks == null || End <= Start; } }
        public TSqlTok this[int i] { get { return Toks[Start + i]; } }
        public int Count { get { return End - Start; } }
    }

    /// <summary>A T-SQL data type and its PostgreSQL counterpart.</summary>
    internal sealed class TSqlType
    {
        public string Name;       // T-SQL name, lower case
        public string Args;       // "(50)", "(13,5)", "(max)" or ""
        public string PgType;     // PostgreSQL type text
    }

    internal sealed class TSqlParser
    {
        static readonly HashSet<string> StatementWords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "INSERT", "UPDATE", "DELETE", "DECLARE", "SET", "IF", "ELSE", "WHILE", "BEGIN", "END",
            "EXEC", "EXECUTE", "OPEN", "FETCH", "CLOSE", "DEALLOCATE", "CREATE", "DROP", "ALTER", "RETURN",
            "PRINT", "TRUNCATE", "BREAK", "CONTINUE", "GO", "MERGE", "WITH"
        };

        readonly string text;
        readonly List<TSqlTok> t;
        int p;

        TSqlParser(string sql)
        {
            text = sql;
            t = TSqlLexer.Lex(sql);
        }

        public static List<TSqlStmt> Parse(string sql)
        {
            var parser = new TSqlParser(sql);
            var list = new List<TSqlStmt>();
            while (parser.p < parser.t.Count)
            {
                var s = parser.Statement();
                if (s != null) list.Add(s);
            }
            return list;
        }

        /// <summary>Parses the parameter list and body of a kept CREATE PROC text.</summary>
        public static void ParseProcedure(string definition, out List<TSqlDeclareVar> parameters, out List<TSqlStmt> body)
        {
            var parser = new TSqlParser(definition);
            parser.Expect("CREATE");
            if (!parser.Accept("PROC") && !parser.Accept("PROCEDURE")) throw new TSqlException("Not a procedure definition.");
            parser.Name();
            parameters = new List<TSqlDeclareVar>();
            bool paren = parser.AcceptOp("(");
            while (parser.Peek(0) != null && parser.Peek(0).Kind == TSqlTokKind.Var)
            {
                var v = new TSqlDeclareVar { Name = parser.t[parser.p++].Text };
                parser.Accept("AS");
                v.Type = parser.Type(false);
                if (parser.AcceptOp("=")) v.Init = parser.ExprUntil(true);
                parameters.Add(v);
                if (!parser.AcceptOp(",")) break;
            }
            if (paren) parser.ExpectOp(")");
            parser.Expect("AS");
            body = new List<TSqlStmt>();
            while (parser.p < parser.t.Count)
            {
                var s = parser.Statement();
                if (s != null) body.Add(s);
            }
        }

        TSqlTok Peek(int k) { return p + k < t.Count ? t[p + k] : null; }
        bool At(string word) { return p < t.Count && t[p].Is(word); }
        bool Accept(string word) { if (At(word)) { p++; return true; } return false; }
        bool AcceptOp(string op) { if (p < t.Count && t[p].IsOp(op)) { p++; return true; } return false; }

        void Expect(string word)
        {
            if (!Accept(word)) throw Error("Expected " + word);
        }

        void ExpectOp(string op)
        {
            if (!AcceptOp(op)) throw Error("Expected " + op);
        }

        TSqlException Error(string message)
        {
            string near = p < t.Count ? text.Substring(t[p].Pos, Math.Min(60, text.Length - t[p].Pos)) : "(end of text)";
            return new TSqlException(message + " near: " + near);
        }

        bool IsStatementStart(int i)
        {
            return i < t.Count && t[i].Kind == TSqlTokKind.Word && StatementWords.Contains(t[i].Text);
        }

        /// <summary>A possibly schema-qualified name; the schema (dbo) is dropped.</summary>
        string Name()
        {
            if (p >= t.Count || !t[p].IsName) throw Error("Expected a name");
            string name = t[p++].Text;
            while (p + 1 < t.Count && t[p].IsOp(".") && t[p + 1].IsName)
            {
                // Unlike SQL Server, the schema part is thrown away and only the last part is
                // kept, so dbo.Foo and other.Foo both give the name Foo.
                name = t[p + 1].Text;
                p += 2;
            }
            return name;
        }

        public TSqlType Type(bool inCast)
        {
            if (p >= t.Count || !t[p].IsName) throw Error("Expected a type");
            string name = t[p++].Text.ToLowerInvariant();
            if (name == "double" && At("precision")) { p++; name = "float"; }
            string args = "";
            if (p < t.Count && t[p].IsOp("("))
            {
                int start = p;
                int close = Close(p);
                var parts = new List<string>();
                for (int i = start + 1; i < close; i++)
                    if (!t[i].IsOp(",")) parts.Add(t[i].Text.ToLowerInvariant());
                args = "(" + string.Join(",", parts) + ")";
                p = close + 1;
            }
            return MapType(name, args, inCast);
        }

        /// <summary>SQL Server type to PostgreSQL type. A character type without a length is 30 long
        /// in CAST/CONVERT and 1 long elsewhere, as in T-SQL.</summary>
        public static TSqlType MapType(string name, string args, bool inCast)
        {
            string pg;
            switch (name)
            {
                case "int": case "integer": pg = "integer"; break;
                case "bigint": pg = "bigint"; break;
                // Both bit and tinyint become smallint, so such a column accepts any smallint
                // value. SQL Server limits bit to 0, 1 or NULL and tinyint to 0 through 255.
                case "smallint": case "tinyint": case "bit": pg = "smallint"; break;
                case "float": pg = args != "" && args != "(53)" && int.TryParse(args.Trim('(', ')'), out int bits) && bits <= 24 ? "real" : "double precision"; break;
                case "real": pg = "real"; break;
                case "decimal": case "numeric": case "dec": pg = "numeric" + (args == "" ? "(18,0)" : args); break;
                case "money": pg = "numeric(19,4)"; break;
                case "smallmoney": pg = "numeric(10,4)"; break;
                case "datetime": case "datetime2": case "smalldatetime": pg = "timestamp"; break;
                case "date": pg = "date"; break;
                case "time": pg = "time"; break;
                // PostgreSQL's timestamptz keeps the instant but not the offset, unlike SQL
                // Server's datetimeoffset, so the offset that was written is not read back.
                case "datetimeoffset": pg = "timestamptz"; break;
                case "char": case "nchar":
                    pg = args == "(max)" ? "text" : "char" + (args == "" ? (inCast ? "(30)" : "(1)") : args); break;
                case "varchar": case "nvarchar": case "character": case "sysname":
                    pg = args == "(max)" ? "text" : "varchar" + (args == "" ? (name == "sysname" ? "(128)" : inCast ? "(30)" : "(1)") : args); break;
                case "text": case "ntext": pg = "text"; break;
                case "uniqueidentifier": pg = "uuid"; break;
                // SQL Server fills timestamp and rowversion columns itself on every insert and
                // update. As bytea here, nothing fills them.
                case "varbinary": case "binary": case "image": case "timestamp": case "rowversion": pg = "bytea"; break;
                case "xml": pg = "xml"; break;
                // Types not listed here throw, such as sql_variant, hierarchyid or user-defined
                // types, though SQL Server accepts them.
                default: throw new TSqlException("Unknown data type: " + name);
            }
            return new TSqlType { Name = name, Args = args, PgType = pg };
        }

        /// <summary>Index of the ")" matching the "(" at i.</summary>
        int Close(int i)
        {
            int depth = 0;
            for (; i < t.Count; i++)
            {
                if (t[i].IsOp("(")) depth++;
                else if (t[i].IsOp(")") && --depth == 0) return i;
            }
            throw new TSqlException("Missing ) in: " + text);
        }

        /// <summary>An expression: up to a statement keyword (outside parentheses and CASE ... END),
        /// a ";" or, if asked, a "," or one of the given words.</summary>
        TSqlRange ExprUntil(bool stopAtComma, params string[] stopWords)
        {
            int start = p, depth = 0, caseDepth = 0;
            for (; p < t.Count; p++)
            {
                var k = t[p];
                if (k.IsOp("(")) { depth++; continue; }
                if (k.IsOp(")")) { if (depth == 0) break; depth--; continue; }
                if (depth > 0) continue;
                if (k.Is("CASE")) { caseDepth++; continue; }
                if (k.Is("END") && caseDepth > 0) { caseDepth--; continue; }
                if (caseDepth > 0) continue;
                if (k.IsOp(";") || (stopAtComma && k.IsOp(","))) break;
                if (IsStatementStart(p)) break;
                bool stop = false;
                foreach (var w in stopWords) if (k.Is(w)) stop = true;
                if (stop) break;
            }
            return new TSqlRange(t, start, p);
        }

        /// <summary>The extent of a SELECT / INSERT / UPDATE / DELETE / DDL statement beginning at p.</summary>
        TSqlRange SqlStatement()
        {
            int start = p;
            string first = t[p].Text.ToUpperInvariant();
            p++;
            int depth = 0, caseDepth = 0;
            bool valuesSeen = false, selectSeen = false, setSeen = false;
            for (; p < t.Count; p++)
            {
                var k = t[p];
                if (k.IsOp("(")) { depth++; continue; }
                if (k.IsOp(")")) { if (depth == 0) break; depth--; continue; }
                if (depth > 0) continue;
                if (k.Is("CASE")) { caseDepth++; continue; }
                if (k.Is("END") && caseDepth > 0) { caseDepth--; continue; }
                if (caseDepth > 0) continue;
                if (k.IsOp(";")) break;
                if (k.Is("VALUES")) valuesSeen = true;
                if (!IsStatementStart(p)) continue;
                if (k.Is("SELECT"))
                {
                    var prev = t[p - 1];
                    if (prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT")) continue;
                    if (first == "INSERT" && !valuesSeen && !selectSeen) { selectSeen = true; continue; }
                    if (first == "CREATE" || first == "ALTER") { var prevk = t[p - 1]; if (prevk.Is("AS")) continue; }
                }
                if (k.Is("SET") && first == "UPDATE" && !setSeen) { setSeen = true; continue; }
                if (k.Is("WITH")) continue;   // CREATE options; no CTEs in the code
                break;
            }
            return new TSqlRange(t, start, p);
        }

        TSqlStmt Statement()
        {
            var k = t[p];
            if (k.IsOp(";")) { p++; return null; }
            if (k.Kind != TSqlTokKind.Word) throw Error("Incorrect syntax");
            switch (k.Text.ToUpperInvariant())
            {
                case "SELECT": case "INSERT": case "UPDATE": case "DELETE": case "TRUNCATE": case "MERGE": case "ALTER":
                    return new TSqlQuery { Range = SqlStatement() };
                case "WITH":
                    throw Error("Common table expressions are not covered");
                case "BEGIN":
                {
                    p++;
                    if (At("TRAN") || At("TRANSACTION") || At("TRY") || At("CATCH") || At("DISTRIBUTED"))
                        throw Error("BEGIN " + t[p].Text + " is not covered");
                    var block = new TSqlBlock();
                    while (p < t.Count && !At("END"))
                    {
                        var s = Statement();
                        if (s != null) block.Body.Add(s);
                    }
                    Expect("END");
                    return block;
                }
                case "IF":
                {
                    p++;
                    var s = new TSqlIf { Cond = ExprUntil(false) };
                    s.Then = NextStatement();
                    while (p < t.Count && t[p].IsOp(";")) p++;
                    if (Accept("ELSE")) s.Else = NextStatement();
                    return s;
                }
                case "WHILE":
                {
                    p++;
                    var s = new TSqlWhile { Cond = ExprUntil(false) };
                    s.Body = NextStatement();
                    return s;
                }
                case "DECLARE": return Declare();
                case "OPEN": case "CLOSE": case "DEALLOCATE":
                {
                    p++;
                    Accept("GLOBAL");
                    return new TSqlCursorOp { Op = k.Text.ToUpperInvariant(), Cursor = Name() };
                }
                case "FETCH":
                {
                    p++;
                    // NEXT is the only fetch direction read here. SQL Server's PRIOR, FIRST, LAST,
                    // ABSOLUTE and RELATIVE are not, so FETCH PRIOR FROM c takes PRIOR as the
                    // cursor name and then fails on FROM as a statement not covered.
                    if (At("NEXT"))
                    {
                        p++;
                    }
                    Accept("FROM");
                    var s = new TSqlCursorOp { Op = "FETCH", Cursor = Name() };
                    if (Accept("INTO"))
                    {
                        do
                        {
                            if (p >= t.Count || t[p].Kind != TSqlTokKind.Var) throw Error("Expected a variable");
                            s.Into.Add(t[p++].Text);
                        } while (AcceptOp(","));
                    }
                    return s;
                }
                case "EXEC": case "EXECUTE": return Exec();
                case "CREATE": return Create();
                case "DROP":
                {
                    var next = Peek(1);
                    if (next != null && (next.Is("PROC") || next.Is("PROCEDURE")))
                    {
                        p += 2;
                        return new TSqlDropProc { Name = Name() };
                    }
                    return new TSqlQuery { Range = SqlStatement() };
                }
                // SET, PRINT, RETURN, BREAK, CONTINUE and GO count as statement starts, so they
                // end a preceding query or expression. None of them has a case here, so each one
                // throws, unlike SQL Server, where SET @x = ..., PRINT, RETURN, BREAK and CONTINUE
                // run.
                default:
                    throw Error("Statement not covered: " + k.Text);
            }
        }

        TSqlStmt NextStatement()
        {
            while (p < t.Count && t[p].IsOp(";")) p++;
            if (p >= t.Count) throw Error("Statement expected");
            return Statement();
        }

        TSqlStmt Declare()
        {
            p++;
            if (p + 1 < t.Count && t[p].IsName && (t[p + 1].Is("CURSOR")))
            {
                var c = new TSqlDeclareCursor { Name = t[p].Text };
                p++;
                while (p < t.Count && !At("FOR")) p++;   // CURSOR options (READ_ONLY, LOCAL, FAST_FORWARD, ...)
                Expect("FOR");
                if (!At("SELECT")) throw Error("Expected SELECT");
                c.Query = SqlStatement();
                return c;
            }
            var d = new TSqlDeclare();
            do
            {
                if (p >= t.Count || t[p].Kind != TSqlTokKind.Var) throw Error("Expected a variable");
                var v = new TSqlDeclareVar { Name = t[p++].Text };
                Accept("AS");
                if (At("TABLE")) throw Error("Table variables are not covered");
                v.Type = Type(false);
                if (AcceptOp("=")) v.Init = ExprUntil(true);
                d.Vars.Add(v);
            } while (AcceptOp(","));
            return d;
        }

        TSqlStmt Exec()
        {
            p++;
            var s = new TSqlExec();
            if (AcceptOp("("))
            {
                int close = Close(p - 1);
                s.Dynamic = new TSqlRange(t, p, close);
                p = close + 1;
                return s;
            }
            if (p + 1 < t.Count && t[p].Kind == TSqlTokKind.Var && t[p + 1].IsOp("="))
            {
                s.ReturnVar = t[p].Text;
                p += 2;
            }
            s.Proc = Name();
            if (p >= t.Count || IsStatementStart(p) || t[p].IsOp(";")) return s;
            do
            {
                var a = new TSqlExecArg();
                if (p + 1 < t.Count && t[p].Kind == TSqlTokKind.Var && t[p + 1].IsOp("="))
                {
                    a.Name = t[p].Text;
                    p += 2;
                }
                a.Value = ExprUntil(true, "OUTPUT", "OUT");
                if (a.Value.IsEmpty) throw Error("Expected an argument value");
                a.Output = Accept("OUTPUT") || Accept("OUT");
                s.Args.Add(a);
            } while (AcceptOp(","));
            return s;
        }

        TSqlStmt Create()
        {
            var next = Peek(1);
            if (next != null && (next.Is("PROC") || next.Is("PROCEDURE")))
            {
                int start = p;
                p += 2;
                string name = Name();
                var s = new TSqlCreateProc { Name = name, Definition = text.Substring(t[start].Pos) };
                p = t.Count;   // CREATE PROC takes the rest of the batch
                return s;
            }
            if (next != null && next.Is("FUNCTION"))
            {
                var s = new TSqlCreateFunction { Range = new TSqlRange(t, p, t.Count) };
                p = t.Count;
                return s;
            }
            return new TSqlQuery { Range = SqlStatement() };
        }
    }
}
