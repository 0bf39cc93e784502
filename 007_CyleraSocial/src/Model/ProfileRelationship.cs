/*
 * Wraps a relationship type, sent as "Data", with the IsException and IsPrivate flags also found
 * on ProfileDetailOptionData.
 */
namespace Cylera.Social.Model
{
	using System.Runtime.Serialization;
	using System.Text.Json.Serialization;

	[DataContract]
	public class ProfileRelationship
	{
		[DataMember( Name = "Data" )]
		[JsonPropertyName( "Data" )]
		public ProfileRelationshipType Type { get; set; }

		[DataMember]
		public bool IsException { get; set; }

		[DataMember]
		public bool IsPrivate { get; set; }
	}
}
