/*
 * Tests BoolExpr, which parses text using &, | and ~ over names and evaluates it against a
 * dictionary of booleans or against an enum value through a flag map; printed text parses back to
 * the same tree, and bad input fails.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Ocean.Tests.Library
{
    public class BoolExprTests
    {
        [Flags]
        enum Tags : ulong { Red = 1, Green = 2, Blue = 4 }

        static readonly Dictionary<string, bool> Env = new Dictionary<string, bool> { { "a", true }, { "b", false }, { "c", true } };

        [Fact]
        public void ParsesAndEvaluatesOverNamedBooleans()
        {
            // With a and c true and b false, ~c is false, so b | ~c is false and its negation
            // true, making the whole true.
            Assert.True(BoolExpr.Eval("a & ~(b | ~c)", Env));
            Assert.False(BoolExpr.Eval("a & b", Env));
            // | binds tighter than &: a & (b | c)
            Assert.Equal("a & (b | c)", BoolExpr.Parse("a & b | c").ToString());
        }

        [Fact]
        public void PrintedExpressionParsesBackToTheSameTree()
        {
            var text = BoolExpr.Parse("~(a | b) & (c & ~a)").ToString();
            Assert.Equal(text, BoolExpr.Parse(text).ToString());
        }

        [Fact]
        public void EvaluatesEnumFlagMasks()
        {
            var map = BoolExpr.MakeFlagMap<Tags>();
            // Red | Green sets Red but not Blue, so Red & ~Blue holds; with only Red set, neither
            // Blue nor Green does.
            Assert.True(BoolExpr.Eval("Red & ~Blue", Tags.Red | Tags.Green, map));
            Assert.False(BoolExpr.Eval("Blue | Green", Tags.Red, map));
        }

        [Fact]
        public void ErrorsFailTheParse()
        {
            Assert.Null(BoolExpr.Parse("a & (b"));
            Assert.Null(BoolExpr.Parse("a b"));
            // A syntax error returns null, but a name missing from the flag map throws while
            // parsing.
            Assert.Throws<KeyNotFoundException>(() => BoolExpr.Parse("Purple", BoolExpr.MakeFlagMap<Tags>()));
            Assert.ThrowsAny<Exception>(() => BoolExpr.Eval("d", Env));
        }
    }
}
