// Stand-in for the CyleRa backend, the joins between its areas that the competition service needs (see
// CompetitionEndpoints.cs): every request carries lookups of the course-play store's courses and player rounds, so a
// course competition has a name and place and its leaderboard scores the linked rounds; and the geo places lookup
// (006's ICyleRaGeoApi) answers from the towns and courses of Data/courses.json.
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;

namespace CyleRaApi
{
    public static partial class CoursePlayEndpoints
    {
        private static void MapCompetitionLookups(WebApplication app, Store store)
        {
            Func<int, GolfCourse> course = id =>
            {
                lock (store)
                {
                    return store.Course(id) is { } c ? ToCourse(c) : null;
                }
            };
            Func<int, PlayerRoundDetail> round = id =>
            {
                lock (store)
                {
                    return store.PlayerRound(id) is { } r ? ToDetail(store, r) : null;
                }
            };
            app.Use(async (context, next) =>
            {
                context.Items[CompetitionEndpoints.CourseLookupKey] = course;
                context.Items[CompetitionEndpoints.PlayerRoundLookupKey] = round;
                await next();
            });

            // Places whose name, town or state holds the query: each town with courses (its first course's spot), then
            // the courses themselves; nearest first when the caller gives its position.
            app.MapGet("/api/v1/geo/places/lookup", (string query, int? take, double? latitude, double? longitude) =>
            {
                var q = query?.Trim() ?? string.Empty;
                if (q.Length == 0)
                {
                    return Results.Json(new { hits = Array.Empty<object>(), count = 0, responseTime = 0 });
                }
                bool Has(string s) => s?.Contains(q, StringComparison.OrdinalIgnoreCase) == true;
                var courses = store.Data.Courses.Where(c => Has(c.Name) || Has(c.City) || Has(c.State)).ToList();
                var towns = courses.GroupBy(c => (c.City, c.State, c.Country)).Select(g => new
                {
                    id = $"town:{g.Key.City}:{g.Key.State}",
                    name = g.Key.City,
                    displayName = $"{g.Key.City}, {g.Key.State}",
                    geo = new { lat = g.First().Lat, lon = g.First().Lon },
                    addressInformation = new { formatted = $"{g.Key.City}, {g.Key.State}, {g.Key.Country}" },
                    type = "city",
                });
                var places = courses.Select(c => new
                {
                    id = $"course:{c.Id}",
                    name = c.Name,
                    displayName = c.Name,
                    geo = new { lat = c.Lat, lon = c.Lon },
                    addressInformation = new { formatted = $"{c.City}, {c.State}, {c.Country}" },
                    type = "course",
                });
                var hits = towns.Concat(places)
                    .OrderBy(h => latitude is double lat && longitude is double lon ? DistanceMeters(lat, lon, h.geo.lat, h.geo.lon) : 0)
                    .Take(take is > 0 ? take.Value : 10)
                    .ToList();
                return Results.Json(new { hits, count = hits.Count, responseTime = 1 });
            });
        }
    }
}
