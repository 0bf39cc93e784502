// Part of the stand-in for the CyleRa Graph API (see CoursePlayEndpoints.cs): the rest of the handicap provider that 006's
// ILinkedHandicapApi calls once a golfer is linked: the handicap revision history (the index kept for the golfer),
// posting a score (checked, not kept) and revoking the customer's access (the link is forgotten).
using CyleRa.Services.Graph.Abstractions.V2.Contracts.GPA.Golfer;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Golfer;

namespace CyleRaApi
{
    public static partial class CoursePlayEndpoints
    {
        private static void MapHandicapAccess(WebApplication app, Store store)
        {
            const string golfer = "/api/v2/{provider}/golfer/{golferId}";

            // Runs action on the signed-in customer's own linked golfer, refusing any other.
            IResult Own(HttpContext context, string provider, string golferId, Func<Guid, AccessGolfer, IResult> action)
            {
                if (CustomerId(CustomerEndpoints.GetSignedInCustomer(context)) is not { } me)
                {
                    return NotSignedIn();
                }
                lock (store)
                {
                    return store.Golfers.TryGetValue(me, out var g) && g.GolferId == golferId && Provider.Equals(provider, StringComparison.OrdinalIgnoreCase)
                        ? action(me, g)
                        : Fail(StatusCodes.Status403Forbidden, "The golfer is not linked to this customer.");
                }
            }

            app.MapPost(golfer + "/handicapHistory", (HttpContext context, string provider, string golferId) => Own(context, provider, golferId, (_, g) =>
                Ok(new HandicapHistory
                {
                    HandicapRevisions = g.HandicapIndexValue == null
                        ? new List<HandicapRevision>()
                        : new List<HandicapRevision> { new() { RevisionDate = DateTime.UtcNow.Date, HandicapIndex = g.HandicapIndexValue } }
                })));
            app.MapPost(golfer + "/postScores", async (HttpContext context, string provider, string golferId) =>
            {
                var input = await Read<GolferPostScoresRequest>(context);
                return Own(context, provider, golferId, (_, _) => input?.GolfOutingRoundId == null || !Enum.IsDefined(input.Holes)
                    ? Fail(StatusCodes.Status400BadRequest, "A posted score needs its round and whether it covers nine or eighteen holes.")
                    : Ok(new Golf.Abstractions.EmptyResponse { ResultMetadata = GraphAnswers.Success }));
            });
            app.MapDelete(golfer + "/revoke", (HttpContext context, string provider, string golferId) => Own(context, provider, golferId, (me, _) =>
            {
                store.Golfers.Remove(me);
                return Ok(new Golf.Abstractions.EmptyResponse { ResultMetadata = GraphAnswers.Success });
            }));
        }
    }
}
