/*
 * Fields sent to update a profile; attributes use the same name-value list that ProfileDetails
 * carries.
 */
namespace Cylera.Social.Model
{
	using System.Collections.Generic;
	using System.Runtime.Serialization;

	[DataContract]
	public class ProfileUpdateInfo
	{
		[DataMember]
		public string AvatarUrl { get; set; }

		[DataMember]
		public string Biography { get; set; }

		[DataMember]
		public string NickName { get; set; }

		[DataMember]
		public IList<ProfileAttribute> ProfileAttributes { get; set; }
	}
}
