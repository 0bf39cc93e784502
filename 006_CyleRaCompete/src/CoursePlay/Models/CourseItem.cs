/*
 * Wraps a golf course record for display, copying its id, name, location, address parts and hole
 * count into settable properties and deriving display text from them. The parameterless
 * constructor gives a placeholder named "Virtual Course" with no data. The course constructor
 * rejects null, and the distance-search constructor chains into it before adding the distance.
 */
using System;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Util;
using CyleRa.Compete.Library;
using CyleRa.Compete.Services.GraphApi.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Services.Graph.Abstractions.V2.Models.Search;

namespace CyleRa.Compete.CoursePlay.Models
{
    public class CourseItem : ViewItem<GolfCourse>
    {
        public int CourseId { get; set; }
        public string Name { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
        public int? HoleCount { get; set; }
        public Coordinate? Location { get; set; }

        /// <summary>
        /// A CourseId of 0 counts as no id, which is what the parameterless constructor leaves.
        /// </summary>
        public bool HasCourseId => CourseId != default(int);

        public double? Distance { get; set; }
        public string DistanceText => Distance == null ? null : string.Format(TextResource.DistanceTextFormat, Distance);
        public string AddressText => Data?.GetFormattedAddress();
        /// <summary>
        /// Both city texts are empty whenever Data is null, even if City or State were set by hand;
        /// a missing part leaves its slot blank, so a city with no state reads "Austin, ".
        /// </summary>
        public string CityStateText => Data == null ? string.Empty : $"{City?.Trim() ?? string.Empty}, {State?.Trim() ?? string.Empty}";
        public string CityStateZipText => Data == null ? string.Empty : $"{City?.Trim() ?? string.Empty}, {State?.Trim() ?? string.Empty}, {PostalCode?.Trim() ?? string.Empty}";

        public CourseItem()
        {
            Data = null;
            Name = "Virtual Course";
        }

        public CourseItem(GolfCourse golfCourse)
        {
            if (golfCourse == null) throw new ArgumentNullException(nameof(golfCourse));

            Data = golfCourse;
            CourseId = golfCourse.CourseId;
            Name = golfCourse.DisplayName;
            // A missing GeoCoordinate becomes latitude 0 and longitude 0 rather than a null
            // Location.
            Location = Coordinate.Create(golfCourse.GeoCoordinate?.Lat ?? 0, golfCourse.GeoCoordinate?.Lon ?? 0);
            City = golfCourse?.Address?.Municipality;
            State = golfCourse?.Address?.StateProvince;
            PostalCode = golfCourse.Address?.PostalCode;
            Country = golfCourse.Address?.CountryCode;
            HoleCount = (int)golfCourse.NumberOfHoles;
        }

        /// <summary>
        /// For a null argument the chained constructor receives null data and throws for
        /// golfCourse, so this body's own check is never reached.
        /// </summary>
        public CourseItem(DistanceSortSearchResult<GolfCourse> distanceSearchResult) : this(distanceSearchResult?.Data)
        {
            if (distanceSearchResult == null) throw new ArgumentNullException(nameof(distanceSearchResult));

            Distance = distanceSearchResult.Distance;
        }
    }
}
