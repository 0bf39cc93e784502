using System.Reflection;
using Refit;

namespace CyleRa.Mobile.Services.MessageHandler.Refit;

/// <summary>
/// Refit seals HeadersAttribute and HeaderAttribute, so [CustomerTokenHeader] and [GuestEmailHeader]
/// are plain attributes: this puts their marker headers onto a request Refit built, finding the
/// interface method from the request options. Refit sends the [GuestEmailHeader] argument as a query
/// value; it is moved from the query into the GuestEmailHeader header.
/// </summary>
public static class RefitTokenMarkers
{
    private static readonly HttpRequestOptionsKey<string> GuestEmailOption = new(TokenHeaderConst.GuestEmailHeader);

    /// <summary>
    /// Safe to call again on a resent request: the guest e-mail is kept in the request options.
    /// </summary>
    public static void AddMarkerHeaders(HttpRequestMessage request)
    {
        var method = FindMethod(request);
        if (method == null)
        {
            return;
        }

        var headers = request.Headers;
        if (method.IsDefined(typeof(CustomerTokenHeaderAttribute), true) && !headers.Contains(TokenHeaderConst.CustomerTokenHeader))
        {
            headers.TryAddWithoutValidation(TokenHeaderConst.CustomerTokenHeader, "token");
        }

        var guestParameter = method.GetParameters().FirstOrDefault(p => p.IsDefined(typeof(GuestEmailHeaderAttribute), true));
        if (guestParameter == null)
        {
            return;
        }

        if (!request.Options.TryGetValue(GuestEmailOption, out var guestEmail))
        {
            guestEmail = TakeQueryValue(request, guestParameter.GetCustomAttribute<AliasAsAttribute>()?.Name ?? guestParameter.Name);
            request.Options.Set(GuestEmailOption, guestEmail);
        }

        if (guestEmail != null && !headers.Contains(TokenHeaderConst.GuestEmailHeader))
        {
            headers.TryAddWithoutValidation(TokenHeaderConst.GuestEmailHeader, guestEmail);
        }
    }

    private static MethodInfo FindMethod(HttpRequestMessage request)
    {
        if (request == null
            || !request.Options.TryGetValue(new HttpRequestOptionsKey<Type>(HttpRequestMessageOptions.InterfaceType), out var api)
            || !request.Options.TryGetValue(new HttpRequestOptionsKey<string>(HttpRequestMessageOptions.MethodName), out var name))
        {
            return null;
        }

        request.Options.TryGetValue(new HttpRequestOptionsKey<string>(HttpRequestMessageOptions.RelativePathTemplate), out var path);
        var methods = api.GetMethods().Concat(api.GetInterfaces().SelectMany(i => i.GetMethods())).Where(m => m.Name == name).ToList();
        // Overloads share a name; the path template tells them apart.
        return methods.FirstOrDefault(m => m.GetCustomAttribute<HttpMethodAttribute>()?.Path == path) ?? methods.FirstOrDefault();
    }

    private static string TakeQueryValue(HttpRequestMessage request, string name)
    {
        var uri = request.RequestUri;
        var pairs = (uri?.Query ?? string.Empty).TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries).ToList();
        var pair = pairs.FirstOrDefault(p => Uri.UnescapeDataString(p.Split('=')[0]) == name);
        if (pair == null)
        {
            return null;
        }

        pairs.Remove(pair);
        request.RequestUri = new UriBuilder(uri) { Query = string.Join("&", pairs) }.Uri;
        return Uri.UnescapeDataString(pair.Substring(pair.IndexOf('=') + 1));
    }
}
