/*
 * Holds a set of play-style flags in a ulong-backed enum, with methods to set, clear and test
 * single flags.
 */
namespace Cylera.Social.Model
{
	using System;

	public struct PlayStyle
	{
		const ulong Mask = (ulong)Option.All;

		public Option Value;

		public static PlayStyle New => new PlayStyle( 0 );

		public PlayStyle( ulong value )
		{
			// Bits outside All are dropped, so new PlayStyle(0xFF) keeps 0x7F.
			Value = (Option)(value & Mask);
		}

		public void SetOption( Option option ) => Value |= option;
		public void ClearOption( Option option ) => Value &= ~option;
		/// <summary>
		/// HasOption(Unspecified) is true for any value, since anything masked with 0 equals 0.
		/// </summary>
		public bool HasOption( Option option ) => (Value & option) == option;

		[Flags]
		public enum Option : ulong
		{
			Unspecified		= 0x00,

			Competitive		= 0x01,
			Friendly		= 0x02,
			Wager			= 0x04,
			Drinks			= 0x08,
			TeamPlay		= 0x10,
			Couples			= 0x20,
			Mulligans		= 0x40,

			All				= 0x7F
		}
	}
}
