// Stands in for Akavache's ISecureBlobCache: the cache meant for secrets (tokens, credentials).
namespace Akavache
{
    public interface ISecureBlobCache : IBlobCache
    {
    }
}
