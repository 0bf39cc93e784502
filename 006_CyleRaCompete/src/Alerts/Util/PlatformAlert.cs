/*
 * Platform-level alert identifiers; the one member, SessionExpired, is pinned to 100.
 */
namespace CyleRa.Compete.Alerts.Util
{
    public enum PlatformAlert 
    {
        SessionExpired = 100
    }
}
