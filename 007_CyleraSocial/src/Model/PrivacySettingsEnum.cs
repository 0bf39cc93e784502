/*
 * Names the numeric privacy setting ids so code can compare a setting by name.
 */
namespace Cylera.Social.Model
{
	/// <summary>
	/// Privacy setting ids as the server numbers them (PrivacySetting.SettingId).
	/// </summary>
	public enum PrivacySettingsEnum
	{
		FriendsListVisibility = 1,
		ScorecardVisibility = 2,
		ReceiveInvitesToPlay = 3,
		ReceiveInvitesToBook = 4,
		ReservationVisibility = 5,
		AllowFriendRequests = 6,
		SearchVisibility = 7,
		ProfileVisibility = 8,
		FavoriteCourseVisibility = 9,
		BookingMetricsVisibility = 10,
		CoursesPlayedVisibility = 11,
		/// <summary>
		/// The values skip 12, so members cannot be used as a dense index.
		/// </summary>
		GroupScoringInvitesFromNonFriends = 13,
		FindMeSetting = 14,
		FriendRequestsSetting = 15,
		GolfActivitiesPerson = 16,
		ViewMyFriends = 17,
		Shareable = 18
	}
}
