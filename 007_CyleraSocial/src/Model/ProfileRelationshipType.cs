namespace Cylera.Social.Model
{
	/// <summary>
	/// How the signed-in user stands to a profile.
	/// </summary>
	public enum ProfileRelationshipType
	{
		None = 0,
		Friend = 1,
		/// <summary>The user sent a friend request that the other profile has not answered.</summary>
		PendingInviteeConfirmation = 2,
		/// <summary>The other profile sent the user a friend request.</summary>
		PendingIncoming = 3
	}
}
