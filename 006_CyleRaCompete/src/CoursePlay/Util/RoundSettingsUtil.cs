/*
 * Extensions that apply the round's unit setting to distances: imperial converts meters to yards
 * and picks the yards label, while any other unit keeps meters.
 */
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Library;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Util;

namespace CyleRa.Compete.CoursePlay.Util;

public static class RoundSettingsUtil
{
    public static double? GetDistanceValue(this IRoundSettingsService? settingsService, double? distanceMeters)
    {
        return settingsService?.RoundSettings?.Unit == UnitOfMeasure.Imperial
            ? distanceMeters?.MetersToYards()
            : distanceMeters;
    }

    public static UnitOfMeasure? GetDistanceUnit(this IRoundSettingsService? settingsService)
    {
        // When the service or its settings are missing, this reports Imperial, while the other two
        // methods treat missing settings as meters.
        return settingsService?.RoundSettings?.Unit ?? UnitOfMeasure.Imperial;
    }
    
    public static string GetDistanceUnitText(this IRoundSettingsService? settingsService)
    {
        return settingsService?.RoundSettings?.Unit == UnitOfMeasure.Imperial
            ? TextResource.Yards
            : TextResource.Meters;
    }
}
