/*
 * Opens embedded resources of one assembly by a short name. The name is matched case-insensitively
 * against the end of each manifest resource name, and the first match is cached so repeat lookups
 * skip the scan. The assembly is fixed at construction, and the manifest name list is read once,
 * on the first lookup.
 */
using System.Reflection;

namespace CyleRa.Mobile.AppTheme.Core;


public class ResourceLoader
{
    private Assembly Assembly { get; set; }
    private string[]? ResourceNames { get; set; }

    private IDictionary<string, string> ResourceNameMap { get; set; } = new Dictionary<string, string>();

    public ResourceLoader(string assemblyName)
    {
        Assembly = Assembly.Load(assemblyName) ?? throw new ArgumentException(
            "Unable to load assembly with name `"
                + assemblyName + "`");
    }

    public ResourceLoader(Type exportedType)
    {
        Assembly? assembly = exportedType?.GetTypeInfo()?.Assembly;
        assembly = assembly ?? throw new ArgumentException(
            "Unable to locate assembly for type `"
                + exportedType?.Name + "`");
        Assembly = assembly;
    }
    
    public Stream? GetResourceStream(string resourceName)
    {
        if (resourceName == null)
        {
            throw new ArgumentNullException("resourceName");
        }

        Stream? stream = null;
        var manifestResourceName = GetManifestResourceName(resourceName);
        // A name with no match yields null rather than an exception.
        if (!string.IsNullOrEmpty(manifestResourceName)) {
            stream = Assembly?.GetManifestResourceStream(manifestResourceName);
        }

        return stream;
    }

    private string? GetManifestResourceName(string resourceName) {
        string? manifestResourceName = null;
        // A cache hit returns directly; misses are not cached, so a name with no match rescans
        // every time.
        if (ResourceNameMap?.TryGetValue(resourceName, out manifestResourceName) ?? false) {
            return manifestResourceName;
        }

        if (ResourceNames == null) {
            ResourceNames = Assembly?.GetManifestResourceNames();
        }

        foreach (string rName in (ResourceNames ?? new string[0])) {
            // A suffix match takes the first hit in manifest order, so "logo.png" would also match
            // "App.Images.smalllogo.png" if that name comes first.
            if (rName.EndsWith(resourceName, StringComparison.InvariantCultureIgnoreCase)) {
                manifestResourceName = rName;
                break;
            }
        }

        if (!string.IsNullOrEmpty(manifestResourceName)) {
            ResourceNameMap![resourceName] = manifestResourceName;
        }

        return manifestResourceName;
    }
}
