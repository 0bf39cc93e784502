// Stand-in for the CyleRa Graph API's course-play services (called by 006's IGolfCoursesApi, IGolfOutingsApi,
// IPlayerRoundsApi, IPlayerRoundStatsApi, ISideGamesApi, ISideGameChallengesApi, ICustomerOffPlatformContactApi,
// ILinkedHandicapApi and ICustomerProfileApi's e-mail lookup) and for OpenWeatherMap's current-weather call.
// Courses, side-game templates and each course's weather come from Data/courses.json; outings, rounds, scores,
// side games and challenges live in memory per host and every total, leaderboard and payout is computed from them.
// The handicap provider is a plain stand-in: a golfer record per customer (found by Handicap ID, last name and state), posted scores kept. Not the real server.
// This file: the shared store and answers, courses and weather; the other CoursePlay*Endpoints.cs files hold the rest.
using System.Text.Json;
using System.Text.Json.Serialization;
using CyleRa.Mobile.Models.DataContracts;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer.Handicap;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.OffPlatformContact;
using CyleRa.Services.Graph.Abstractions.V2.Models.Generic;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Golfer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Services.Graph.Abstractions.V2.Models.Search;
using CyleRa.Services.Graph.Abstractions.V2.Models.Search.Params;
using V1Gender = CyleRa.Services.Graph.Abstractions.V1.Models.Customer.Gender;

namespace CyleRaApi
{
    public static partial class CoursePlayEndpoints
    {
        /// <summary>
        /// How the Graph clients read and write JSON (System.Text.Json, case-insensitive, enums as numbers except
        /// currencies, which 006's CurrencyConverter writes by name).
        /// </summary>
        private static readonly JsonSerializerOptions Json = new(JsonSerializerDefaults.Web)
        {
            DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
            Converters = { new JsonStringEnumConverter<Golf.Abstractions.Models.Money.Currency>() }
        };

        private const string Provider = "GHIN";

        #region Data file

        private sealed class CourseData
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public string City { get; set; }
            public string State { get; set; }
            public string Country { get; set; }
            public string CountryCode { get; set; }
            public double Lat { get; set; }
            public double Lon { get; set; }
            public string[] Providers { get; set; }
            public int[] Par { get; set; }
            public int[] MenIndex { get; set; }
            public int[] WomenIndex { get; set; }
            public TeeData[] Tees { get; set; }
            /// <summary>Per hole: [tee [lat, lon], green centre [lat, lon]].</summary>
            public double[][][] Holes { get; set; }
            public WeatherData Weather { get; set; }
        }

        private sealed class TeeData
        {
            public string Name { get; set; }
            public short[] Yards { get; set; }
            /// <summary>[gender (0 men, 1 women), rating, slope].</summary>
            public float[][] Ratings { get; set; }
            public string[] Providers { get; set; }
        }

        private sealed class WeatherData
        {
            public float Temp { get; set; }
            public float Humidity { get; set; }
            public float Pressure { get; set; }
            public float SeaLevel { get; set; }
            public float WindSpeed { get; set; }
            public float WindDeg { get; set; }
        }

        private sealed class TemplateData
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
            public int Category { get; set; }
            public VariantData[] Variants { get; set; }
        }

        private sealed class VariantData
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
            public int Format { get; set; }
            public StageData[] Stages { get; set; }
        }

        private sealed class StageData
        {
            public int Order { get; set; }
            public string Name { get; set; }
            public int From { get; set; }
            public int To { get; set; }
        }

        private sealed class DataFile
        {
            public CourseData[] Courses { get; set; }
            public TemplateData[] SideGameTemplates { get; set; }
        }

        #endregion

        /// <summary>
        /// One host's course-play state; every handler locks it.
        /// </summary>
        private sealed partial class Store
        {
            public DataFile Data;
            public int NextId = 1;
            public readonly Dictionary<Guid, List<OffPlatformContact>> Contacts = new();
            public readonly Dictionary<Guid, AccessGolfer> Golfers = new();

            public int NewId() => NextId++;

            public CourseData Course(int id) => Data.Courses.FirstOrDefault(c => c.Id == id);
        }

        public static void MapCoursePlay(this WebApplication app)
        {
            var store = new Store
            {
                Data = JsonSerializer.Deserialize<DataFile>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Data", "courses.json")), Json)
            };
            MapCourses(app, store);
            MapPeople(app, store);
            MapHandicapAccess(app, store);
            MapOutings(app, store);
            MapPlayerRounds(app, store);
            MapSideGames(app, store);
            MapChallenges(app, store);
            MapCompetitionLookups(app, store);
        }

        #region Answers

        private static IResult Ok<T>(T data) => GraphAnswers.Ok(data, Json);

        private static IResult Done() => GraphAnswers.Done(Json);

        private static IResult Fail(int status, string message) => GraphAnswers.Fail(status, status.ToString(), message, Json);

        private static IResult NotSignedIn() => Fail(StatusCodes.Status401Unauthorized, "The customer token is invalid or expired.");

        private static IResult NotFound(string what) => Fail(StatusCodes.Status404NotFound, $"The {what} does not exist.");

        private static Task<T> Read<T>(HttpContext context) => CustomerEndpoints.Read<T>(context);

        private static Guid? CustomerId(CustomerProfileResponse profile) => Guid.TryParse(profile?.CustomerID, out var id) ? id : null;

        private static V1Gender ToGender(CyleRa.Mobile.Models.Enumerations.Gender? gender) =>
            gender == CyleRa.Mobile.Models.Enumerations.Gender.Female ? V1Gender.Female : gender == CyleRa.Mobile.Models.Enumerations.Gender.Male ? V1Gender.Male : V1Gender.Unknown;

        private static CustomerProfileDetail ToProfile(CustomerProfileResponse profile) => profile == null ? null : new CustomerProfileDetail
        {
            CustomerId = CustomerId(profile) ?? Guid.Empty,
            FirstName = profile.FirstName,
            LastName = profile.LastName,
            EmailAddress = profile.EmailAddress,
            Gender = ToGender(profile.Gender),
            PrimaryHandicap = profile.PrimaryHandicap == null && profile.ManualHandicap == null ? null : new CustomerHandicap { HandicapValue = profile.PrimaryHandicap ?? profile.ManualHandicap }
        };

        #endregion

        #region Courses and weather

        private static GolfCourse ToCourse(CourseData c, bool detail = false)
        {
            var course = detail ? new GolfCourseDetail() : new GolfCourse();
            course.CourseId = c.Id;
            course.CourseName = c.Name;
            course.DisplayName = c.Name;
            course.NumberOfHoles = (byte)c.Par.Length;
            course.Address = new CyleRa.Services.Graph.Abstractions.V1.Models.Customer.Address { City = c.City, Municipality = c.City, StateProvince = c.State, Country = c.Country, CountryCode = c.CountryCode };
            course.GeoCoordinate = new GeoCoordinate { Lat = (float)c.Lat, Lon = (float)c.Lon };
            course.IsCompeteEnabled = true;
            course.IsCourseOpen = true;
            course.MaleHoleHandicaps = c.Par.Select((par, i) => new HoleHandicap { HoleNumber = (byte)(i + 1), Par = (byte)par, Handicap = (byte)c.MenIndex[i] }).ToList();
            course.FemaleHoleHandicaps = c.Par.Select((par, i) => new HoleHandicap { HoleNumber = (byte)(i + 1), Par = (byte)par, Handicap = (byte)c.WomenIndex[i] }).ToList();
            course.GPAProviders = c.Providers.Select(p => new GolfCourseGPAProvider { ProviderName = p }).ToList();
            if (course is GolfCourseDetail withTees)
            {
                withTees.TeeMarkers = c.Tees.Select(t =>
                {
                    short Sum(int from, int count) => (short)t.Yards.Skip(from).Take(count).Sum(y => y);
                    return new TeeMarker
                    {
                        Name = t.Name,
                        FrontNineDistanceYards = Sum(0, 9),
                        BackNineDistanceYards = Sum(9, 9),
                        FrontNineFemaleDistanceYards = Sum(0, 9),
                        BackNineFemaleDistanceYards = Sum(9, 9),
                        HoleGenderDistanceYards = t.Yards.Select((y, i) => (i, y)).ToDictionary(h => (byte)(h.i + 1), h => new HoleGenderDistance { MaleDistance = h.y, FemaleDistance = h.y }),
                        Ratings = t.Ratings.Select(r => new TeeMarkerRating { Gender = (TeeMarkerGender)(int)r[0], Rating = r[1], Slope = (short)r[2] }).ToList(),
                        GPAProviders = t.Providers.Select(p => new GolfCourseGPAProvider { ProviderName = p }).ToList()
                    };
                }).ToList();
            }
            return course;
        }

        /// <summary>
        /// Tee, fairway (midway), green front, centre and back (12 yards either side along the line of play).
        /// </summary>
        private static HoleFeature ToFeature(double[][] hole)
        {
            double[] tee = hole[0], green = hole[1];
            var fraction = 12 / Math.Max(DistanceMeters(tee[0], tee[1], green[0], green[1]) / 0.9144, 24);
            HoleFeatureEntry At(string name, double f) => new()
            {
                Name = name,
                GeoCoordinate = new GeoCoordinate { Lat = (float)(tee[0] + (green[0] - tee[0]) * f), Lon = (float)(tee[1] + (green[1] - tee[1]) * f) }
            };
            return new HoleFeature
            {
                TeeBox = At("Tee", 0),
                Fairway = At("Fairway", 0.5),
                GreenFront = At("Green Front", 1 - fraction),
                GreenCenter = At("Green Center", 1),
                GreenBack = At("Green Back", 1 + fraction),
                OtherFeatures = new List<HoleFeatureEntry>()
            };
        }

        /// <summary>
        /// The great-circle distance between two places, in meters (for the competition search too).
        /// </summary>
        internal static double DistanceMeters(double lat1, double lon1, double lat2, double lon2)
        {
            double Rad(double d) => d * Math.PI / 180;
            var a = Math.Pow(Math.Sin(Rad(lat2 - lat1) / 2), 2) + Math.Cos(Rad(lat1)) * Math.Cos(Rad(lat2)) * Math.Pow(Math.Sin(Rad(lon2 - lon1) / 2), 2);
            return 6371000 * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }

        private static bool HasHoles(CourseData c, HoleFilter? filter) =>
            filter == HoleFilter.Eighteen ? c.Par.Length >= 18 : filter != HoleFilter.Nine || c.Par.Length >= 9;

        private static bool NameMatches(CourseData c, string name) => string.IsNullOrWhiteSpace(name)
            || c.Name.Contains(name.Trim(), StringComparison.OrdinalIgnoreCase) || c.City.Contains(name.Trim(), StringComparison.OrdinalIgnoreCase);

        private static void MapCourses(WebApplication app, Store store)
        {
            const string root = "/api/v2/scoring/golfCourses";
            app.MapGet(root + "/{golfCourseId:int}", (int golfCourseId) =>
                store.Course(golfCourseId) is { } c ? Ok(ToCourse(c)) : NotFound("golf course"));
            app.MapGet(root + "/{golfCourseId:int}/detail", (int golfCourseId) =>
                store.Course(golfCourseId) is { } c ? Ok((GolfCourseDetail)ToCourse(c, true)) : NotFound("golf course"));
            app.MapGet(root + "/{golfCourseId:int}/holeFeatures", (int golfCourseId) =>
                store.Course(golfCourseId) is { } c ? Ok((IList<HoleFeature>)c.Holes.Select(ToFeature).ToList()) : NotFound("golf course"));

            app.MapGet(root + "/search/geoCoordinate", (int page, int recordsPerPage, string courseName, double? latitude, double? longitude, double? distance, DistanceUnit? unit, HoleFilter? holeFilter) =>
            {
                if (latitude == null || longitude == null || !(distance > 0))
                {
                    return Fail(StatusCodes.Status400BadRequest, "A location and a search distance are required.");
                }
                var perUnit = unit == DistanceUnit.Kilometers ? 1000.0 : 1609.344;
                var found = store.Data.Courses
                    .Where(c => HasHoles(c, holeFilter) && NameMatches(c, courseName))
                    .Select(c => new DistanceSortSearchResult<GolfCourse> { Data = ToCourse(c), Distance = Math.Round(DistanceMeters(latitude.Value, longitude.Value, c.Lat, c.Lon) / perUnit, 2) })
                    .Where(r => r.Distance <= distance)
                    .OrderBy(r => r.Distance);
                return Ok(GraphAnswers.Page(found, page, recordsPerPage));
            });

            app.MapGet(root + "/search/name", (int page, int recordsPerPage, string courseName, string country, HoleFilter? holeFilter) =>
            {
                if (string.IsNullOrWhiteSpace(courseName))
                {
                    return Fail(StatusCodes.Status400BadRequest, "A course name is required.");
                }
                var found = store.Data.Courses
                    .Where(c => HasHoles(c, holeFilter) && NameMatches(c, courseName)
                        && (string.IsNullOrWhiteSpace(country) || country.Equals(c.CountryCode, StringComparison.OrdinalIgnoreCase) || country.Equals(c.Country, StringComparison.OrdinalIgnoreCase)))
                    .OrderBy(c => c.Name)
                    .Select(c => new DistanceSortSearchResult<GolfCourse> { Data = ToCourse(c) });
                return Ok(GraphAnswers.Page(found, page, recordsPerPage));
            });

            // OpenWeatherMap's current weather (imperial units): the nearest course's weather within 5 km, else the
            // standard atmosphere with calm air.
            app.MapGet("/data/2.5/weather", (double lat, double lon) =>
            {
                var near = store.Data.Courses.OrderBy(c => DistanceMeters(lat, lon, c.Lat, c.Lon)).FirstOrDefault(c => DistanceMeters(lat, lon, c.Lat, c.Lon) <= 5000);
                var w = near?.Weather ?? new WeatherData { Temp = 59, Humidity = 50, Pressure = 1013.25f, SeaLevel = 1013.25f };
                // Only coord, main, wind and name are returned, and the appid and units query
                // values are never read. OpenWeatherMap's real call differs: it rejects a request
                // without a valid appid with 401, answers with more sections (such as the weather
                // list), and gives Kelvin unless units is set. Here the figures are returned as
                // stored, whatever units is asked for.
                return Results.Json(new
                {
                    coord = new { lat, lon },
                    main = new { temp = w.Temp, humidity = w.Humidity, pressure = w.Pressure, sea_level = w.SeaLevel },
                    wind = new { speed = w.WindSpeed, deg = w.WindDeg },
                    name = near?.City ?? string.Empty
                });
            });
        }

        #endregion
    }
}
