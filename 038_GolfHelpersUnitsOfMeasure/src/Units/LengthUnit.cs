/*
 * Units a Length can use: metric members sit at 0x00–0x06 and imperial ones from 0x80, and
 * Length.GetBaseConversion gives each a factor in metres.
 */
using System.Runtime.Serialization;

namespace Golf.Helpers.UnitsOfMeasure.Units {
	[DataContract]
	public enum LengthUnit {
		[EnumMember] Meter = 0x0000,
		[EnumMember] Dekameter = 0x0001,
		[EnumMember] Hectometer = 0x0002,
		[EnumMember] Kilometer = 0x0003,
		[EnumMember] Millimeter = 0x0004,
		[EnumMember] Decimeter = 0x0005,
		[EnumMember] Centimeter = 0x0006,
		[EnumMember] Foot = 0x0080,
		[EnumMember] Yard = 0x0081,
		[EnumMember] Mile = 0x0082,
		[EnumMember] Inch = 0x0083,
	}
}
