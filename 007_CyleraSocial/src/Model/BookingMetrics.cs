using System.Runtime.Serialization;

namespace Cylera.Social.Model
{
	/// <summary>
	/// Server-computed booking counts for a profile; the setters only carry what the server sent.
	/// </summary>
	[DataContract]
	public class BookingMetrics
	{
		/// <summary>
		/// Rounds attributed to reservations booked by the profile whether or not they 
		/// joined the reservation after booking.
		/// </summary>
		[DataMember]
		[System.Obsolete("Use `TotalRoundsBooked` instead")]
		public int RoundsBooked { get; set; }

		/// <summary>
		/// Rounds attributed to group reservations booked by the profile whether or not they 
		/// joined the reservation after booking.
		/// </summary>
		[DataMember]
		public int ChildReservationRoundsBooked { get; set; }

		/// <summary>
		/// Number of group reservations booked by the profile whether or not they 
		/// joined the reservation after booking. A group reservations is any reservation with
		/// a player count > 1.
		/// </summary>
		[DataMember]
		public int ChildReservationsBooked { get; set; }

		/// <summary>
		/// Number of invited reservations played by the customer.  Must be connected to the booking via Social.
		/// </summary>
		[DataMember]
		public int InvitedReservationsPlayed { get; set; }

		/// <summary>
		/// Rounds attributed to invited reservations played by the customer.  Must be connected to the booking via Social.
		/// </summary>
		[DataMember]
		public int InvitedRoundsPlayed { get; set; }

		/// <summary>
		/// Total number of reservations booked; includes child reservations.
		/// </summary>
		[DataMember]
		public int TotalReservationsBooked { get; set; }

		/// <summary>
		/// Total rounds attributed to bookings; includes child reservations.  This number may be larger than the 
		/// real number of rounds played because of the included invited reservations.
		/// </summary>
		[DataMember]
		public int TotalRoundsBooked { get; set; }
	}
}
