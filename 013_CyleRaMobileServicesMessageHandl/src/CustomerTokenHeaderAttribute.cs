using Refit;

namespace CyleRa.Mobile.Services.MessageHandler.Refit;

/// <summary>
/// Refit seals HeadersAttribute, so RefitTokenMarkers puts the CustomerTokenHeader marker onto the
/// request of a method marked with this.
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
public class CustomerTokenHeaderAttribute : Attribute
{
}
