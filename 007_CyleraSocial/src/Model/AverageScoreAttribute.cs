/*
 * Exposes a profile attribute's string Value as a nullable float, parsed with the invariant
 * culture; an empty or unparseable Value reads as null.
 */
using System.Globalization;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace Cylera.Social.Model
{
	[DataContract]
	public class AverageScoreAttribute : ProfileAttribute
	{
		public const string Key = "AverageScore";

		[IgnoreDataMember]
		[JsonIgnore]
		public float? AverageScore
		{
			get
			{
				float intValue = 0;
				bool success = 
					!string.IsNullOrEmpty( Value ) &&
					float.TryParse( Value, System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture, out intValue );

				return success ? intValue : default( float? );
			}
			set
			{
				// Casting through int? truncates toward zero, so 85.7 is stored as "85"; null
				// stores a null Value.
				Value = ( (float?)(int?)value )?.ToString();
			}
		}
	}
}
