using System;
using System.Collections.Generic;

namespace CyleRa.Compete.Bootstrapping
{
    /// <summary>
    /// Holds work that needs the registered services (a deep link opened while the app is still
    /// starting) until <see cref="DependencyLoader"/> has run every registration.
    /// </summary>
    public static class AppServicesHelper
    {
        private static readonly object sync = new object();
        private static readonly Queue<Action> pending = new Queue<Action>();

        public static bool IsReady { get; private set; }

        /// <summary>
        /// Runs the action now when the services are ready, otherwise as soon as they are, in the
        /// order queued.
        /// </summary>
        public static void ContinueWhenReady(Action action)
        {
            if (action == null)
            {
                throw new ArgumentNullException(nameof(action));
            }

            lock (sync)
            {
                if (!IsReady)
                {
                    pending.Enqueue(action);
                    return;
                }
            }

            action();
        }

        /// <summary>
        /// Called once the registrations are done; runs what was waiting.
        /// </summary>
        internal static void NotifyReady()
        {
            Action[] waiting;
            lock (sync)
            {
                IsReady = true;
                waiting = pending.ToArray();
                pending.Clear();
            }

            foreach (var action in waiting)
            {
                action();
            }
        }
    }
}
