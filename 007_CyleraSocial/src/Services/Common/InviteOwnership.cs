namespace Cylera.Social.Model.Services.Common
{
	/// <summary>
	/// The signed-in user's part in a reservation with invites.
	/// </summary>
	public enum InviteOwnership
	{
		Unknown = 0,
		Owner = 1,
		Invitee = 2
	}
}
