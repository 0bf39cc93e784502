using Refit;

namespace CyleRa.Mobile.Services.MessageHandler.Refit;

[AttributeUsage(AttributeTargets.Method)]
public class CustomerTokenHeaderAttribute : HeadersAttribute
{
    /// <summary>
    /// Headers[0] is overwritten in place because the name comes from a constant and the value is a
    /// placeholder.
    /// </summary>
    public CustomerTokenHeaderAttribute() : base(String.Empty)
    {
        Headers[0] = $"{TokenHeaderConst.CustomerTokenHeader}:token";
    }
}
