/*
 * Numeric value formatter whose default formatter always prints one decimal place, so 3 shows as
 * "3.0".
 */
namespace CyleRa.Compete.Library.ValueFormatters;

public class HandicapValue : NumericValueFormatter
{
    public HandicapValue(INumberFormatter numberFormatter) : base(numberFormatter)
    {
    }

    public HandicapValue() : this(new SimpleCurrencyFormatter())
    {
    }

    public class SimpleCurrencyFormatter : INumberFormatter
    {
        public string StringFromNumber(float value)
        {
            return string.Format("{0:0.0}", value);
        }

        /// <summary>
        /// The NumericValueFormatter constructor later sets these to 2 and 6.
        /// </summary>
        public int FractionDigits { get; set; } = 1;

        public int MaximumIntegerDigits { get; set; } = 2;
    }
}
