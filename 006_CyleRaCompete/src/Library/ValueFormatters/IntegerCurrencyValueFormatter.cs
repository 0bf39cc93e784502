/*
 * Numeric value formatter that prints a currency symbol, "$" unless another is given, followed by
 * the value rounded to a whole number with group separators.
 */
namespace CyleRa.Compete.Library.ValueFormatters;

public class IntegerCurrencyValueFormatter : NumericValueFormatter
{
    public IntegerCurrencyValueFormatter(INumberFormatter numberFormatter) : base(numberFormatter)
    {
    }

    public IntegerCurrencyValueFormatter(string currentSymbol = "$") : this(new SimpleCurrencyFormatter(currentSymbol))
    {
    }

    public class SimpleCurrencyFormatter : INumberFormatter
    {
        public SimpleCurrencyFormatter(string currentSymbol)
        {
            CurrencySymbol = currentSymbol;
        }

        public int FractionDigits { get; set; }

        public int MaximumIntegerDigits { get; set; }
        
        public string? CurrencySymbol { get; set; }

        public string StringFromNumber(float value)
        {
            // Example: symbol "$" and 1234.56 give "$1,235" under en-US.
            return string.Format("{0}{1:N0}", CurrencySymbol, value);
        }
    }
}
