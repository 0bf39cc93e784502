/*
 * Single byte-backed round setup error, holding the default value 0.
 */
namespace CyleRa.Compete.Services.ScoringEngine.Models
{
    public enum RoundSetupError : byte
    {
        InvalidRoundSetup
    }
}
