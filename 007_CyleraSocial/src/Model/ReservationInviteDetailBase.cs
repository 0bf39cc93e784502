/*
 * Fields shared by reservation invites: IDs of the invite, inviter and reservation plus their full
 * details; ReservationDetail travels as "Reservation".
 */
namespace Cylera.Social.Model
{
	using System.Runtime.Serialization;
	using System.Text.Json.Serialization;

	[DataContract]
	public class ReservationInviteDetailBase
	{
		[DataMember]
		public int InviteId { get; set; }

		[DataMember]
		public ProfileDetails InviterProfile { get; set; }

		[DataMember]
		public int InviterProfileId { get; set; }

		[DataMember]
		public int ReservationId { get; set; }

		[DataMember( Name = "Reservation" )]
		[JsonPropertyName( "Reservation" )]
		public ReservationDetail ReservationDetail { get; set; }
	}
}
