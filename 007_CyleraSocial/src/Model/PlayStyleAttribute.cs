/*
 * Exposes a profile attribute's string Value as a nullable PlayStyle, storing the flags as a
 * decimal ulong; empty or unparseable text reads as null.
 */
using System.Globalization;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace Cylera.Social.Model
{
	[DataContract]
	public class PlayStyleAttribute : ProfileAttribute
	{
		public const string Key = "PlayStyle";

		[IgnoreDataMember]
		[JsonIgnore]
		public PlayStyle? PlayStyle
		{
			get
			{
				ulong newValue = 0;
				bool success =
					!string.IsNullOrEmpty(Value) &&
					ulong.TryParse(Value, NumberStyles.Any, CultureInfo.InvariantCulture, out newValue);

				// The constructor masks out bits beyond All, so a stored "255" reads back as 127.
				return success ? new PlayStyle(newValue) : default(PlayStyle?);
			}
			set
			{
				Value = ((ulong?)value?.Value)?.ToString();
			}
		}
	}
}
