/*
 * Single byte-backed error code for round group setup, with the value 0.
 */
namespace CyleRa.Compete.Services.ScoringEngine.Models
{
    public enum RoundGroupSetupError : byte
    {
        MissingInPlatformPlayerForGroup
    }
}
