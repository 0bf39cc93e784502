using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;

namespace CyleRa.Compete.Services.CoursePlay.Util
{
	/// <summary>
	/// Defines extension methods for the <see cref="GameFormat"/> enumeration
	/// </summary>
	public static class GameFormatExtensions
	{
		/// <summary>
		/// Gets the name of the scoring format
		/// </summary>
		/// <returns>the name of the scoring format</returns>
		public static string GetName( this GameFormat gameFormat )
		{
			switch ( gameFormat )
			{
				case GameFormat.Stroke:
					return "Stroke";

				case GameFormat.Match:
					return "Match Play";

				case GameFormat.Stableford:
					return "Stableford";

				default:
					// Unknown formats give null, which the formatted names below show as an empty
					// name, e.g. "Net ".
					return null;
			}
		}

		/// <summary>
		/// Gets the name of the scoring format with the percentage netting species 
		/// </summary>
		/// <param name="percentage">the percentage net scoring</param>
		/// <returns>the name of the scoring format</returns>
		public static string GetNameFormatted( this GameFormat gameFormat, int percentage = 0 )
		{
			// Zero or negative counts as gross; 100 as plain net; other values as partial, e.g. 90
			// gives "90% Net Match Play".
			if ( percentage > 0 )
			{
				if ( percentage == 100 )
				{
					return "Net " + GetName( gameFormat );
				}
				return $"{percentage}% Net {GetName( gameFormat )}";
			}
			string name = "Gross " + GetName( gameFormat );
			if ( gameFormat == GameFormat.Stroke )
			{
				// Only stroke play is pluralised, giving "Gross Strokes" but "Gross Stableford".
				name += "s";
			}
			return name;
		}

		/// <summary>
		/// Gets the scoring format given the game format
		/// </summary>
		/// <returns>the scoring format</returns>
		public static ScoringFormat GetScoringFormat( this GameFormat gameFormat )
		{
			// Only Stableford has its own scoring format; match play and unknown values are scored
			// as stroke.
			return gameFormat == GameFormat.Stableford ? ScoringFormat.Stableford : ScoringFormat.Stroke;
		}
	}
}
