using Cylera.Social.Model;
using CyleRa.Social.ViewModels.Utils;
using System.Collections.Generic;

namespace CyleRa.Social.ViewModels.ProfileScreen.Util
{
    /// <summary>
    /// Util used to help access commonly used social profile model fields.
    /// </summary>
    public static class SocialProfileUtil
    {
        #region Getters

        /// <summary>
        /// Determines whether the given <paramref name="profileDetails"/> is private.
        /// </summary>
        /// <param name="profileDetails">The social profile.</param>
        /// <returns><c>true</c> if private; otherwise - <c>false</c>.</returns>
        public static bool IsPrivate(ProfileDetails profileDetails) => profileDetails?.IsPrivate == true;

        /// <summary>
        /// Determines whether the given <paramref name="profileDetails"/> is accepting friend requests.
        /// </summary>
        /// <param name="profileDetails">The social profile.</param>
        /// <returns><c>true</c> if accepting friend requests; otherwise - <c>false</c>.</returns>
        public static bool AcceptsFriendRequests(ProfileDetails profileDetails) => profileDetails?.FriendRequestsAccepted == true;

        /// <summary>
        /// Retrieves the relationship type that defines this profile with the current profile context.
        /// </summary>
        /// <param name="profileDetails">The social profile.</param>
        /// <returns>A relationship type; otherwise - <see cref="ProfileRelationshipType.None"/> if not found.</returns>
        public static ProfileRelationshipType GetRelationship(ProfileDetails profileDetails) => profileDetails?.Relationship?.Type ?? default;

        #endregion

        #region Getters - Custom

        /// <summary>
        /// Retrieves the <see cref="SocialProfile.AverageScore"/> field as a string value. If no average score is available,
        /// it will return <see cref="Resource.DefaultValue"/> instead if <paramref name="useDefaultIfNull"/> is <c>true</c>.
        /// </summary>
        /// <param name="socialProfile">The social profile.</param>
        /// <param name="useDefaultIfNull">if set to <c>true</c> will provide a default value.</param>
        /// <returns>An average score; otherwise - a default value.</returns>
        public static string GetAverageScore(SocialProfile socialProfile, bool useDefaultIfNull = true)
        {
            // A null profile or a missing score produces the default text, or null when
            // useDefaultIfNull is false.
            var value = socialProfile?.AverageScore;
            return value.HasValue ? value.Value.ToString() : (useDefaultIfNull ? Resource.DefaultValue : null);
        }

        /// <summary>
        /// Retrieves the <see cref="SocialProfile.SkillLevel"/> field as a string value. If no skill level is available,
        /// it will return <see cref="Resource.DefaultUnspecified"/> instead if <paramref name="useDefaultIfNull"/> is <c>true</c>.
        /// </summary>
        /// <param name="socialProfile">The social profile.</param>
        /// <param name="useDefaultIfNull">if set to <c>true</c> will provide a default value.</param>
        /// <returns>A skill level string value; otherwise - a default value.</returns>
        public static string GetSkillLevel(SocialProfile socialProfile, bool useDefaultIfNull = true)
        {
            // A value that has no mapping still returns null even when useDefaultIfNull is true.
            if (socialProfile?.SkillLevel.HasValue == true)
            {
                SkillLevel skillLevel = socialProfile.SkillLevel.Value;
                return ResourceUtil.GetSkillLevelString(skillLevel);
            }
            else
            {
                return useDefaultIfNull ? Resource.DefaultUnspecified : null;
            }
        }

        /// <summary>
        /// Retrieves the <see cref="SocialProfile.GolfFrequency"/> field as a string value. If no frequency is available,
        /// it will return <see cref="Resource.DefaultUnspecified"/> instead if <paramref name="useDefaultIfNull"/> is <c>true</c>.
        /// </summary>
        /// <param name="socialProfile">The social profile.</param>
        /// <param name="useDefaultIfNull">if set to <c>true</c> will provide a default value.</param>
        /// <returns>A golf frequency string value; otherwise - a default value.</returns>
        public static string GetGolfFrequency(SocialProfile socialProfile, bool useDefaultIfNull = true)
        {
            // Same as the skill level: an unmapped value returns null whatever useDefaultIfNull
            // says.
            if (socialProfile?.GolfFrequency.HasValue == true)
            {
                GolfFrequency golfFrequency = socialProfile.GolfFrequency.Value;
                return ResourceUtil.GetGolfFrequencyString(golfFrequency);
            }
            else
            {
                return useDefaultIfNull ? Resource.DefaultUnspecified : null;
            }
        }

        /// <summary>
        /// Retrieves the <see cref="SocialProfile.PlayStyle"/> field as a string value. If no play style is available,
        /// it will return <see cref="Resource.DefaultUnspecified"/> instead if <paramref name="useDefaultIfNull"/> is <c>true</c>.
        /// </summary>
        /// <param name="socialProfile">The social profile.</param>
        /// <param name="useDefaultIfNull">if set to <c>true</c> will provide a default value.</param>
        /// <returns>A play style string value; otherwise - a default value.</returns>
        public static string GetPlayStyle(SocialProfile socialProfile, bool useDefaultIfNull = true)
        {
            // PlayStyle holds a set of flags, so more than one option can be set at once.
            if (socialProfile?.PlayStyle.HasValue == true)
            {
                var playStyle = socialProfile.PlayStyle.Value;
                IList<string> playStyles = new List<string>();

                // Unspecified is checked first because it is never in PlayStyleList, so the loop
                // below would otherwise produce an empty string.
                if (playStyle.Value == PlayStyle.Option.Unspecified)
                {
                    playStyles.Add(ResourceUtil.GetPlayStyleString(PlayStyle.Option.Unspecified));
                }
                else
                {
                    // Options appear in PlayStyleList order, not in the order they were set. For
                    // example, Wager plus Friendly gives "Friendly, Wager".
                    foreach (var option in ResourceUtil.PlayStyleList)
                    {
                        if (playStyle.HasOption(option))
                        {
                            playStyles.Add(ResourceUtil.GetPlayStyleString(option));
                        }
                    }
                }

                // If no listed option matches, the result is an empty string rather than the
                // default text.
                return string.Join(", ", playStyles);
            }
            else
            {
                return useDefaultIfNull ? Resource.DefaultUnspecified : null;
            }
        }

        /// <summary>
        /// Retrieves the name properly using name and appropriate validations.
        /// </summary>
        /// <param name="socialProfile">The social profile.</param>
        /// <returns>A profile name.</returns>
        public static string GetName(ProfileDetails socialProfile)
        {
            // An explicit Name wins; first and last names are used only when Name is null or
            // empty.
            string name = socialProfile?.Name;
            if (string.IsNullOrEmpty(name))
            {
                string firstName = socialProfile?.FirstName ?? string.Empty;
                string lastName = socialProfile?.LastName ?? string.Empty;

                // Trim drops the joining space when one part is missing. For example, "" and
                // "Smith" give "Smith", and both empty give "".
                name = (firstName + " " + lastName).Trim();
            }

            if (string.IsNullOrEmpty(name))
            {
                // The fallback means this method never returns an empty name.
                name = Resource.DefaultName;
            }

            // Capitalising happens after the fallback, so "User" passes through the same
            // formatting.
            return FormattedTextHelper.UppercaseFirst(name);
        }

        /// <summary>
        /// Retrieves the location properly.
        /// </summary>
        /// <param name="location">The location.</param>
        /// <returns>A complete location.</returns>
        public static string GetLocation(Location location)
        {
            return FormattedTextHelper.FormatLocation(location);
        }

        /// <summary>
        /// Retrieves the <see cref="ProfileDetails.FriendCount"/> field as a string value. If no friend count available,
        /// it will return <see cref="Resource.DefaultValue"/>.
        /// </summary>
        /// <param name="profileDetails">The social profile.</param>
        /// <returns>A friend count. If no count is available, returns a default value.</returns>
        public static string GetFriendCount(ProfileDetails profileDetails)
        {
            // Zero, a negative count and a null profile all show the default dash, never "0".
            int count = profileDetails?.FriendCount ?? 0;
            if (count > 0)
            {
                return count.ToString();
            }
            else
            {
                return Resource.DefaultValue;
            }
        }

        /// <summary>
        /// Retrieves the <see cref="ProfileDetails.BookingMetrics"/> field as a string value. If no booking count is available,
        /// it will return <see cref="Resource.DefaultValue"/>.
        /// </summary>
        /// <param name="profileDetails">The social profile.</param>
        /// <returns>A rounds booked count. If no count is available, returns a default value.</returns>
        public static string GetRoundsBooked(ProfileDetails profileDetails)
        {
            // A null at any step of the chain counts as zero and shows the default dash.
            int count = profileDetails?.BookingMetrics?.Data?.TotalReservationsBooked ?? 0;
            if (count > 0)
            {
                return count.ToString();
            }
            else
            {
                return Resource.DefaultValue;
            }
        }

        /// <summary>
        /// Determines whether the given <paramref name="socialProfile"/> has an incomplete profile based
        /// on any missing editable fields. This determines at least 50% or more must exist.
        /// </summary>
        /// <param name="socialProfile">The social profile.</param>
        /// <returns><c>true</c> if incomplete; otherwise - <c>false</c>.</returns>
        public static bool IsProfileIncomplete(SocialProfile socialProfile)
        {
            // found counts the fields that are missing.
            int found = 0;
            // GetName always falls back to "User", so this check never counts.
            if (string.IsNullOrEmpty(GetName(socialProfile))) found++;
            // This count depends on what FormatLocation returns for a null or empty location.
            if (string.IsNullOrEmpty(GetLocation(socialProfile?.Location))) found++;
            if (string.IsNullOrEmpty(socialProfile?.Biography)) found++;
            if (socialProfile?.AverageScore.HasValue != true) found++;
            if (socialProfile?.SkillLevel.HasValue != true) found++;
            if (socialProfile?.GolfFrequency.HasValue != true) found++;
            if (socialProfile?.PlayStyle.HasValue != true) found++;

            // Missing half or more of seven means 4 or more missing fields, since 3/7 is about
            // 0.43 and 4/7 is about 0.57. Because the name check never counts, in practice this
            // means 4 of the remaining 6 fields.
            return (found / 7.0f) >= 0.5f;
        }

        #endregion

        #region Deprecated - Members

        /// <summary>
        /// Determines whether the given <paramref name="socialProfile"/> is private.
        /// </summary>
        /// <param name="socialProfile">The social profile.</param>
        /// <returns><c>true</c> if private; otherwise - <c>false</c>.</returns>
        [System.Obsolete("Use `bool IsPrivate(ProfileDetails profileDetails)` instead.")]
        public static bool IsPrivate(SocialProfile socialProfile) => IsPrivate((ProfileDetails)socialProfile);

        /// <summary>
        /// Determines whether the given <paramref name="socialProfile"/> is accepting friend requests.
        /// </summary>
        /// <param name="socialProfile">The social profile.</param>
        /// <returns><c>true</c> if accepting friend requests; otherwise - <c>false</c>.</returns>
        [System.Obsolete("Use `bool AcceptsFriendRequests(ProfileDetails profileDetails)` instead.")]
        public static bool AcceptsFriendRequests(SocialProfile socialProfile) => AcceptsFriendRequests((ProfileDetails)socialProfile);

        /// <summary>
        /// Retrieves the relationship type that defines this profile with the current profile context.
        /// </summary>
        /// <param name="socialProfile">The social profile.</param>
        /// <returns>A relationship type; otherwise - <see cref="ProfileRelationshipType.None"/> if not found.</returns>
        [System.Obsolete("Use `ProfileRelationshipType GetRelationship(ProfileDetails profileDetails)` instead.")]
        public static ProfileRelationshipType GetRelationship(SocialProfile socialProfile) => GetRelationship((ProfileDetails)socialProfile);

        /// <summary>
        /// Retrieves the name properly using name and appropriate validations.
        /// </summary>
        /// <param name="socialProfile">The social profile.</param>
        /// <returns>A profile name.</returns>
        [System.Obsolete("Use `string GetName(ProfileDetails profileDetails)` instead.")]
        public static string GetName(SocialProfile socialProfile) => GetName((ProfileDetails)socialProfile);

        /// <summary>
        /// Retrieves the <see cref="ProfileDetails.FriendCount"/> field as a string value. If no friend count available,
        /// it will return <see cref="Resource.DefaultValue"/>.
        /// </summary>
        /// <param name="socialProfile">The social profile.</param>
        /// <returns>A friend count. If no count is available, returns a default value.</returns>
        [System.Obsolete("Use `string GetFriendCount(ProfileDetails profileDetails)` instead.")]
        public static string GetFriendCount(SocialProfile socialProfile) => GetFriendCount((ProfileDetails)socialProfile);

        /// <summary>
        /// Retrieves the <see cref="ProfileDetails.BookingMetrics"/> field as a string value. If no booking count is available,
        /// it will return <see cref="Resource.DefaultValue"/>.
        /// </summary>
        /// <param name="socialProfile">The social profile.</param>
        /// <returns>A rounds booked count. If no count is available, returns a default value.</returns>
        [System.Obsolete("Use `string GetRoundsBooked(ProfileDetails profileDetails)` instead.")]
        public static string GetRoundsBooked(SocialProfile socialProfile) => GetRoundsBooked((ProfileDetails)socialProfile);

        #endregion
    }
}
