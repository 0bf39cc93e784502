/*
 * Generic wrapper that pairs a Data value with IsException and IsPrivate flags, as ProfileDetails
 * uses.
 */
using System.Runtime.Serialization;

namespace Cylera.Social.Model
{
	[DataContract]
	public class ProfileDetailOptionData<T>
	{
		[DataMember]
		public T Data { get; set; }

		[DataMember]
		public bool IsException { get; set; }

		[DataMember]
		public bool IsPrivate { get; set; }
	}
}
