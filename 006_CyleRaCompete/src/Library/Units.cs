/*
 * Extension methods on double that convert between frequency and period, lengths, angles and
 * pressure units by fixed factors. Angle conversions delegate to the MAUI UnitConverters helpers.
 */
using Microsoft.Maui.Media;

namespace CyleRa.Compete.Library;

public static class Units
{
    public static double FrequencyToTimePeriod(this double frequency)
    {
        // double.Epsilon is the smallest positive double, so this catches only zero and negative
        // zero, which map to double.MaxValue instead of infinity.
        if (System.Math.Abs(frequency) < double.Epsilon)
        {
            return double.MaxValue;
        }
        
        return 1.0 / frequency;
    }

    public static double TimePeriodToFrequency(this double timePeriod)
    {
        if (System.Math.Abs(timePeriod) < double.Epsilon)
        {
            // Same zero rule as FrequencyToTimePeriod: a period of 0 gives double.MaxValue, and
            // 0.5 s gives 2.
            return double.MaxValue;
        }

        return 1.0 / timePeriod;
    }

    public static double FeetToMeters(this double feet)
    {
        // Example: 10 feet gives 3.048037064 meters.
        return feet * 0.3048037064d;
    }

    public static double YardsToMeters(this double yards)
    {
        return yards * 0.91d;
    }

    public static double MetersToFeet(this double meters)
    {
        return meters * 3.2808d;
    }

    public static double MetersToYards(this double meters)
    {
        return meters * 1.09d;
    }

    public static double MetersToMiles(this double meters)
    {
        return meters * 0.00062d;
    }

    public static double KilometersToMeters(this double kilometers)
    {
        return kilometers * 1000d;
    }

    public static double MilesToKilometers(this double miles)
    {
        // Example: 26.2 miles gives about 42.165 kilometers.
        return miles * 1.609344d;
    }

    public static double DegreesToRadians(this double degrees)
    {
        return UnitConverters.DegreesToRadians(degrees);
    }

    public static double RadiansToDegrees(this double radians)
    {
        return UnitConverters.RadiansToDegrees(radians);
    }

    public static double HectopascalToMillibar(this double hectopascal)
    {
        return hectopascal * 1.0d;
    }

    public static double HectopascalToInchesMercury(this double hectopascal)
    {
        // Example: 1013.25 hPa gives about 29.92 inHg.
        return hectopascal * 0.02952998307d;
    }

    public static double HectopascalToKilopascal(this double hectopascal)
    {
        return hectopascal * 0.1d;
    }

    public static double KilopascalToMillibar(this double kilopascal)
    {
        return kilopascal * 10.0d;
    }
}
