/*
 * Checks conversions between Length units, arithmetic that keeps the left operand's unit, and that
 * setting UnitOfMeasure converts the magnitude.
 */
using Golf.Helpers.UnitsOfMeasure;
using Golf.Helpers.UnitsOfMeasure.Units;

namespace Golf.Helpers.UnitsOfMeasure.Tests
{
    public class LengthTests
    {
        [Fact]
        public void Lengths_ConvertAndAddInTheLeftUnit()
        {
            Assert.Equal(100m, new Length(91.44m, LengthUnit.Meter).ToUnit(LengthUnit.Yard).Magnitude);
            Assert.Equal(12m, new Length(1m, LengthUnit.Foot).ToUnit(LengthUnit.Inch, 0).Magnitude);
            Assert.Equal(0.1m, new Length(100m, LengthUnit.Meter).ToUnit(LengthUnit.Kilometer).Magnitude);
            // 3 feet is 1 yard, so the sum is 2 in yards, the left operand's unit.
            var sum = new Length(1m, LengthUnit.Yard) + new Length(3m, LengthUnit.Foot);
            Assert.Equal(LengthUnit.Yard, sum.UnitOfMeasure);
            Assert.Equal(2m, sum.Magnitude);
            Assert.Equal(1.5m, (new Length(3m, LengthUnit.Meter) / 2).Magnitude);
            // 150 yd × 0.9144 gives 137.16 m; Round(1) gives 137.2.
            var hole = new Length(150.00m, LengthUnit.Yard) { UnitOfMeasure = LengthUnit.Meter };
            Assert.Equal(137.16m, hole.Magnitude);
            Assert.Equal(137.2m, hole.Round(1).Magnitude);
        }
    }
}
