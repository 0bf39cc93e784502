/*
 * Full profile view: ProfileBase plus status, biography, friend count, wrapped booking metrics and
 * memberships, favorite courses and a list of name-value attributes.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace Cylera.Social.Model
{
	[DataContract]
	public class ProfileDetails : ProfileBase
	{
		[DataMember]
		public ProfileStatus ProfileStatus { get; set; }

		[DataMember]
		public string Biography { get; set; }

		[DataMember]
		public int FriendCount { get; set; }

		[DataMember]
		public ProfileDetailOptionData<BookingMetrics> BookingMetrics { get; set; }

		[DataMember]
		public ProfileDetailOptionData<ProductMemberships> ProductMemberships { get; set; }

		/// <summary>
		/// Travels as "FavoriteCoursesIds", and the course IDs inside it sit under "Data".
		/// </summary>
		[DataMember( Name = "FavoriteCoursesIds" )]
		[JsonPropertyName( "FavoriteCoursesIds" )]
		public FavoriteCoursesData FavoriteCourses { get; set; }

		/// <summary>
		/// SocialProfile reads and edits typed attributes by searching this list by name.
		/// </summary>
		[DataMember]
		public IList<ProfileAttribute> ProfileAttributes { get; set; }
	}
}
