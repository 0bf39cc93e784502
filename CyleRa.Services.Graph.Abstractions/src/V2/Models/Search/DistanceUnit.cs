/*
 * Distance units; Miles has value 0, making it the default.
 */
namespace CyleRa.Services.Graph.Abstractions.V2.Models.Search
{
    public enum DistanceUnit
    {
        Miles = 0,
        Kilometers = 1,
    }
}
