/*
 * Checks how FormatString turns legacy output masks into .NET format strings and applies width,
 * padding, precision and yes/no masks to values. It also checks how GardatraDataFormatter
 * validates and formats values under masks of the form "$[EXT_FORMAT]$|kind|pattern". The output
 * test sets the thread culture to invariant so the decimal separator is fixed. It restores the
 * culture in finally so later tests on the same thread keep theirs.
 */
using System;
using System.Globalization;
using System.Threading;
using Gardatra.APUtil;
using Xunit;

namespace Gardatra.Tests.APUtil
{
    public class FormatStringTests
    {
        /// <summary>
        /// Each row pairs a mask with the exact .NET format expected. For example, "%08.2f" keeps
        /// its zero padding as "00000.00", while "%8.2f" without the zero flag becomes "n2". Both
        /// "%5s" and "$AGE" give an empty format.
        /// </summary>
        [Theory]
        [InlineData("%+5.3d", "+000;-000")]
        [InlineData("%05d", "00000")]
        [InlineData("%8.2f", "n2")]
        [InlineData("%08.2f", "00000.00")]
        [InlineData("7,2", "n2")]
        [InlineData("&#,##0", "#,##0")]
        [InlineData("DT", "G")]
        [InlineData("%5s", "")]
        [InlineData("abc", "abc")]
        [InlineData("$AGE", "")]
        public void LegacyMaskBecomesDotNetFormat(string mask, string expected)
        {
            Assert.Equal(expected, FormatString.GetDotNetFormat(mask));
        }

        [Fact]
        public void ExtendedRegexMaskIsEmptyOnlyWhenAsked()
        {
            // Only the first two pipes split the mask, so the pattern "[0-9]{3}|x" comes back
            // whole with its own pipe.
            const string mask = "$[EXT_FORMAT]$|4|[0-9]{3}|x";
            Assert.Equal("[0-9]{3}|x", FormatString.GetDotNetFormat(mask));
            // With the second argument true, this kind-4 mask yields an empty format instead of
            // its pattern.
            Assert.Equal(string.Empty, FormatString.GetDotNetFormat(mask, true));
        }

        [Fact]
        public void OutputFollowsWidthFlagsAndBooleanMask()
        {
            CultureInfo previous = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                // The minus flag left-aligns: 3.14159 rounds to "3.14" and is padded on the right
                // to width 8.
                Assert.True(FormatString.FormatOutputString("%-8.2f", 3.14159, out string left));
                Assert.Equal("3.14    ", left);
                // A string input is still formatted as a number, so "2.5" becomes "2.50", padded
                // on the left to 8 characters.
                Assert.True(FormatString.FormatOutputString("%8.2f", "2.5", out string right));
                Assert.Equal("    2.50", right);
                // For a string mask the precision 2 cuts "abcdef" to "ab", and width 3 adds no
                // padding.
                Assert.True(FormatString.FormatOutputString("%-3.2s", "abcdef", out string cut));
                Assert.Equal("ab", cut);
                // The text before the slash is shown for true and the text after it for false.
                Assert.True(FormatString.FormatOutputString("$B(Yes/No)", false, out string no));
                Assert.Equal("No", no);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = previous;
            }
        }
    }

    public class GardatraDataFormatterTests
    {
        /// <summary>
        /// xUnit makes a new class instance for each test, so this formatter carries no state from
        /// one test to the next.
        /// </summary>
        private readonly GardatraDataFormatter _formatter = new GardatraDataFormatter();

        [Fact]
        public void RegexMaskChecksTheWholeValue()
        {
            // Kind 4 treats the pattern as a regular expression that must match the entire value.
            // That is why "1234" fails even though it starts with three digits.
            const string mask = "$[EXT_FORMAT]$|4|[0-9]{3}";
            Assert.True(_formatter.IsValid("123", mask));
            Assert.False(_formatter.IsValid("1234", mask));
            Assert.False(_formatter.IsValid("12a", mask));
        }

        [Fact]
        public void DateAndNumberMasksNeedReadableInput()
        {
            // Kind 1 with "d" needs text that parses as a date, and kind 3 with "n2" needs a
            // number. The plain mask "D" also refuses text that is no date.
            Assert.False(_formatter.IsValid("tomorrow-ish", "$[EXT_FORMAT]$|1|d"));
            Assert.True(_formatter.IsValid("2024-05-01", "$[EXT_FORMAT]$|1|d"));
            Assert.False(_formatter.IsValid("12x", "$[EXT_FORMAT]$|3|n2"));
            Assert.False(_formatter.IsValid("no date", "D"));
        }

        [Fact]
        public void ExtendedMasksFormatTheValue()
        {
            // Kind 1 applies its pattern as a date format and kind 3 as a numeric format, so 7
            // with "000" becomes "007".
            Assert.Equal("2024-05-01", _formatter.Format(new DateTime(2024, 5, 1), "$[EXT_FORMAT]$|1|yyyy-MM-dd"));
            Assert.Equal("007", _formatter.Format(7, "$[EXT_FORMAT]$|3|000"));
            // An unreadable kind shows the value as it is instead of handing the mask round again.
            Assert.Equal("5", _formatter.Format(5, "$[EXT_FORMAT]$|x|y"));
            // A null value gives an empty string rather than an exception.
            Assert.Equal(string.Empty, _formatter.Format(null, "$[EXT_FORMAT]$|3|000"));
        }

        [Fact]
        public void FileNamesWithSeparatorsOrBlankAreRefused()
        {
            // A name holding a path separator, or made only of spaces, is refused.
            Assert.True(_formatter.IsFileNameValid("letter.docx"));
            Assert.False(_formatter.IsFileNameValid("a/b.docx"));
            Assert.False(_formatter.IsFileNameValid("  "));
        }
    }
}
