namespace Cylera.Social.Model
{
	/// <summary>
	/// What FriendRequestCreate.InviteeInfo holds.
	/// </summary>
	public enum FriendRequestCreateTypeEnum
	{
		Email = 1,
		PhoneNumber = 2,
		ProfileId = 3
	}
}
