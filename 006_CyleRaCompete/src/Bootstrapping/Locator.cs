using System;
using Unity;
using Unity.Lifetime;

namespace CyleRa.Compete.Bootstrapping
{
    /// <summary>
    /// The app's service locator over one Unity container. Get of an interface or abstract class
    /// that nothing registered gives null, so optional platform services can be left out; an
    /// unregistered concrete class is built by Unity from its longest satisfiable constructor.
    /// </summary>
    public static class Locator
    {
        private static readonly IUnityContainer container = new UnityContainer();

        public static T Get<T>()
        {
            var type = typeof(T);
            if ((type.IsInterface || type.IsAbstract) && !container.IsRegistered(type))
            {
                return default;
            }

            return container.Resolve<T>();
        }

        /// <summary>
        /// A singleton is one per implementing class: when several interfaces are registered as
        /// singletons of the same class, they all resolve to the same instance.
        /// </summary>
        public static void RegisterType<TFrom, TTo>(ITypeLifetimeManager lifetime = null) where TTo : TFrom
        {
            if (lifetime is SingletonLifetimeManager && typeof(TFrom) != typeof(TTo) && !typeof(TTo).IsAbstract)
            {
                if (!container.IsRegistered(typeof(TTo)))
                {
                    container.RegisterType<TTo>(lifetime);
                }

                container.RegisterFactory<TFrom>(c => c.Resolve<TTo>());
                return;
            }

            container.RegisterType<TFrom, TTo>(lifetime);
        }

        public static void RegisterType<T>(ITypeLifetimeManager lifetime = null)
        {
            container.RegisterType<T>(lifetime);
        }

        public static void RegisterInstance<T>(T instance, IInstanceLifetimeManager lifetime = null)
        {
            container.RegisterInstance<T>(instance, lifetime);
        }
    }
}
