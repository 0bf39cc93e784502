/*
 * Consent state: -1 means not collected, 0 not given, 1 given.
 */
namespace CyleRa.Compete.Util
{
    public enum ConsentStatus
    {
        ConsentNotCollected = -1,
        ConsentNotGiven = 0,
        ConsentGiven = 1
    }
}
