/*
 * Request body for creating a friend request, sending Type as "FriendRequestType" and InviteeInfo
 * as "Invitee" under both serializers.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace Cylera.Social.Model
{
	[DataContract]
	public class FriendRequestCreate
	{
		[DataMember( Name = "FriendRequestType" )]
		[JsonPropertyName( "FriendRequestType" )]
		public FriendRequestCreateTypeEnum Type { get; set; }

		[DataMember( Name = "Invitee" )]
		[JsonPropertyName( "Invitee" )]
		public string InviteeInfo { get; set; }

		[DataMember]
		public long InviterProfileId { get; set; }

		[DataMember]
		public string Name { get; set; }
	}
}
