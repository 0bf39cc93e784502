/*
 * Names a setting and the SettingDataValueId of the option chosen for it.
 */
namespace Cylera.Social.Model
{
	using System.Runtime.Serialization;

	[DataContract]
	public class ProfilePrivacySettingForUpdate
	{
		[DataMember]
		public int SettingId { get; set; }

		[DataMember]
		public int SettingDataValueId { get; set; }
	}
}
