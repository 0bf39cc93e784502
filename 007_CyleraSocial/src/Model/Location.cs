/*
 * City, state and zip of a profile, serialized with the property names as keys.
 */
using System.Runtime.Serialization;

namespace Cylera.Social.Model
{
	[DataContract]
	public class Location
	{
		[DataMember]
		public string City { get; set; }

		[DataMember]
		public string State { get; set; }

		[DataMember]
		public string Zip { get; set; }
	}
}
