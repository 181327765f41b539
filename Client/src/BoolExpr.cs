/*
 * Parses infix boolean expressions over named variables into a tree of Var, Not, And and Or nodes,
 * and evaluates that tree against either a name-to-bool dictionary or a 64-bit flag word. The
 * static Parse and Eval helpers build a Parser, whose recursive-descent methods move one shared
 * position through the string and rewind it on failure. A flag map, such as one built by
 * MakeFlagMap from an enum, gives each variable its bit mask at parse time. Precedence runs from ~
 * (tightest) to | and then &, and both binary operators nest to the right.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Simple boolean expression evaluation system.
/// </summary>
public abstract class BoolExpr
{
    /// <summary>
    /// Looks each variable up by name; Var throws when the name is not in env.
    /// </summary>
    public abstract bool Evaluate(IDictionary<string, bool> env);
    /// <summary>
    /// Treats a variable as true when any bit of its Flag mask is also set in env.
    /// </summary>
    public abstract bool Evaluate(UInt64 env);

    public class Var : BoolExpr
    {
        public string Name { get; set; }
        public UInt64 Flag { get; set; }
        public override string ToString() { return Name; }
        public override bool Evaluate(IDictionary<string, bool> env) {
            bool ret;
            if (env.TryGetValue(Name, out ret))
            {
                return ret;
            }
            throw new Exception("Variable \"" + Name + "\" not found in environment.");
        }
        public override bool Evaluate(UInt64 env)
        {
            // Example: Flag 0b0110 with env 0b0100 gives true; a Flag of 0, as when parsed without
            // a flag map, always gives false.
            return (env & Flag) != 0;
        }
    }

    public class Not : BoolExpr
    {
        public BoolExpr Inner { get; set; }
        public override string ToString() { return "~" + Nest(Inner); }
        public override bool Evaluate(IDictionary<string, bool> env) {
            return !Inner.Evaluate(env);
        }
        public override bool Evaluate(UInt64 env)
        {
            return !Inner.Evaluate(env);
        }
    }

    public class And : BoolExpr
    {
        public BoolExpr Left { get; set; }
        public BoolExpr Right { get; set; }
        public override string ToString() { return Nest(Left) + " & " + Nest(Right); }
        public override bool Evaluate(IDictionary<string, bool> env) {
            return Left.Evaluate(env) && Right.Evaluate(env);
        }
        public override bool Evaluate(UInt64 env)
        {
            return Left.Evaluate(env) && Right.Evaluate(env);
        }
    }

    public class Or : BoolExpr
    {
        public BoolExpr Left { get; set; }
        public BoolExpr Right { get; set; }
        public override string ToString() { return Nest(Left) + " | " + Nest(Right); }
        public override bool Evaluate(IDictionary<string, bool> env) {
            return Left.Evaluate(env) || Right.Evaluate(env);
        }
        public override bool Evaluate(UInt64 env)
        {
            return Left.Evaluate(env) || Right.Evaluate(env);
        }
    }

    /// <summary>
    /// Variables print bare and every other node is parenthesized, so printed text keeps the tree's
    /// grouping; for example, And(Or(a,b),c) prints as (a | b) &amp; c.
    /// </summary>
    protected static string Nest(BoolExpr e) { return (e is Var) ? e.ToString() : '(' + e.ToString() + ')'; }

    /// <summary>
    /// Returns null when the string is not one complete expression, logging an error in most such
    /// cases; flagmap must be null or hold every identifier used.
    /// </summary>
    public static BoolExpr Parse(string str, IDictionary<string, UInt64> flagmap = null)
    {
        return new Parser(str, flagmap).Parse();
    }

    public static bool Eval(string str, IDictionary<string, bool> env)
    {
        return BoolExpr.Parse(str).Evaluate(env);
    }

    public static bool Eval(string str, UInt64 env, IDictionary<string, UInt64> flagmap)
    {
        return BoolExpr.Parse(str, flagmap).Evaluate(env);
    }

    public static bool Eval<TEnum>(string str, TEnum env, IDictionary<string, UInt64> flagmap)
        where TEnum : struct, IConvertible
    {
        BoolExpr expr = Parse(str, flagmap);
        // The enum value is widened to 64 bits with a null format provider and tested against the
        // masks taken from the flag map.
        return expr.Evaluate(env.ToUInt64(null));
    }

    public static IDictionary<string, UInt64> MakeFlagMap<TEnum>()
        where TEnum : struct, IConvertible
    {
        Type type = typeof(TEnum);
        string[] names = Enum.GetNames(type);
        Array values = Enum.GetValues(type);
        // Maps each enum name to its value, so aliases that share a value get the same mask.
        Dictionary<string, UInt64> ret = new Dictionary<string, ulong>();
        for (int i = 0; i < names.Length; ++i)
        {
            ret[names[i]] = ((TEnum)values.GetValue(i)).ToUInt64(null);
        }
        return ret;
    }

    private struct Parser
    {
        private string m_str;
        private int m_pos;
        private IDictionary<string, UInt64> m_flagmap;

        public Parser(string str, IDictionary<string, UInt64> flagmap = null)
        {
            m_str = str;
            m_pos = 0;
            m_flagmap = flagmap;
        }

        private void SkipWS()
        {
            while (m_pos < m_str.Length && Char.IsWhiteSpace(m_str[m_pos]))
            {
                ++m_pos;
            }
        }

        private BoolExpr Fail(int saved)
        {
            m_pos = saved;
            return null;
        }

        /// <summary>
        /// Logs the position where parsing stopped, then rewinds to saved.
        /// </summary>
        private BoolExpr Fail(string why, int saved)
        {
            UnityEngine.Debug.LogError(
                "Parse: " + why + " at position " + m_pos + " in \"" + m_str + "\"");
            m_pos = saved;
            return null;
        }

        /// <summary>
        /// Identifiers are ASCII letters, digits and underscore, and may not start with a digit.
        /// </summary>
        private static bool IsIdent(char c, bool first)
        {
            return (!first || !(c >= '0' && c <= '9')) &&
                ((c >= '0' && c <= '9') ||
                 (c >= 'a' && c <= 'z') ||
                 (c >= 'A' && c <= 'Z') ||
                 (c == '_'));
        }

        private BoolExpr ParseIdentExpr()
        {
            // Each parse method records its starting position, so a failure leaves the shared
            // position where the caller began.
            int saved = m_pos;
            SkipWS();

            if (m_pos >= m_str.Length)
            {
                return Fail(saved);
            }

            int start = m_pos;
            if (!IsIdent(m_str[start], true))
            {
                return Fail(saved);
            }

            int end = start;
            do
            {
                ++end;
            }
            while (end < m_str.Length && IsIdent(m_str[end], false));

            m_pos = end;
            string name = m_str.Substring(start, end - start);
            // Without a flag map every Flag is 0; with one, a missing name goes through the
            // indexer, which throws for the map built by MakeFlagMap.
            UInt64 flag = (m_flagmap == null) ? 0 : m_flagmap[name];
            return new Var() { Name = name, Flag = flag };
        }

        private BoolExpr ParseTermExpr()
        {
            int saved = m_pos;
            SkipWS();

            if (m_pos >= m_str.Length)
            {
                return Fail(saved);
            }

            if (m_str[m_pos] == '(')
            {
                ++m_pos;
                // Parentheses restart at the lowest-precedence level, so any expression can be
                // grouped.
                BoolExpr inner = ParseAndExpr();
                if (inner == null)
                {
                    return Fail(saved);
                }
                SkipWS();
                if (m_pos >= m_str.Length || m_str[m_pos] != ')')
                {
                    // A missing closing parenthesis fails without logging and rewinds to before
                    // the '('.
                    return Fail(saved);
                }
                ++m_pos;
                return inner;
            }

            if (m_str[m_pos] == '~')
            {
                ++m_pos;
                // Recursing on a term lets ~ stack, as in ~~a, and makes it bind tighter than |
                // and &.
                BoolExpr next = ParseTermExpr();
                if (next == null)
                {
                    return Fail("expected term after ~", saved);
                }
                return new Not() { Inner = next };
            }

            if (IsIdent(m_str[m_pos], true))
            {
                BoolExpr id = ParseIdentExpr();
                if (id == null)
                {
                    return Fail(saved);
                }
                return id;
            }

            return Fail("expected identifier or expression", saved);
        }

        /// <summary>
        /// Parses a term, optionally followed by '|' and another or-expression; the right recursion
        /// turns a | b | c into Or(a, Or(b, c)). Because ParseAndExpr calls this for its operands,
        /// | binds tighter than &amp;.
        /// </summary>
        private BoolExpr ParseOrExpr()
        {
            int saved = m_pos;
            SkipWS();

            if (m_pos == m_str.Length)
            {
                return Fail(saved);
            }

            BoolExpr left = ParseTermExpr();
            if (left == null)
            {
                return Fail(saved);
            }

            SkipWS();

            if (m_pos < m_str.Length && m_str[m_pos] == '|')
            {
                ++m_pos;
                BoolExpr right = ParseOrExpr();
                if (right == null)
                {
                    return Fail("expected right side of |-expression", saved);
                }
                return new Or() { Left = left, Right = right };
            }

            return left;
        }

        /// <summary>
        /// Example: "a | b &amp; c" parses a | b as the left or-expression, stops at '&amp;', then
        /// parses c, giving And(Or(a,b), c).
        /// </summary>
        private BoolExpr ParseAndExpr()
        {
            int saved = m_pos;
            SkipWS();

            if (m_pos == m_str.Length)
            {
                return Fail(saved);
            }

            BoolExpr left = ParseOrExpr();
            if (left == null)
            {
                return Fail(saved);
            }

            SkipWS();

            if (m_pos < m_str.Length && m_str[m_pos] == '&')
            {
                ++m_pos;
                BoolExpr right = ParseAndExpr();
                if (right == null)
                {
                    return Fail("expected right side of &-expression", saved);
                }
                return new And() { Left = left, Right = right };
            }

            return left;
        }

        public BoolExpr Parse()
        {
            BoolExpr ret = ParseAndExpr();
            SkipWS();
            // Leftover text, or a silent failure that rewound to 0, is logged and resets to the
            // start. An empty or all-whitespace string returns null with no log, because the
            // position ends equal to the length.
            if (m_pos != m_str.Length)
            {
                return Fail("could not parse entire string", 0);
            }
            return ret;
        }
    }
}
