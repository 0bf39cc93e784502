/*
 * Exposes a profile attribute's string Value as a nullable GolfFrequency, parsed as an
 * invariant-culture integer; empty or unparseable text reads as null.
 */
using System.Globalization;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace Cylera.Social.Model
{
	[DataContract]
	public class GolfFrequencyAttribute : ProfileAttribute
	{
		public const string Key = "GolfFrequency";

		[IgnoreDataMember]
		[JsonIgnore]
		public GolfFrequency? GolfFrequency
		{
			get
			{
				int newValue = 0;
				bool success = 
					!string.IsNullOrEmpty( Value ) &&
					int.TryParse( Value, System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture, out newValue );

				// The cast does not check for a defined enum member, so any parsed integer becomes
				// a value.
				return success ? (GolfFrequency)newValue : default( GolfFrequency? );
			}
			set
			{
				Value = ( (int?)value )?.ToString();
			}
		}
	}
}
