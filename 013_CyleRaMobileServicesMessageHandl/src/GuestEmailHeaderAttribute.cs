using Refit;

namespace CyleRa.Mobile.Services.MessageHandler.Refit;

/// <summary>
/// To identify guest user
/// </summary>
/// <remarks>
/// The parameter value is sent as GuestEmailHeader (put there by RefitTokenMarkers, as Refit seals
/// HeaderAttribute), which the handler reads and then removes.
/// </remarks>
[AttributeUsage(AttributeTargets.Parameter)]
public class GuestEmailHeaderAttribute : Attribute
{
}
