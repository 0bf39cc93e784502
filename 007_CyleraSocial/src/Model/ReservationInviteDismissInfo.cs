/*
 * Payload carrying a single dismissed flag for a reservation invite.
 */
namespace Cylera.Social.Model
{
	using System.Runtime.Serialization;

	[DataContract]
	public class ReservationInviteDismissInfo
	{
		[DataMember]
		public bool DismissedStatus { get; set; }
	}
}
