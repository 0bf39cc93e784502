/*
 * Exposes a profile attribute's string Value as a nullable SkillLevel; empty or unparseable text
 * reads as null.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace Cylera.Social.Model
{
	[DataContract]
	public class SkillLevelAttribute : ProfileAttribute
	{
		public const string Key = "SkillLevel";

		[IgnoreDataMember]
		[JsonIgnore]
		public SkillLevel? SkillLevel
		{
			get
			{
				int newValue = 0;
				bool success = 
					!string.IsNullOrEmpty( Value ) &&
					int.TryParse( Value, out newValue );

				return success ? (SkillLevel)newValue : default( SkillLevel? );
			}
			set
			{
				Value = ( (int?)value )?.ToString();
			}
		}
	}
}
