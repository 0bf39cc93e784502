using System.Globalization;
using System.Text.RegularExpressions;
using CyleRa.ActivityFeed.Models;

namespace CyleRa.Mobile.Social.ViewModels.ActivityFeed.Util;

public static class ResourceUtil
{
    public static string GetFacilityPhotoUrl(string facilityId)
    {
        return string.Format(
            Resource.FacilityPhotoUrlFormat,
            Resource.FacilityPhotoSize,
            facilityId
        );
    }

    /// <summary>
    /// Either part may be null or empty; the trim removes the lone space, e.g. (null, "SMITH")
    /// gives "Smith".
    /// </summary>
    public static string GetName(string firstName, string lastName)
    {
        return ($"{firstName} {lastName}".Trim()).ToTitleCase();
    }

    /// <summary>
    /// Throws on null input because the first regex needs a string; callers pass a name built by
    /// GetName or a null-checked facility name.
    /// </summary>
    public static string GetNameInitials(this string text)
    {
        // Remove all non-alphanumeric characters / punctuation.
        var clean = Regex.Replace(text, @"[\p{P}\p{S}\p{C}\p{N}]+", "");
        // Condense spaces.
        clean = Regex.Replace(clean, @"\p{Z}+", " ");
        // Remove trailing generational qualifiers: Jr., Sr., I, II, III, IV, etc.
        clean = Regex.Replace(
            clean.Trim(),
            @"\s+(?:[JS]R|I{1,3}|I[VX]|VI{0,3})$",
            "",
            RegexOptions.IgnoreCase
        );
        // Get first initial of first name, and if available, also get first initial of last name.
        // If only one name was supplied, use first two characters of that name.
        clean = Regex.Replace(
                clean,
                @"^(\p{L})[^\s]*(?:\s+(?:\p{L}+\s+(?=\p{L}))?(?:(\p{L})\p{L}*)?)?$",
                "$1$2"
            )
            .Trim();
        // Caps the result at two characters when the pattern did not collapse the name.
        if (clean.Length > 2)
            clean = clean.Substring(0, 2);

        return clean.ToUpperInvariant();
    }

    /// <summary>
    /// Names ending in s take only an apostrophe, e.g. "James" gives "James'", "Anne" gives
    /// "Anne's".
    /// </summary>
    public static string ToPossessive(this string text)
    {
        // If the string ends in 's', append an apostrophe.
        if (text.EndsWith("s", System.StringComparison.InvariantCultureIgnoreCase))
            return text += "'";

        // Otherwise, append "'s".
        return text += "'s";
    }

    /// <summary>
    /// Lowercases first because ToTitleCase leaves all-caps words as they are.
    /// </summary>
    public static string ToTitleCase(this string s)
    {
        return CultureInfo.InvariantCulture.TextInfo.ToTitleCase(s.ToLower());
    }
}
