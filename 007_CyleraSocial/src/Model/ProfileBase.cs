/*
 * Profile fields shared by ProfileDetails and ProfileCreationInfo, and used for both profiles on a
 * FriendRequest.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace Cylera.Social.Model
{
	[DataContract]
	public class ProfileBase
	{
		[DataMember]
		public long ProfileId { get; set; }

		/// <summary>
		/// ProfileType travels as "ProfileTypeId" under both serializers.
		/// </summary>
		[DataMember( Name = "ProfileTypeId" )]
		[JsonPropertyName( "ProfileTypeId" )]
		public ProfileType ProfileType { get; set; }

		[DataMember]
		public long ReferenceId { get; set; }

		[DataMember]
		public string AvatarUrl { get; set; }

		[DataMember]
		public string Email { get; set; }

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public string NickName { get; set; }

		[DataMember]
		public string FirstName { get; set; }

		[DataMember]
		public string LastName { get; set; }

		[DataMember]
		public Location Location { get; set; }

		[DataMember]
		public bool FriendRequestsAccepted { get; set; }

		/// <summary>
		/// ProfileRelationship pairs the relationship type with IsException and IsPrivate flags.
		/// </summary>
		[DataMember]
		public ProfileRelationship Relationship { get; set; }

		[DataMember]
		public bool IsPrivate { get; set; }
	}
}
