/*
 * Checks that a chart-value set needs its six percentages to sum to 100, or to be all zero. It
 * also checks that the random sample values keep that rule.
 */
using System;
using Cylera.AmazingViews.Common;

namespace Cylera.AmazingViews.Common.Tests
{
    public class ChartValuesTests
    {
        [Fact]
        public void ChartValues_MustTotalAHundredOrNothing()
        {
            var random = ChartUtil.GetRandomValues();
            Assert.True(random.HasData);
            Assert.Equal(100, random.PercOther + random.PercDouble + random.PercBogey + random.PercPar + random.PercBirdie + random.PercEagle);
            Assert.False(new AmazinChartValues(0, 0, 0, 0, 0, 0).HasData);
            // Six tens sum to 60, so construction throws instead of producing a chart without
            // data.
            Assert.Throws<InvalidOperationException>(() => new AmazinChartValues(10, 10, 10, 10, 10, 10));
        }

        [Fact]
        public void ChartValues_RoundedPercentagesOfAHundredAreAccepted()
        {
            // Two thirds and two sixths rounded, as the stats give them, add up a hair under 100 in floats.
            Assert.True(new AmazinChartValues(0, 0, 16.7f, 66.7f, 16.6f, 0).HasData);
            // These sum to 99.98 and are accepted, so the sum check tolerates at least 0.02 below
            // 100.
            Assert.True(new AmazinChartValues(0, 0, 16.66f, 66.66f, 16.66f, 0).HasData);
            // These sum to 98 and are refused, so that tolerance is smaller than 2.
            Assert.Throws<InvalidOperationException>(() => new AmazinChartValues(0, 16f, 16f, 66f, 0, 0));
        }
    }
}
