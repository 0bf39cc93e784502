/*
 * Describes one privacy setting with its data type, its default value ID and its selectable
 * options.
 */
namespace Cylera.Social.Model
{
	using System.Collections.Generic;
	using System.Runtime.Serialization;

	[DataContract]
	public class PrivacySetting
	{
		[DataMember]
		public string Description { get; set; }

		[DataMember]
		public int SettingDataTypeId { get; set; }

		[DataMember]
		public int SettingDefaultValueId { get; set; }

		[DataMember]
		public int SettingId { get; set; }

		/// <summary>
		/// UserSelectedValue has no DataMember, so DataContract serialization leaves it out.
		/// </summary>
		public int UserSelectedValue { get; set; }

		[DataMember]
		public List<PrivacySettingOption> SettingOptions { get; set; }
	}
}
