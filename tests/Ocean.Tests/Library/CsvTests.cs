/*
 * Tests CSV.Parse: rows split on CRLF or LF, fields are trimmed, blank lines yield no row, and
 * quoted fields keep commas and line breaks.
 */
using System.Collections.Generic;
using Xunit;

namespace Ocean.Tests.Library
{
    public class CsvTests
    {
        static List<string> Row(params string[] fields) => new List<string>(fields);

        [Fact]
        public void SplitsRowsOfTrimmedFields()
        {
            // The quoted third field keeps its comma, its doubled quotes become single ones, and
            // the blank line before BYE adds no row.
            var rows = CSV.Parse("id, group ,en\r\nHELLO,ui, \"Hi, \"\"you\"\"\" \n\nBYE,ui,Bye");
            Assert.Equal(new[] { Row("id", "group", "en"), Row("HELLO", "ui", "Hi, \"you\""), Row("BYE", "ui", "Bye") }, rows);
        }

        [Fact]
        public void TrailingEmptyFieldIsKeptOnlyBeforeALineBreak()
        {
            Assert.Equal(new[] { Row("a", "") }, CSV.Parse("a,\n"));
            Assert.Equal(new[] { Row("a") }, CSV.Parse("a,"));
            Assert.Empty(CSV.Parse(""));
        }

        [Fact]
        public void QuotedLineBreaksStayInTheField()
        {
            Assert.Equal(new[] { Row("a\nb", "c") }, CSV.Parse("\"a\nb\",c"));
        }
    }
}
