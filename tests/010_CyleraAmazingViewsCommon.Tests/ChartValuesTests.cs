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
            Assert.Throws<InvalidOperationException>(() => new AmazinChartValues(10, 10, 10, 10, 10, 10));
        }
    }
}
