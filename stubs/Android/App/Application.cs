// Stands in for Android.App.Application (Mono.Android): the app's process-wide context; it tells
// its registered lifecycle callbacks about every activity; its synchronization context runs what is
// posted to it on the UI thread.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
    [Register("android/app/Application", DoNotGenerateAcw = true)]
    public class Application : ContextWrapper
    {
        readonly List<IActivityLifecycleCallbacks> callbacks = new List<IActivityLifecycleCallbacks>();

        public Application()
        {
        }

        protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>The running app's context.</summary>
        public static Context Context => Instrumentation.Current?.Application;

        public override Context ApplicationContext => this;

        /// <summary>The UI thread's synchronization context: what is posted to it runs on the UI thread.</summary>
        public static System.Threading.SynchronizationContext SynchronizationContext { get; } = new UiSynchronizationContext();

        public virtual void OnCreate()
        {
        }

        public void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback)
        {
            lock (callbacks)
                callbacks.Add(callback);
        }

        public void UnregisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback)
        {
            lock (callbacks)
                callbacks.Remove(callback);
        }

        internal void Dispatch(Action<IActivityLifecycleCallbacks> call)
        {
            IActivityLifecycleCallbacks[] all;
            lock (callbacks)
                all = callbacks.ToArray();
            foreach (var callback in all)
                call(callback);
        }

        /// <summary>Stands in for Application.ActivityLifecycleCallbacks.</summary>
        public interface IActivityLifecycleCallbacks
        {
            void OnActivityCreated(Activity activity, Bundle savedInstanceState);

            void OnActivityStarted(Activity activity);

            void OnActivityResumed(Activity activity);

            void OnActivityPaused(Activity activity);

            void OnActivityStopped(Activity activity);

            void OnActivitySaveInstanceState(Activity activity, Bundle outState);

            void OnActivityDestroyed(Activity activity);
        }
    }

    /// <summary>Runs what is posted on the UI thread, after the action running there.</summary>
    sealed class UiSynchronizationContext : System.Threading.SynchronizationContext
    {
        public override void Post(System.Threading.SendOrPostCallback d, object state) => Instrumentation.Post(() => d(state));

        public override void Send(System.Threading.SendOrPostCallback d, object state) => Instrumentation.RunOnUi(() => d(state));
    }
}
