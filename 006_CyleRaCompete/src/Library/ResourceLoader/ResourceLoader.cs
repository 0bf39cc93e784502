/*
 * Wraps the app theme core resource loader, constructed with this wrapper's own type, and forwards
 * lookups of resource streams by name to it.
 */
using CyleRa.Mobile.AppTheme.Core;

namespace CyleRa.Compete.Library.ResourceLoader;

public class ResourceLoader
{
    protected CyleRa.Mobile.AppTheme.Core.ResourceLoader Loader { get; }

    public ResourceLoader() : base()
    {
        Loader = new CyleRa.Mobile.AppTheme.Core.ResourceLoader(typeof(ResourceLoader));
    }

    public Stream? GetResourceStream(string? resourceName)
    {
        return Loader.GetResourceStream(resourceName);
    }
}
