/*
 * Kinds of session failure, with Unknown as the zero default.
 */
namespace CyleRa.Compete.Services.Wearables.Models
{
    public enum XPCSessionError
    {
        Unknown,
        InvalidSession,
        NotReachable,
        TransmitFailed
    }
}
