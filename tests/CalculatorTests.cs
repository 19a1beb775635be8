using SolmeRenCalculator;
using Xunit;

namespace Tests
{
    public class CalculatorTests
    {
        [Fact]
        public void RoundToStringRoundsMidpointsUp()
        {
            Assert.Equal("2.35", 2.345.RoundToString(2));
        }
    }
}
