/*
 * Supplies the parent activity or window, typed as plain object.
 */
namespace CyleRa.Compete.Services.WKWs.Interfaces
{
    public interface IAzureClientPlatformProvider
    {
        object ParentActivityOrWindow { get; }
    }
}
