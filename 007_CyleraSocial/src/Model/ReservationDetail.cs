namespace Cylera.Social.Model
{
    using System;
    using System.Runtime.Serialization;
    using System.Text.Json.Serialization;
    using CyleRa.Mobile.Models.DataContracts.Converters;

    /// <summary>
    /// Reservation summary attached to an invite.
    /// </summary>
    [DataContract]
	public class ReservationDetail
	{
		[DataMember( Name = "Facility" )]
		[JsonPropertyName( "Facility" )]
		public FacilityDetail FacilityDetail { get; set; }

		[DataMember( Name = "Players" )]
		public int Players { get; set; }

		[DataMember( Name = "ReservationID" )]
		public int ReservationID { get; set; }

		[DataMember( Name = "Status" )]
		public ReservationStatus? Status { get; set; }

		/// <summary>
		/// Time is read and written as ISO 8601 text by System.Text.Json.
		/// </summary>
		[DataMember( Name = "Time" )]
		[JsonConverter( typeof( DateTimeISO8601Converter ) )]
		public DateTime Time { get; set; }

		/// <summary>
		/// Indicator of booking where 1 reservation results in multple tee times to satisfy total number of players needed to 
		/// play the reservation.
		/// </summary>
		[DataMember( Name = "IsGroupReservation" )]
		public bool IsGroupReservation { get; set; }
	}
}
