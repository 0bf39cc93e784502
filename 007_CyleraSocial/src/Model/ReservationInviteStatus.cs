namespace Cylera.Social.Model
{
	/// <summary>
	/// Sent to the server as the integer value (see SocialReservationApiProvider.ToStringList).
	/// </summary>
	public enum ReservationInviteStatus
	{
		Pending = 1,
		Accepted = 2,
		Rejected = 3,
		StayAndPlay = 4
	}
}
