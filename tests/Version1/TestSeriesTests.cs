/*
 * Checks that a test added after the Tests array has been set is appended to the series and
 * counted in its mean.
 */
using SolmeRenCalculatorVersion1;
using Xunit;

namespace Tests.Version1
{
    public class TestSeriesTests
    {
        [Fact]
        public void TestAddedAfterSettingTheTestsIsAppended()
        {
            var series = new TestSeries("a", null);
            series.Tests = new[] { new Test(1, 10.1) };
            series.Add(new Test(2, 10.3));
            Assert.Equal(2, series.Count);
            // The mean of 10.1 and 10.3 is 10.2, so the added test was included.
            Assert.Equal(10.2, series.Avg, 10);
        }
    }
}
