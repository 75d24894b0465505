// Part of the stand-in for the accounting system's SDK: the T-SQL runner's lexer (see TSqlRunner.cs).
using System;
using System.Collections.Generic;
using System.Text;

namespace Pastel.Evolution
{
    internal enum TSqlTokKind { Word, Quoted, Var, SysVar, Str, Num, Op }

    /// <summary>One T-SQL token. Word: keyword or plain identifier; Quoted: [x] (Text without
    /// the brackets); Var: @x; SysVar: @@x; Str: string literal (Text unescaped); Num; Op.</summary>
    internal sealed class TSqlTok
    {
        public TSqlTokKind Kind;
        public string Text;
        public int Pos;

        public bool Is(string word)
        {
            return Kind == TSqlTokKind.Word && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);
        }

        public bool IsOp(string op)
        {
            return Kind == TSqlTokKind.Op && Text == op;
        }

        public bool IsName
        {
            get { return Kind == TSqlTokKind.Word || Kind == TSqlTokKind.Quoted; }
        }
    }

    internal static class TSqlLexer
    {
        /// <summary>Splits a T-SQL text into tokens: -- comments dropped, N'..' and '..' strings, [x]
        /// identifiers, @variables, @@system values, numbers (a number stops before letters, so
        /// "5ORDER" is 5 and ORDER), and operators.</summary>
        public static List<TSqlTok> Lex(string sql)
        {
            var toks = new List<TSqlTok>();
            int i = 0, n = sql.Length;
            while (i < n)
            {
                char c = sql[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < n && sql[i + 1] == '-')
                {
                    while (i < n && sql[i] != '\n' && sql[i] != '\r') i++;
                    continue;
                }
                int start = i;
                if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && sql[i + 1] == '\''))
                {
                    if (c != '\'') i++;
                    i++;
                    var sb = new StringBuilder();
                    while (true)
                    {
                        if (i >= n) throw new TSqlException("Unclosed quotation mark in: " + sql.Substring(start, Math.Min(40, n - start)));
                        if (sql[i] == '\'')
                        {
                            if (i + 1 < n && sql[i + 1] == '\'') { sb.Append('\''); i += 2; continue; }
                            i++;
                            break;
                        }
                        sb.Append(sql[i++]);
                    }
                    Add(toks, TSqlTokKind.Str, sb.ToString(), start);
                    continue;
                }
                if (c == '[')
                {
                    char close = ']';
                    i++;
                    var sb = new StringBuilder();
                    while (true)
                    {
                        if (i >= n) throw new TSqlException("Unclosed identifier in: " + sql.Substring(start, Math.Min(40, n - start)));
                        if (sql[i] == close)
                        {
                            if (i + 1 < n && sql[i + 1] == close) { sb.Append(close); i += 2; continue; }
                            i++;
                            break;
                        }
                        sb.Append(sql[i++]);
                    }
                    Add(toks, TSqlTokKind.Quoted, sb.ToString(), start);
                    continue;
                }
                if (c == '@')
                {
                    bool sys = i + 1 < n && sql[i + 1] == '@';
                    i += sys ? 2 : 1;
                    while (i < n && IsWordChar(sql[i])) i++;
                    Add(toks, sys ? TSqlTokKind.SysVar : TSqlTokKind.Var, sql.Substring(start + (sys ? 2 : 1), i - start - (sys ? 2 : 1)), start);
                    continue;
                }
                // Unlike SQL Server, only plain and decimal numbers are read: 1E5 lexes as Num "1"
                // and Word "E5", and 0x1F lexes as Num "0" and Word "x1F".
                if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(sql[i + 1])))
                {
                    while (i < n && char.IsDigit(sql[i])) i++;
                    if (i < n && sql[i] == '.') { i++; while (i < n && char.IsDigit(sql[i])) i++; }
                    Add(toks, TSqlTokKind.Num, sql.Substring(start, i - start), start);
                    continue;
                }
                if (char.IsLetter(c) || c == '_' || c == '#')
                {
                    while (i < n && IsWordChar(sql[i])) i++;
                    Add(toks, TSqlTokKind.Word, sql.Substring(start, i - start), start);
                    continue;
                }
                string op = c.ToString();
                if (i + 1 < n)
                {
                    string two = sql.Substring(i, 2);
                    if (two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == "!<" || two == "!>")
                        op = two;
                }
                i += op.Length;
                Add(toks, TSqlTokKind.Op, op, start);
            }
            return toks;
        }

        static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '#' || c == '$';
        }

        static void Add(List<TSqlTok> toks, TSqlTokKind kind, string text, int start)
        {
            toks.Add(new TSqlTok { Kind = kind, Text = text, Pos = start });
        }
    }

    /// <summary>An error in the T-SQL text or a construct the runner does not cover.</summary>
    internal sealed class TSqlException : Exception
    {
        public TSqlException(string message) : base(message) { }
    }
}
