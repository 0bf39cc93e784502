/*
 * Hole-count filter; All has value 0, so it is the default.
 */
namespace CyleRa.Services.Graph.Abstractions.V2.Models.Search.Params
{
    public enum HoleFilter
    {
        All = 0,
        Nine = 1,
        Eighteen = 2,
    }
}
