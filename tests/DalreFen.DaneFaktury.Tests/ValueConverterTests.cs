/*
 * Checks that ValueConverter.DecimalTryParse reads amounts written with either a dot or a comma as
 * the decimal mark, with an optional leading minus. It also checks that SwapChar exchanges two
 * characters in both directions.
 */
using DalreFen.DaneFaktury;

using System;

using Xunit;

namespace DalreFen.DaneFaktury.Tests
{
    public class ValueConverterTests
    {
        /// <summary>
        /// In these cases the last dot or comma is read as the decimal mark and the other as a
        /// thousands separator.
        /// </summary>
        [Theory]
        [InlineData("12,50", "12.50")]
        [InlineData("31.218,20", "31218.20")]
        [InlineData("31,218.20", "31218.20")]
        [InlineData("-12,50", "-12.50")]
        [InlineData("-1.234,56", "-1234.56")]
        [InlineData("-12.50", "-12.50")]
        public void DecimalTryParse_ReadsTheDecimalMarkAndTheSign(string text, string expected)
        {
            Assert.True(ValueConverter.DecimalTryParse(text, out decimal val));
            // The expected value is parsed with the invariant culture, so the test gives the same
            // result on any machine.
            Assert.Equal(decimal.Parse(expected, System.Globalization.CultureInfo.InvariantCulture), val);
        }

        [Fact]
        public void DecimalTryParse_ThreeKindsOfSeparator_FailsWithZero()
        {
            // Mixing three kinds of separator makes the parse fail, and the out value is 0.
            Assert.False(ValueConverter.DecimalTryParse("1.234,5'6", out decimal val));
            Assert.Equal(0m, val);
        }

        [Fact]
        public void SwapChar_SwapsBothWays()
        {
            Assert.Equal("31,218.20", "31.218,20".SwapChar('.', ','));
            // A null string throws ArgumentNullException rather than returning null.
            Assert.Throws<ArgumentNullException>(() => ((string)null).SwapChar('.', ','));
        }
    }
}
