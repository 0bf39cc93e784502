/*
 * Wraps a profile's favorite course IDs with IsException and IsPrivate flags.
 */
namespace Cylera.Social.Model
{
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using System.Text.Json.Serialization;

	[DataContract]
	public class FavoriteCoursesData
	{
		/// <summary>
		/// The ID list travels under the key "Data", the same shape ProfileRelationship uses.
		/// </summary>
		[DataMember(Name = "Data")]
		[JsonPropertyName( "Data" )]
		public IList<int> CourseIds { get; set; }

		[DataMember]
		public bool IsException { get; set; }

		[DataMember]
		public bool IsPrivate { get; set; }
	}
}
