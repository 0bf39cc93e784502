/*
 * Lists the states of a friend request, numbered from one, so the default value zero matches no
 * state.
 */
namespace Cylera.Social.Model
{
	public enum FriendRequestStatus
	{
		Pending = 1,
		Accepted = 2,
		Rejected = 3,
		Cancelled = 4
	}
}
