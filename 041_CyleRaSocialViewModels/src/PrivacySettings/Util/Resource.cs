/*
 * Holds the English display strings for privacy settings and their options, and maps the setting
 * and option enums onto them. Resource keeps the text in public static fields. ResourceUtil builds
 * two dictionaries from those fields and offers lookups that return null for an enum value with no
 * entry. The view model uses these lookups to label each fetched setting and each of its options.
 */
using System.Collections.Generic;
using Cylera.Social.Model;

namespace CyleRa.Social.ViewModels.PrivacySettings.Util
{
    public static class Resource
    {
        /// <summary>
        /// These fields are mutable statics. ResourceUtil copies each value into its maps once,
        /// when its static fields initialize, so reassigning a field afterwards does not change the
        /// labels it returns.
        /// </summary>
        public static string? PrivacySettingFriendsListVisibility = "Friends List Visibility";
        public static string? PrivacySettingScorecardVisibility = "View My Scorecards";
        public static string? PrivacySettingReceiveInvitesToPlay = "Receive tee time reservation invites";
        public static string? PrivacySettingReceiveInvitesToBook = "Receive Invites To Book";
        public static string? PrivacySettingReservationVisibilty = "View My Reservations";
        public static string? PrivacySettingAllowFriendRequests = "Receive Friend Requests";
        public static string? PrivacySettingProfileSearchability = "Find Me in Search";
        public static string? PrivacySettingProfileVisibility = "View My Profile";
        public static string? PrivacySettingFavoriteCourseVisibility = "Favorite Course Visibility";
        public static string? PrivacySettingBookingMetricsVisiblity = "Booking Metrics Visibility";
        public static string? PrivacySettingCoursesPlayedVisiblity = "Courses Played Visibility";
        public static string? PrivacySettingGroupScoringInvitesFromNonFriends = "Receive Scoring Invites in Compete";



        /// <summary>
        /// The Friends and FriendsOnly option fields hold the same text, so both options display
        /// alike.
        /// </summary>
        public static string? PrivacySettingsOn = "Yes";
        public static string? PrivacySettingOff = "No";
        public static string? PrivacySettingsOptionsPrivate = "Private";
        public static string? PrivacySettingsOptionsPublic = "Public";
        public static string? PrivacySettingsOptionsFriends = "Friends";
        public static string? PrivacySettingsOptionsFriendsOnly = "Friends";
        public static string? PrivacySettingsOptionsEveryone = "Everyone";
        public static string? PrivacySettingsOptionsDisabled = "None";
    }


    public static class ResourceUtil
    {
        /// <summary>
        /// The ! operator only silences nullable warnings on the string? fields and adds no runtime
        /// check. Each of the twelve setting values appears once; a duplicate key in this
        /// collection initializer would throw when the type initializes.
        /// </summary>
        public static IDictionary<PrivacySettingsEnum, string> PrivacySettingMap =
            new Dictionary<PrivacySettingsEnum, string>
            {
            { PrivacySettingsEnum.FriendsListVisibility, Resource.PrivacySettingFriendsListVisibility! },
            { PrivacySettingsEnum.ScorecardVisibility, Resource.PrivacySettingScorecardVisibility! },
            { PrivacySettingsEnum.ReceiveInvitesToPlay, Resource.PrivacySettingReceiveInvitesToPlay! },
            { PrivacySettingsEnum.ReceiveInvitesToBook, Resource.PrivacySettingReceiveInvitesToBook! },
            { PrivacySettingsEnum.ReservationVisibility, Resource.PrivacySettingReservationVisibilty! },
            { PrivacySettingsEnum.AllowFriendRequests, Resource.PrivacySettingAllowFriendRequests! },
            { PrivacySettingsEnum.SearchVisibility, Resource.PrivacySettingProfileSearchability! },
            { PrivacySettingsEnum.ProfileVisibility, Resource.PrivacySettingProfileVisibility! },
            { PrivacySettingsEnum.FavoriteCourseVisibility, Resource.PrivacySettingFavoriteCourseVisibility! },
            { PrivacySettingsEnum.BookingMetricsVisibility, Resource.PrivacySettingBookingMetricsVisiblity! },
            { PrivacySettingsEnum.CoursesPlayedVisibility, Resource.PrivacySettingCoursesPlayedVisiblity! },
            { PrivacySettingsEnum.GroupScoringInvitesFromNonFriends, Resource.PrivacySettingGroupScoringInvitesFromNonFriends! },
            };

        /// <summary>
        /// Eight options are mapped; On and Off display as Yes and No.
        /// </summary>
        public static IDictionary<PrivacySettingsOptionsEnum, string> PrivacyOptionsMap =
            new Dictionary<PrivacySettingsOptionsEnum, string>
            {
            { PrivacySettingsOptionsEnum.On, Resource.PrivacySettingsOn! },
            { PrivacySettingsOptionsEnum.Off, Resource.PrivacySettingOff! },
            { PrivacySettingsOptionsEnum.Public, Resource.PrivacySettingsOptionsPublic! },
            { PrivacySettingsOptionsEnum.Private, Resource.PrivacySettingsOptionsPrivate! },
            { PrivacySettingsOptionsEnum.Friends, Resource.PrivacySettingsOptionsFriends! },
            { PrivacySettingsOptionsEnum.None, Resource.PrivacySettingsOptionsDisabled! },
            { PrivacySettingsOptionsEnum.Everyone, Resource.PrivacySettingsOptionsEveryone! },
            { PrivacySettingsOptionsEnum.FriendsOnly, Resource.PrivacySettingsOptionsFriendsOnly! }
            };


        /// <summary>
        /// Returns null rather than throwing for an unmapped setting, for example an integer cast
        /// to the enum that matches none of the twelve keys; the caller then gets a null
        /// Description.
        /// </summary>
        public static string? GetPrivacySettingString(PrivacySettingsEnum privacySetting)
        {
            if (PrivacySettingMap.ContainsKey(privacySetting)){
                return PrivacySettingMap[privacySetting];
            }
            return null;
        }

        /// <summary>
        /// Same contract as GetPrivacySettingString: a lookup miss yields null, not an exception,
        /// and the option's DataValue is then null.
        /// </summary>
        public static string? GetPrivacySettingOptionString(PrivacySettingsOptionsEnum privacySettingOption)
        {
            if (PrivacyOptionsMap.ContainsKey(privacySettingOption))
            {
                return PrivacyOptionsMap[privacySettingOption];
            }
            return null;
        }
    }

}
