/*
 * Byte-backed data-contract enum; a DataContract serializer writes the member names Imperial and
 * Metric, and the value 0 has no name.
 */
using System.Runtime.Serialization;

namespace CyleRa.Compete.Services.CoursePlay.Models
{
	/// <summary>
	/// Unit of measure.
	/// </summary>
	[DataContract]
	public enum UnitOfMeasure : byte
	{
		[EnumMember] Imperial = 0x1,
		[EnumMember] Metric = 0x2
	}
}
