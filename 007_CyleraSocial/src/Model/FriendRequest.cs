/*
 * Describes a friend request between an inviter and an invitee; the invitee is identified by a
 * profile, an email address or a phone number.
 */
using System;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CyleRa.Mobile.Models.DataContracts.Converters;

namespace Cylera.Social.Model
{
	[DataContract]
	public class FriendRequest
	{
		/// <summary>
		/// Under System.Text.Json the date passes through UnixEpochDateTimeConverter; DataContract
		/// serialization does not use that attribute.
		/// </summary>
		[DataMember]
		[JsonConverter(typeof(UnixEpochDateTimeConverter))]
		public DateTime CreatedDate { get; set; }

		[DataMember]
		public long FriendRequestId { get; set; }

		[DataMember]
		public string InviteeEmailAddress { get; set; }

		[DataMember]
		public string InviteePhoneNumber { get; set; }

		[DataMember]
		public ProfileBase InviteeProfile { get; set; }

		[DataMember]
		public long InviteeProfileId { get; set; }

		[DataMember]
		public ProfileBase InviterProfile { get; set; }

		/// <summary>
		/// The wire name is "RequestorId" under both serializers.
		/// </summary>
		[DataMember( Name = "RequestorId" )]
		[JsonPropertyName( "RequestorId" )]
		public long RequestorProfileId { get; set; }

		[DataMember]
		public FriendRequestStatus Status { get; set; }

		[DataMember]
		public string Token { get; set; }
	}
}
