using System;

namespace CyleRa.Compete.Bootstrapping
{
    /// <summary>
    /// Runs the app's registrations in order: the platform's own services first (the common ones
    /// resolve some of them while registering), then <see cref="RegisterCommon"/>, then
    /// <see cref="PostRegister"/>, which configures services that are now all registered.
    /// </summary>
    public class DependencyLoader
    {
        private readonly object sync = new object();
        private bool loaded;

        public Action RegisterCommon { get; set; }

        public Action PostRegister { get; set; }

        /// <summary>
        /// The head's entry: runs once; later calls do nothing.
        /// </summary>
        public void Load(Action registerPlatformDependencies)
        {
            lock (sync)
            {
                if (loaded)
                {
                    return;
                }

                loaded = true;
                registerPlatformDependencies?.Invoke();
                RegisterCommon?.Invoke();
                PostRegister?.Invoke();
            }

            AppServicesHelper.NotifyReady();
        }
    }
}
