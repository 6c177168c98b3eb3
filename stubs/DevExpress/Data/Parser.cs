// Stand-in for DevExpress.Data.Filtering (not served): a small parser of the criteria language text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DevExpress.Data.Filtering
{
    /// <summary>
    /// Reads criteria text: [Prop] or Prop.Path, ? parameters, 'text', numbers, #date#, {guid}, True/False/null,
    /// = == != &lt;&gt; &lt; &gt; &lt;= &gt;=, + - * / %, And/Or/Not (&amp;&amp; || !), Is [Not] Null, [Not] Like, [Not] In (...),
    /// Between(a, b), functions Name(args), collection conditions [Coll][cond](.Count() ...) and joins [&lt;Class&gt;][cond].
    /// </summary>
    internal class CriteriaParser
    {
        enum K { End, Ident, Prop, Str, Num, Date, Guid, Param, Sym }
        struct Tok { public K Kind; public string Text; public object Value; public int Pos; }

        readonly List<Tok> toks = new List<Tok>();
        readonly object[] parameters;
        int pos, paramIndex;
        readonly string text;

        CriteriaParser(string text, object[] parameters) { this.text = text; this.parameters = parameters ?? new object[0]; Lex(); }

        public static CriteriaOperator Parse(string text, object[] parameters)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            var p = new CriteriaParser(text, parameters);
            var result = p.ParseOr();
            if (p.Cur.Kind != K.End) throw p.Error("unexpected '" + p.Cur.Text + "'");
            return result;
        }

        CriteriaParserException Error(string what) => new CriteriaParserException("Criteria parse error at " + Cur.Pos + ": " + what + " in \"" + text + "\"");

        void Lex()
        {
            int i = 0;
            while (i < text.Length)
            {
                char c = text[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                int start = i;
                if (c == '[')
                {
                    var sb = new StringBuilder(); i++;
                    while (i < text.Length && text[i] != ']')
                    {
                        if (text[i] == '\\' && i + 1 < text.Length) i++;
                        sb.Append(text[i]); i++;
                    }
                    // A '[' with no closing ']' takes the rest of the text as the property name in
                    // this stub, unlike the DevExpress parser, which throws
                    // CriteriaParserException.
                    i++;
                    toks.Add(new Tok { Kind = K.Prop, Text = sb.ToString(), Pos = start });
                }
                else if (c == '\'')
                {
                    var sb = new StringBuilder(); i++;
                    while (i < text.Length)
                    {
                        // A quote with no closing quote ends the string at the end of the text
                        // here instead of throwing CriteriaParserException as the DevExpress
                        // parser does.
                        if (text[i] == '\'') { if (i + 1 < text.Length && text[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } break; }
                        sb.Append(text[i]); i++;
                    }
                    i++;
                    string s = sb.ToString();
                    object v = s;
                    if (i < text.Length && text[i] == 'c' && s.Length == 1) { v = s[0]; i++; }
                    toks.Add(new Tok { Kind = K.Str, Text = s, Value = v, Pos = start });
                }
                else if (c == '#')
                {
                    int end = text.IndexOf('#', i + 1);
                    // A '#' with no closing '#' makes this stub parse the rest of the text as the
                    // date, where the DevExpress parser reports a parse error.
                    if (end < 0) end = text.Length;
                    string s = text.Substring(i + 1, end - i - 1);
                    i = end + 1;
                    toks.Add(new Tok { Kind = K.Date, Text = s, Value = DateTime.Parse(s, CultureInfo.InvariantCulture), Pos = start });
                }
                else if (c == '{')
                {
                    int end = text.IndexOf('}', i + 1);
                    if (end < 0) end = text.Length;
                    string s = text.Substring(i + 1, end - i - 1);
                    i = end + 1;
                    toks.Add(new Tok { Kind = K.Guid, Text = s, Value = Guid.Parse(s), Pos = start });
                }
                else if (c == '?')
                {
                    i++;
                    while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '_')) i++;
                    toks.Add(new Tok { Kind = K.Param, Text = text.Substring(start + 1, i - start - 1), Pos = start });
                }
                else if (char.IsDigit(c) || c == '.' && i + 1 < text.Length && char.IsDigit(text[i + 1]))
                {
                    while (i < text.Length && (char.IsDigit(text[i]) || text[i] == '.')) i++;
                    if (i < text.Length && (text[i] == 'e' || text[i] == 'E') && i + 1 < text.Length && (char.IsDigit(text[i + 1]) || text[i + 1] == '-' || text[i + 1] == '+'))
                    { i += 2; while (i < text.Length && char.IsDigit(text[i])) i++; }
                    string s = text.Substring(start, i - start);
                    object v;
                    char suffix = i < text.Length ? char.ToLowerInvariant(text[i]) : '\0';
                    if (suffix == 'm') { v = decimal.Parse(s, CultureInfo.InvariantCulture); i++; }
                    else if (suffix == 'f') { v = float.Parse(s, CultureInfo.InvariantCulture); i++; }
                    else if (suffix == 'd') { v = double.Parse(s, CultureInfo.InvariantCulture); i++; }
                    else if (suffix == 'l') { v = long.Parse(s, CultureInfo.InvariantCulture); i++; }
                    else if (s.Contains('.') || s.Contains('e') || s.Contains('E')) v = double.Parse(s, CultureInfo.InvariantCulture);
                    else if (int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out int n)) v = n;
                    else v = long.Parse(s, CultureInfo.InvariantCulture);
                    toks.Add(new Tok { Kind = K.Num, Text = s, Value = v, Pos = start });
                }
                else if (char.IsLetter(c) || c == '_' || c == '^' && i + 1 < text.Length && text[i + 1] == '.')
                {
                    while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '_' || text[i] == '.' || text[i] == '^')) i++;
                    toks.Add(new Tok { Kind = K.Ident, Text = text.Substring(start, i - start), Pos = start });
                }
                else
                {
                    string two = i + 1 < text.Length ? text.Substring(i, 2) : null;
                    if (two == "==" || two == "!=" || two == "<>" || two == "<=" || two == ">=" || two == "&&" || two == "||") { i += 2; toks.Add(new Tok { Kind = K.Sym, Text = two, Pos = start }); }
                    else { i++; toks.Add(new Tok { Kind = K.Sym, Text = c.ToString(), Pos = start }); }
                }
            }
            toks.Add(new Tok { Kind = K.End, Text = "<end>", Pos = text.Length });
        }

        Tok Cur => toks[pos];
        Tok Peek(int n = 1) => toks[Math.Min(pos + n, toks.Count - 1)];
        bool IsWord(Tok t, string w) => t.Kind == K.Ident && string.Equals(t.Text, w, StringComparison.OrdinalIgnoreCase);
        bool IsSym(Tok t, string s) => t.Kind == K.Sym && t.Text == s;
        bool AcceptWord(string w) { if (IsWord(Cur, w)) { pos++; return true; } return false; }
        bool AcceptSym(string s) { if (IsSym(Cur, s)) { pos++; return true; } return false; }
        void ExpectSym(string s) { if (!AcceptSym(s)) throw Error("'" + s + "' expected"); }

        CriteriaOperator ParseOr()
        {
            var list = new List<CriteriaOperator> { ParseAnd() };
            while (AcceptWord("Or") || AcceptSym("||")) list.Add(ParseAnd());
            return list.Count == 1 ? list[0] : new GroupOperator(GroupOperatorType.Or, list);
        }

        CriteriaOperator ParseAnd()
        {
            var list = new List<CriteriaOperator> { ParseNot() };
            while (AcceptWord("And") || AcceptSym("&&")) list.Add(ParseNot());
            return list.Count == 1 ? list[0] : new GroupOperator(GroupOperatorType.And, list);
        }

        CriteriaOperator ParseNot()
        {
            if (AcceptWord("Not") || AcceptSym("!")) return new UnaryOperator(UnaryOperatorType.Not, ParseNot());
            return ParseComparison();
        }

        static readonly Dictionary<string, BinaryOperatorType> Cmp = new Dictionary<string, BinaryOperatorType>
        {
            { "=", BinaryOperatorType.Equal }, { "==", BinaryOperatorType.Equal }, { "!=", BinaryOperatorType.NotEqual },
            { "<>", BinaryOperatorType.NotEqual }, { "<", BinaryOperatorType.Less }, { ">", BinaryOperatorType.Greater },
            { "<=", BinaryOperatorType.LessOrEqual }, { ">=", BinaryOperatorType.GreaterOrEqual },
        };

        CriteriaOperator ParseComparison()
        {
            var left = ParseAdd();
            if (Cur.Kind == K.Sym && Cmp.TryGetValue(Cur.Text, out var t)) { pos++; return new BinaryOperator(left, ParseAdd(), t); }
            if (AcceptWord("Is"))
            {
                bool not = AcceptWord("Not");
                if (!AcceptWord("Null")) throw Error("Null expected");
                CriteriaOperator r = new UnaryOperator(UnaryOperatorType.IsNull, left);
                return not ? new UnaryOperator(UnaryOperatorType.Not, r) : r;
            }
            bool negate = false;
            if (IsWord(Cur, "Not") && (IsWord(Peek(), "Like") || IsWord(Peek(), "In") || IsWord(Peek(), "Between"))) { pos++; negate = true; }
            CriteriaOperator result = null;
            if (AcceptWord("Like")) result = new BinaryOperator(left, ParseAdd(), BinaryOperatorType.Like);
            else if (AcceptWord("In"))
            {
                ExpectSym("(");
                var items = new List<CriteriaOperator>();
                if (!IsSym(Cur, ")")) do items.Add(ParseOr()); while (AcceptSym(","));
                ExpectSym(")");
                result = new InOperator(left, items);
            }
            else if (AcceptWord("Between"))
            {
                ExpectSym("(");
                var b = ParseOr(); ExpectSym(","); var e = ParseOr(); ExpectSym(")");
                result = new BetweenOperator(left, b, e);
            }
            if (result == null) return left;
            return negate ? new UnaryOperator(UnaryOperatorType.Not, result) : result;
        }

        CriteriaOperator ParseAdd()
        {
            var left = ParseMul();
            while (true)
            {
                if (AcceptSym("+")) left = new BinaryOperator(left, ParseMul(), BinaryOperatorType.Plus);
                else if (AcceptSym("-")) left = new BinaryOperator(left, ParseMul(), BinaryOperatorType.Minus);
                else if (AcceptSym("&")) left = new BinaryOperator(left, ParseMul(), BinaryOperatorType.BitwiseAnd);
                else if (AcceptSym("|")) left = new BinaryOperator(left, ParseMul(), BinaryOperatorType.BitwiseOr);
                else return left;
            }
        }

        CriteriaOperator ParseMul()
        {
            var left = ParseUnary();
            while (true)
            {
                if (AcceptSym("*")) left = new BinaryOperator(left, ParseUnary(), BinaryOperatorType.Multiply);
                else if (AcceptSym("/")) left = new BinaryOperator(left, ParseUnary(), BinaryOperatorType.Divide);
                else if (AcceptSym("%")) left = new BinaryOperator(left, ParseUnary(), BinaryOperatorType.Modulo);
                else return left;
            }
        }

        CriteriaOperator ParseUnary()
        {
            if (AcceptSym("-"))
            {
                var op = ParseUnary();
                if (op is OperandValue v && v.Value != null && !(v.Value is string))
                {
                    switch (v.Value)
                    {
                        case int i: return new OperandValue(-i);
                        case long l: return new OperandValue(-l);
                        case double d: return new OperandValue(-d);
                        case decimal m: return new OperandValue(-m);
                        case float f: return new OperandValue(-f);
                    }
                }
                return new UnaryOperator(UnaryOperatorType.Minus, op);
            }
            if (AcceptSym("+")) return new UnaryOperator(UnaryOperatorType.Plus, ParseUnary());
            if (AcceptSym("~")) return new UnaryOperator(UnaryOperatorType.BitwiseNot, ParseUnary());
            return ParsePrimary();
        }

        CriteriaOperator ParsePrimary()
        {
            var t = Cur;
            switch (t.Kind)
            {
                case K.Str: case K.Num: case K.Date: case K.Guid:
                    pos++; return new OperandValue(t.Value);
                case K.Param:
                    pos++;
                    if (t.Text.Length > 0) return new OperandParameter(t.Text);
                    if (paramIndex >= parameters.Length) throw Error("no value for parameter " + paramIndex);
                    var pv = parameters[paramIndex++];
                    return pv as CriteriaOperator ?? new OperandValue(pv);
                case K.Sym:
                    if (AcceptSym("(")) { var inner = ParseOr(); ExpectSym(")"); return inner; }
                    throw Error("unexpected '" + t.Text + "'");
                case K.Prop:
                    pos++;
                    if (t.Text.StartsWith("<") && t.Text.EndsWith(">"))
                    {
                        var join = new JoinOperand(t.Text.Substring(1, t.Text.Length - 2), null);
                        if (IsSym(Cur, "[") || Cur.Kind == K.Prop) join.Condition = ParseBracketCondition();
                        ParseAggregateSuffix(out var jt, out var je);
                        join.AggregateType = jt; join.AggregatedExpression = je;
                        return join;
                    }
                    return ParsePropertyTail(new OperandProperty(t.Text));
                case K.Ident:
                    pos++;
                    int dot = t.Text.LastIndexOf('.');
                    if (IsSym(Cur, "(") && (dot < 0 || !IsAggregateName(t.Text.Substring(dot + 1)))) return ParseFunction(t.Text);
                    if (string.Equals(t.Text, "True", StringComparison.OrdinalIgnoreCase)) return new OperandValue(true);
                    if (string.Equals(t.Text, "False", StringComparison.OrdinalIgnoreCase)) return new OperandValue(false);
                    if (string.Equals(t.Text, "Null", StringComparison.OrdinalIgnoreCase)) return new OperandValue(null);
                    return ParsePropertyTail(new OperandProperty(t.Text));
            }
            throw Error("unexpected end");
        }

        /// <summary>A bracket token after a property holds a condition: re-parse its text.</summary>
        CriteriaOperator ParseBracketCondition()
        {
            var t = Cur; pos++;
            return CriteriaParser.ParseNested(RawBracket(t), parameters, ref paramIndex);
        }

        /// <summary>The raw text inside the bracket token at t (the lexer stops at the first ']', so rescan with nesting).</summary>
        string RawBracket(Tok t)
        {
            int depth = 0, i = t.Pos;
            for (; i < text.Length; i++)
            {
                if (text[i] == '\\') { i++; continue; }
                if (text[i] == '\'') { i++; while (i < text.Length && text[i] != '\'') i++; continue; }
                if (text[i] == '[') depth++;
                else if (text[i] == ']' && --depth == 0) break;
            }
            // move the token cursor past the whole nested bracket
            while (Cur.Kind != K.End && Cur.Pos <= i) pos++;
            return text.Substring(t.Pos + 1, i - t.Pos - 1);
        }

        static CriteriaOperator ParseNested(string s, object[] parameters, ref int paramIndex)
        {
            var p = new CriteriaParser(s, parameters) { paramIndex = paramIndex };
            var r = p.Cur.Kind == K.End ? null : p.ParseOr();
            if (p.Cur.Kind != K.End) throw p.Error("unexpected '" + p.Cur.Text + "'");
            paramIndex = p.paramIndex;
            return r;
        }

        CriteriaOperator ParsePropertyTail(OperandProperty prop)
        {
            // [Coll][cond] or [Coll].Count() / .Exists() ...
            if (Cur.Kind == K.Prop && Cur.Pos > 0 && text[Cur.Pos - 1] == ']')
            {
                var cond = ParseBracketCondition();
                ParseAggregateSuffix(out var type, out var expr);
                return new AggregateOperand(prop, expr, type, cond);
            }
            if (IsSym(Cur, ".") && Peek().Kind == K.Ident && IsAggregateName(Peek().Text) && IsSym(Peek(2), "("))
            {
                ParseAggregateSuffix(out var type, out var expr);
                return new AggregateOperand(prop, expr, type, null);
            }
            if (prop.PropertyName.Contains('.'))
            {
                // Ident lexing swallows ".Count" into the name: split it off
                int dot = prop.PropertyName.LastIndexOf('.');
                string last = prop.PropertyName.Substring(dot + 1);
                if (IsAggregateName(last) && IsSym(Cur, "("))
                {
                    pos++;
                    CriteriaOperator e = IsSym(Cur, ")") ? null : ParseOr();
                    ExpectSym(")");
                    return new AggregateOperand(new OperandProperty(prop.PropertyName.Substring(0, dot)), e, (Aggregate)Enum.Parse(typeof(Aggregate), last, true), null);
                }
            }
            return prop;
        }

        static bool IsAggregateName(string s) => Enum.GetNames(typeof(Aggregate)).Any(n => string.Equals(n, s, StringComparison.OrdinalIgnoreCase));

        void ParseAggregateSuffix(out Aggregate type, out CriteriaOperator expr)
        {
            type = Aggregate.Exists; expr = null;
            string name = null;
            if (IsSym(Cur, ".") && Peek().Kind == K.Ident) { pos++; name = Cur.Text; pos++; }
            else if (Cur.Kind == K.Ident && Cur.Text.StartsWith(".")) { name = Cur.Text.Substring(1); pos++; }
            if (name == null) return;
            if (!IsAggregateName(name)) throw Error("aggregate expected");
            type = (Aggregate)Enum.Parse(typeof(Aggregate), name, true);
            ExpectSym("(");
            if (!IsSym(Cur, ")")) expr = ParseOr();
            ExpectSym(")");
        }

        CriteriaOperator ParseFunction(string name)
        {
            ExpectSym("(");
            var args = new List<CriteriaOperator>();
            if (!IsSym(Cur, ")")) do args.Add(ParseOr()); while (AcceptSym(","));
            ExpectSym(")");
            if (Enum.TryParse(name, true, out FunctionOperatorType ft) && ft != FunctionOperatorType.None && ft != FunctionOperatorType.Custom && ft != FunctionOperatorType.CustomNonDeterministic
                && !char.IsDigit(name[0]))
            {
                if (ft == FunctionOperatorType.IsNull && args.Count == 1) return new FunctionOperator(FunctionOperatorType.IsNull, args);
                return new FunctionOperator(ft, args);
            }
            return new FunctionOperator(name, args);
        }
    }
}
