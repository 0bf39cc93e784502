/*
 * Holds a signed decimal number as an unsigned integer of digits plus a sign flag, with
 * FractionDigits implied decimal places, and renders it through an INumberFormatter. StringValue
 * takes text by keeping only its digits. FloatValue scales to and from a float by 10 to the power
 * of FractionDigits. Changing either digit setting pushes the new value to the formatter.
 */
using System.Text.RegularExpressions;

namespace CyleRa.Compete.Library.ValueFormatters;

public class NumericValueFormatter
{
    private readonly Regex nonDigitsRegex;
    private uint rawIntegerValue;
    private bool isNegativeValue;
    private uint fractionDigits;
    private uint maxIntegerDigits;
    private uint divisorValue;

    protected uint RawIntegerValue
    {
        get => rawIntegerValue;
        set
        {
            var rawValue = value;
            var rawValueDigitLength = GetDigitCount(rawValue);

            // A value with more digits than both limits together is ignored and the old value
            // stays. By default the limit is 6 + 2 = 8 digits, so 123456789 is dropped.
            if (rawValueDigitLength > MaximumIntegerDigits + FractionDigits)
            {
                // DO NOT ALLOW; EXCEEDS MAX DIGIT LENGTH
            }
            else
            {
                rawIntegerValue = rawValue;
            }
        }
    }

    public INumberFormatter Formatter { get; }

    public uint FractionDigits
    {
        get => fractionDigits;
        set
        {
            fractionDigits = value;
            DidSetFractionDigits();
        }
    }

    public uint MaximumIntegerDigits
    {
        get => maxIntegerDigits;
        set
        {
            maxIntegerDigits = value;
            DidSetMaxIntegerDigits();
        }
    }

    public float FloatValue
    {
        get
        {
            var workValue = (float)RawIntegerValue / (float)divisorValue;

            if (isNegativeValue)
            {
                SetNegative(ref workValue);
            }

            return workValue;
        }
        set
        {
            var newFloatValue = value;

            isNegativeValue = IsNegative(newFloatValue);

            SetPositive(ref newFloatValue);

            // Example: with 2 fraction digits, 12.345 becomes 1234.5, and the cast truncates it to
            // 1234, which reads back as 12.34.
            RawIntegerValue = (uint)(newFloatValue * (float)divisorValue);
        }
    }

    public string? StringValue
    {
        get { return Formatter.StringFromNumber(FloatValue); }
        set
        {
            uint newIntegerValue = 0;
            bool newIsNegativeValue = false;
            try
            {
                var workValue = value ?? "";

                // Example: "-12.34" keeps "1234", so the raw value becomes 1234 and FloatValue
                // -12.34. Text too large for uint fails to parse and resets the value to 0.
                uint.TryParse(nonDigitsRegex.Replace(workValue, ""), out newIntegerValue);
                newIsNegativeValue = workValue.IndexOf('-') == 0;
            }
            catch (System.Exception)
            {
            }

            RawIntegerValue = newIntegerValue;
            // A zero value is never stored as negative, and a '-' counts only as the first
            // character.
            isNegativeValue = RawIntegerValue > 0 ? newIsNegativeValue : false;
        }
    }

    public NumericValueFormatter(INumberFormatter formatter)
    {
        // Formatter must be set before FractionDigits and MaximumIntegerDigits below, because
        // their setters write to it.
        Formatter = formatter ?? throw new System.ArgumentNullException(nameof(formatter));
        nonDigitsRegex = new Regex(@"[^\d]");
        divisorValue = 1;
        rawIntegerValue = 0;
        isNegativeValue = false;
        FractionDigits = 2;
        MaximumIntegerDigits = 6;
    }

    private void DidSetFractionDigits()
    {
        // The raw integer is kept when the digit count changes, so raw 1234 reads as 12.34 with 2
        // digits and as 1.234 with 3.
        divisorValue = (uint)Math.Pow(10, FractionDigits);
        Formatter.FractionDigits = (int)FractionDigits;
        RawIntegerValue = RawIntegerValue;
    }

    private void DidSetMaxIntegerDigits()
    {
        Formatter.MaximumIntegerDigits = (int)MaximumIntegerDigits;
        RawIntegerValue = RawIntegerValue;
    }

    int GetDigitCount(uint a)
    {
        // Zero counts as 0 digits, so it always passes the length check; 120 counts as 3.
        if (a == 0)
        {
            return 0;
        }

        return 1 + GetDigitCount(a / 10);
    }

    bool IsNegative(float a)
    {
        return a < 0;
    }

    void SetPositive(ref float a)
    {
        a = IsNegative(a) ? a * -1 : a;
    }

    void SetNegative(ref float a)
    {
        a = IsNegative(a) ? a : a * -1;
    }
}
