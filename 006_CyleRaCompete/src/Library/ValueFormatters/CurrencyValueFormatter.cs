/*
 * Numeric value formatter whose default formatter uses the current culture's currency format, so
 * 1234.5 shows as "$1,234.50" under en-US. Its FractionDigits and MaximumIntegerDigits are stored
 * but not used.
 */
namespace CyleRa.Compete.Library.ValueFormatters;

public class CurrencyValueFormatter : NumericValueFormatter
{
    public CurrencyValueFormatter(INumberFormatter numberFormatter) : base(numberFormatter)
    {
    }

    public CurrencyValueFormatter() : this(new SimpleCurrencyFormatter())
    {
    }

    public class SimpleCurrencyFormatter : INumberFormatter
    {
        public string StringFromNumber(float value)
        {
            return string.Format("{0:c}", value);
        }

        public int FractionDigits { get; set; }

        public int MaximumIntegerDigits { get; set; }
    }
}
