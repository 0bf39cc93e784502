namespace CyleRa.Compete.Library.ValueFormatters;

/// <summary>
/// Turns a number into display text, with the digit limits the value formatter sets.
/// </summary>
public interface INumberFormatter
{
    string StringFromNumber(float value);

    int FractionDigits { get; set; }

    int MaximumIntegerDigits { get; set; }
}
