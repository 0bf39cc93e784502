/*
 * One selectable value of a privacy setting: its value ID, its data type ID and the value as text.
 */
namespace Cylera.Social.Model
{
	using System.Runtime.Serialization;

	[DataContract]
	public class PrivacySettingOption
	{
		[DataMember]
		public string DataValue { get; set; }

		[DataMember]
		public int SettingDataTypeId { get; set; }
		
		[DataMember]
		public int SettingDataValueId { get; set; }
	}
}
