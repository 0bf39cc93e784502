/*
 * Looks up the app's string resource whose name equals the key, and returns the key itself when
 * none exists or it has no text.
 */
using Android.App;

namespace Cylera.Mobile.Services.Authentication.Droid.Utils;

public class AndroidLocalizer : ILocalizer
{
    public string LocalizeString(string key, string comment = null)
    {
        var resId = Application.Context.Resources.GetIdentifier(key, "string", Application.Context.PackageName);
        if (resId != 0)
            return Application.Context.Resources.GetString(resId) ?? key;

        return key;
    }
}
