/*
 * Extends the base invite with the invitee, status and sent date. The date is kept twice:
 * InvitationSentDateProp holds the serialized string, and DataContract callbacks convert between
 * it and the InvitationSentDate DateTime using the WCF JSON date helpers.
 */
namespace Cylera.Social.Model
{
	using System;
	using System.Runtime.Serialization;
	using System.Text.Json.Serialization;
	using Cylera.Mobile.Services.Json;

	[DataContract]
	public class ReservationInviteDetail : ReservationInviteDetailBase
	{
		[DataMember( Name = "InvitationSentDate" )]
		[JsonPropertyName( "InvitationSentDate" )]
		public string InvitationSentDateProp { get; set; }

		[IgnoreDataMember]
		[JsonIgnore]
		public DateTime InvitationSentDate { get; set; }

		[DataMember]
		public string InviteeEmailAddress { get; set; }

		[DataMember]
		public ProfileDetails InviteeProfile { get; set; }

		[DataMember( Name = "ReservationInviteStatus" )]
		[JsonPropertyName( "ReservationInviteStatus" )]
		public ReservationInviteStatus Status { get; set; }

		[DataMember]
		public int InviteDetailId { get; set; }

		/// <summary>
		/// Only DataContract serialization runs these callbacks; System.Text.Json does not, so
		/// under it the DateTime stays default.
		/// </summary>
		[OnSerializing]
		internal void OnSerializingMethod( StreamingContext context )
		{
			// A default DateTime leaves the string unchanged, so an unset date is never converted.
			if( InvitationSentDate != default )
				InvitationSentDateProp = InvitationSentDate.ToWCFJsonDate();
		}

		[OnDeserialized]
		internal void OnDeserializedMethod( StreamingContext context )
		{
			// Empty text leaves InvitationSentDate at its default value.
			if( !string.IsNullOrEmpty( InvitationSentDateProp ) )
				InvitationSentDate = InvitationSentDateProp.FromWCFJsonDate();
		}

		[IgnoreDataMember]
		[JsonIgnore]
		public bool IsByEmail => InviteeProfile == null || InviteeProfile.ProfileId < 0;
	}
}
