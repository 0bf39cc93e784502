/*
 * Keeps one process-wide resolver, set by the first Initialize call that passes a non-null one.
 * Get returns null until then and otherwise resolves through it under a lock.
 */
#region Using Directives

#endregion

namespace Cylera.Mobile.Services.IoC
{
    public sealed class ServiceLocator
    {
        private static readonly ServiceLocator instance = new ServiceLocator();
        public static void Initialize(IServiceIoCLocator serviceLocator)
        {
            if (instance.locator == null) instance.locator = serviceLocator;
        }
        private IServiceIoCLocator locator;
        public static TFrom Get<TFrom>()
        where TFrom : class
        {
			lock (instance) {
				return instance.locator == null ? (TFrom)null : instance.locator.Resolve<TFrom>();
			}
        }
    }
}
