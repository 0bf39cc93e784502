using System;
using CyleRa.Compete.Library;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;

namespace CyleRa.Compete.Services.CoursePlay.Util
{
	/// <summary>
	/// Defines extension methods for the <see cref="HoleFeatureEntry"/> type
	/// </summary>
	public static class HoleFeatureExtensions
	{
		/// <summary>
		/// Gets the coordinate.
		/// </summary>
		/// <returns>a new coordinate</returns>
		public static Coordinate GetCoordinate( this HoleFeatureEntry holeFeatureEntry )
		{
			// A null entry and a null GeoCoordinate both report "GeoCoordinate" as the missing
			// argument.
			if ( holeFeatureEntry?.GeoCoordinate == null )
			{
				throw new ArgumentNullException( "GeoCoordinate" );
			}

			return Coordinate.Create( holeFeatureEntry.GeoCoordinate.Lat, holeFeatureEntry.GeoCoordinate.Lon );
		}
	}
}
