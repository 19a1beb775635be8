using System;
using SolmeRenCalculator;
using Xunit;

namespace Tests.Calculator
{
    /// <summary>
    /// The text conversions the LIMS readers put the Date and Result columns through.
    /// </summary>
    public class MiscTests
    {
        [Theory]
        [InlineData("8.5.2008", 2008, 5, 8)]   // day.month.year
        [InlineData("2008-05-08", 1, 1, 1)]    // any other form reads as no date, DateTime.MinValue
        public void LimsDateIsDayMonthYear(string text, int year, int month, int day)
        {
            Assert.Equal(new DateTime(year, month, day), Misc.ConvertToDateTime(text));
        }

        [Fact]
        public void LimsResultTakesACommaDecimal()
        {
            Assert.Equal(12.5, Misc.Parse("12,5"));
        }
    }
}
