/*
 * Helpers over WeakReference<T>. GetTargetOrDefault returns the target, or null once it is
 * collected. IfNotNull runs the handler only when both the reference and its target exist, and
 * keeps the target strongly held during the call.
 */
using System;

namespace CyleRa.Compete.Library
{
    public static class WeakReferenceExtensions {
        public static T GetTargetOrDefault<T>(this WeakReference<T> weakReference) where T : class
        {
            return weakReference.TryGetTarget(out var target) ? target : default(T);
        }

        public static void IfNotNull<T>(this WeakReference<T> weakReference, Action<T> handler) where T : class
        {
            var target = weakReference?.GetTargetOrDefault();

            if (target != null)
            {
                handler?.Invoke(target);
            }
        }
    }
}
