using Refit;

namespace CyleRa.Mobile.Services.MessageHandler.Refit;

/// <summary>
/// To identify guest user
/// </summary>
[AttributeUsage(AttributeTargets.Parameter)]
public class GuestEmailHeaderAttribute : HeaderAttribute
{
    /// <summary>
    /// The parameter value is sent as GuestEmailHeader, which the handler reads and then removes.
    /// </summary>
    public GuestEmailHeaderAttribute() : base(TokenHeaderConst.GuestEmailHeader)
    {
    }
}
