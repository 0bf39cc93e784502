/*
 * Pairs a privacy setting Id with a chosen integer Value.
 */
namespace Cylera.Social.Model
{
	using System.Runtime.Serialization;

	[DataContract]
	public class ProfilePrivacySetting
	{
		[DataMember]
		public int Id { get; set; }
		
		[DataMember]
		public int Value { get; set; }
	}
}
