/*
 * Each property builds a new Unity lifetime manager on every access; the transient instance
 * manager is a PerResolveLifetimeManager, not a TransientLifetimeManager.
 */
using Unity.Lifetime;

namespace CyleRa.Compete;

public static class LifetimeManagers
{
    public static ITypeLifetimeManager SingletonTypeManager => new SingletonLifetimeManager();
    public static ITypeLifetimeManager TransientTypeManager => new TransientLifetimeManager();

    public static IInstanceLifetimeManager SingletonInstanceManager => new SingletonLifetimeManager();
    public static IInstanceLifetimeManager TransientInstanceManager => new PerResolveLifetimeManager();
}
