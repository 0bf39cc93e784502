using Cylera.Social.Model;
using CyleRa.Mobile.Models.Enumerations;
using System;
using System.Collections.Generic;

namespace CyleRa.Social.ViewModels.ProfileScreen.Util
{
    /// <summary>
    /// Utils used for accessing commonly used reference data. Should be combined with Resource class
    /// </summary>
    public static class ResourceUtil
    {
        /// <summary>
        /// Max Canonical Name Length
        /// </summary>
        public static int NameFieldMaxCharCount = 50;

        /// <summary>
        /// Max length of City
        /// </summary>
        public static int CityFieldMaxCharCount = 100;

        /// <summary>
        /// Max length of AboutMe
        /// </summary>
        public static int AboutMeFieldMaxCharCount = 280;

        /// <summary>
        /// Min allow value of Average Score
        /// </summary>
        public static int AverageScoreMinValue = 54;

        /// <summary>
        /// Max allow value of Average Score
        /// </summary>
        public static int AverageScoreMaxValue = 130;
        /// <summary>
        /// This is an assignable delegate field; every caller shares whatever function is assigned
        /// at the time. For example, "postal code" becomes "A valid postal code is required."
        /// </summary>
        public static Func<string, string> InputFieldError = (fieldName) => $"A valid {fieldName} is required.";

        #region Enum Gender

        /// <summary>
        /// The list of Genders that are available.
        /// </summary>
        public static IList<Gender> GendersList = new List<Gender>()
        {
            Gender.Male,
            Gender.Female
        };

        /// <summary>
        /// The map of Gender enumerations mapped to its human-readable string value.
        /// </summary>
        public static IDictionary<Gender, string> GendersMap = new Dictionary<Gender, string>()
        {
            { Gender.Male, Resource.GenderMale },
            { Gender.Female, Resource.GenderFemale }
        };

        /// <summary>
        /// Translates the <see cref="Gender"/> into a human-readable string.
        /// </summary>
        /// <param name="gender">The <see cref="Gender"/> enum.</param>
        /// <returns>A human-readable string value; may be <c>null</c> with no available mapping.</returns>
        public static string GetGenderString(Gender gender)
        {
            // A missing key returns null instead of throwing, so callers must handle null.
            if (!GendersMap.ContainsKey(gender))
            {
                return null;
            }
            return GendersMap[gender];
        }

        #endregion

        #region Gender Handicap Values

        /// <summary>
        /// Reduces the specified value to 1 decimal place.
        /// </summary>
        /// <param name="v">The v.</param>
        /// <returns></returns>
        public static float DecimateHandicapValue(float v)
        {
            // The scale-round-scale steps keep one decimal place. Math.Round uses banker's
            // rounding, so 2.25f gives 22.5, then 22, then 2.2. Because float is inexact, the
            // result can still print with extra digits.
            var multiplied = v * 10;
            var rounded = (float)Math.Round(multiplied);
            var divided = rounded / 10;

            return divided;
        }

        /// <summary>
        /// Gets the handicap range of the specified gender (min, max)
        /// </summary>
        /// <param name="gender">The gender.</param>
        /// <returns></returns>
        public static (float MinHandicap, float MaxHandicap) GetHandicapRange(Gender gender) => gender switch
        {
            Gender.Female => (Resource.HandicapFemaleMin, Resource.HandicapFemaleMax),
            _ => (Resource.HandicapMaleMin, Resource.HandicapMaleMax),
        };

        #endregion

        #region Enum Skill Level

        /// <summary>
        /// The list of skill levels that are available.
        /// </summary>
        public static IList<SkillLevel> SkillLevelList = new List<SkillLevel>()
        {
            SkillLevel.Beginner,
            SkillLevel.Duffer,
            SkillLevel.Intermediate,
            SkillLevel.Advanced,
            SkillLevel.LocalLegend,
            SkillLevel.TournamentChamp

        };

        /// <summary>
        /// The map of Skill Level enumerations mapped to its human-readable string value.
        /// </summary>
        public static IDictionary<SkillLevel, string> SkillLevelMap = new Dictionary<SkillLevel, string>()
        {
            { SkillLevel.Unspecified, Resource.DefaultUnspecified },
            { SkillLevel.Beginner, Resource.SkillLevelBeginner},
            { SkillLevel.Duffer, Resource.SkillLevelDuffer },
            { SkillLevel.Intermediate, Resource.SkillLevelIntermediate },
            { SkillLevel.Advanced, Resource.SkillLevelAdvanced },
            { SkillLevel.LocalLegend, Resource.SkillLevelLocalLegend },
            { SkillLevel.TournamentChamp, Resource.SkillLevelTournamentChamp }
        };

        /// <summary>
        /// Translates the <see cref="SkillLevel"/> into a human-readable string.
        /// </summary>
        /// <param name="skillLevel">The <see cref="SkillLevel"/> enum.</param>
        /// <returns>A human-readable string value; may be <c>null</c> with no available mapping.</returns>
        public static string GetSkillLevelString(SkillLevel skillLevel)
        {
            // This returns null for enum values that are not in the map, for example values cast
            // from integers.
            if (!SkillLevelMap.ContainsKey(skillLevel))
            {
                return null;
            }
            return SkillLevelMap[skillLevel];
        }

        #endregion

        #region Enum Frequency

        /// <summary>
        /// The list of frequencies that are available.
        /// </summary>
        public static IList<GolfFrequency> GolfFrequencyList = new List<GolfFrequency>()
        {
            GolfFrequency.FewTimesPerWeek,
            GolfFrequency.OncePerWeek,
            GolfFrequency.OncePerMonth,
            GolfFrequency.OnceEveryThreeMonths,
            GolfFrequency.OncePerYear
        };

        /// <summary>
        /// The map of Frequency enumerations mapped to its human-readable string value.
        /// </summary>
        public static IDictionary<GolfFrequency, string> GolfFrequencyMap = new Dictionary<GolfFrequency, string>()
        {
            { GolfFrequency.Unspecified, Resource.DefaultUnspecified },
            { GolfFrequency.FewTimesPerWeek, Resource.GolfFrequencyFewTimesPerWeek },
            { GolfFrequency.OncePerWeek, Resource.GolfFrequencyOncePerWeek },
            { GolfFrequency.OncePerMonth, Resource.GolfFrequencyOncePerMonth },
            { GolfFrequency.OnceEveryThreeMonths, Resource.GolfFrequencyOnceEveryThreeMonths },
            { GolfFrequency.OncePerYear, Resource.GolfFrequencyOncePerYear }
        };

        /// <summary>
        /// Translates the <see cref="GolfFrequency"/> into a human-readable string.
        /// </summary>
        /// <param name="golfFrequency">The <see cref="GolfFrequency"/> enum.</param>
        /// <returns>A human-readable string value; may be <c>null</c> with no available mapping.</returns>
        public static string GetGolfFrequencyString(GolfFrequency golfFrequency)
        {
            // This returns null for values that have no mapping.
            if (!GolfFrequencyMap.ContainsKey(golfFrequency))
            {
                return null;
            }
            return GolfFrequencyMap[golfFrequency];
        }

        #endregion

        #region Enum Play Option

        /// <summary>
        /// The list of play options that are available.
        /// </summary>
        public static IList<PlayStyle.Option> PlayStyleList = new List<PlayStyle.Option>()
        {
            PlayStyle.Option.Competitive,
            PlayStyle.Option.Friendly,
            PlayStyle.Option.Wager,
            PlayStyle.Option.Drinks,
            PlayStyle.Option.TeamPlay,
            PlayStyle.Option.Couples,
            PlayStyle.Option.Mulligans
        };

        /// <summary>
        /// The map of PlayStyle option enumerations mapped to its human-readable string value.
        /// </summary>
        public static IDictionary<PlayStyle.Option, string> PlayStyleMap = new Dictionary<PlayStyle.Option, string>()
        {
            { PlayStyle.Option.Unspecified, Resource.PlayStyleUnspecified },
            { PlayStyle.Option.Competitive, Resource.PlayStyleCompetitive },
            { PlayStyle.Option.Friendly, Resource.PlayStyleFriendly },
            { PlayStyle.Option.Wager, Resource.PlayStyleWager },
            { PlayStyle.Option.Drinks, Resource.PlayStyleDrinks },
            { PlayStyle.Option.TeamPlay, Resource.PlayStyleTeamPlay },
            { PlayStyle.Option.Couples, Resource.PlayStyleCouples },
            { PlayStyle.Option.Mulligans, Resource.PlayStyleMulligans }
        };

        /// <summary>
        /// Translates the <see cref="PlayStyle.Option"/> into a human-readable string.
        /// </summary>
        /// <param name="playStyle">The <see cref="PlayStyle.Option"/> enum.</param>
        /// <returns>A human-readable string value; may be <c>null</c> with no available mapping.</returns>
        public static string GetPlayStyleString(PlayStyle.Option playStyle)
        {
            // This returns null for values that have no mapping.
            if (!PlayStyleMap.ContainsKey(playStyle))
            {
                return null;
            }
            return PlayStyleMap[playStyle];
        }

        #endregion

        #region First Countries

        /// <summary>
        /// The first countries in our country list of pickers. This order preference determines the first countries
        /// that appear in region, state, and country pickers. Also, this serves as the prioritized list of countries
        /// that all use the region picker over the region text input.
        /// </summary>
        public static string[] FirstCountries = new string[]
        {
            "US", "ENG", "IE", "NIR", "SCT", "WLS"
        };

        /// <summary>
        /// The set of countries that when selected will use the state or province picker instead of the regular
        /// state or province input text field.
        /// </summary>
        public static ISet<string> StateProvinceEnabledForCountries = new HashSet<string>(FirstCountries);

        #endregion

        #region Country - Postal Codes

        /// <summary>
        /// The set of country codes that have no associated postal code.
        /// </summary>
        public static ISet<string> PostalCodeDisabledForCountries = new HashSet<string>(new string[]
        {
            "AO",
            "AG",
            "AW",
            "BS",
            "BZ",
            "BJ",
            "BW",
            "BF",
            "BI",
            "CM",
            "CF",
            "KM",
            "CG",
            "CD",
            "CK",
            "CI",
            "DJ",
            "DM",
            "GQ",
            "ER",
            "FJ",
            "TF",
            "GM",
            "GH",
            "GD",
            "GN",
            "GY",
            "HK",
            "IE",
            "JM",
            "KE",
            "KI",
            "MO",
            "MW",
            "ML",
            "MR",
            "MU",
            "MS",
            "NR",
            "AN",
            "NU",
            "KP",
            "PA",
            "QA",
            "RW",
            "KN",
            "LC",
            "ST",
            "SA",
            "SC",
            "SL",
            "SB",
            "SO",
            "ZA",
            "SR",
            "SY",
            "TZ",
            "TL",
            "TK",
            "TO",
            "TT",
            "TV",
            "UG",
            "AE",
            "VU",
            "YE",
            "ZW"
        });

        #endregion
    }
}
