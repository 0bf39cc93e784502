// Stands in for Android.App.Instrumentation (Mono.Android): what drives the app. The stand-in's
// host (and tests) use it to make the application, start activities and run their lifecycle, see
// the windows on screen, press back, and run code on the UI thread. The UI "thread" is a lock:
// whatever touches views (the host's commands, RunOnUiThread) runs holding it; what such an action
// posts (a spinner's selection news) runs once it ends, before the lock is let go.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public class Instrumentation
    {
        static readonly object ui = new object();
        static readonly Queue<Action> posted = new Queue<Action>();
        static int running;
        readonly List<Activity> activities = new List<Activity>();
        readonly List<Intent> external = new List<Intent>();

        /// <summary>Starts a program run for an installed package (name and version from its manifest).</summary>
        public Instrumentation(string packageName, string versionName)
        {
            PackageManager = new PackageManager(new PackageInfo { PackageName = packageName, VersionName = versionName });
            Microsoft.Maui.ApplicationModel.AppInfo.Installed = packageName;
            Current = this;
        }

        /// <summary>The running program's instrumentation (the last one made).</summary>
        public static Instrumentation Current { get; private set; }

        public PackageManager PackageManager { get; }

        public Application Application { get; private set; }

        /// <summary>The activity stack, bottom first.</summary>
        public IReadOnlyList<Activity> Activities
        {
            get
            {
                lock (ui)
                    return activities.ToList();
            }
        }

        /// <summary>The intents the app handed to the device (store and browser links, share sheets).</summary>
        public IReadOnlyList<Intent> ExternalIntents
        {
            get
            {
                lock (ui)
                    return external.ToList();
            }
        }

        /// <summary>The windows on screen, bottom first: the top activity's, then the dialogs showing over it.</summary>
        public IReadOnlyList<Window> Windows
        {
            get
            {
                lock (ui)
                {
                    var top = activities.LastOrDefault();
                    return (top != null ? new[] { top.Window } : new Window[0]).Concat(DialogsOnTop().Select(d => d.Window)).ToList();
                }
            }
        }

        /// <summary>The dialogs showing over the top activity (another activity's stay behind it, as its window does).</summary>
        IEnumerable<Dialog> DialogsOnTop() => Dialog.Showing.Where(d => d.Context == activities.LastOrDefault() || d.Context is not Activity);

        /// <summary>Makes the application object (of the manifest's application type).</summary>
        public Application NewApplication(Type type)
        {
            Application = (Application)Activator.CreateInstance(type);
            return Application;
        }

        public void CallApplicationOnCreate(Application app) => RunOnMainSync(app.OnCreate);

        /// <summary>Starts the activity an intent names and brings it to resumed, pausing and
        /// stopping the one it covers.</summary>
        public Activity StartActivitySync(Intent intent)
        {
            Activity started = null;
            RunOnMainSync(() =>
            {
                var previous = activities.LastOrDefault();
                if (previous != null && previous.IsResumed)
                    previous.PerformPause();
                started = (Activity)Activator.CreateInstance(intent.ComponentType);
                started.Intent = intent;
                activities.Add(started);
                started.PerformCreate(null);
                started.PerformStart();
                started.PerformResume();
                previous?.PerformStop();
            });
            return started;
        }

        /// <summary>Hands an intent to a running activity as its launch mode asks: the activities over it finish
        /// (singleTask), then it is paused, gets the intent and is resumed.</summary>
        public void NewIntentSync(Activity activity, Intent intent)
        {
            RunOnMainSync(() =>
            {
                foreach (var over in activities.Skip(activities.IndexOf(activity) + 1).Reverse().ToList())
                    over.Finish();
                if (activity.IsResumed)
                    activity.PerformPause();
                activity.PerformNewIntent(intent);
                activity.PerformResume();
            });
        }

        /// <summary>Presses back: cancels the top dialog, else tells the top activity.</summary>
        public void SendBackSync()
        {
            RunOnMainSync(() =>
            {
                var dialog = DialogsOnTop().LastOrDefault();
                if (dialog != null)
                    dialog.OnBackPressed();
                else
                    activities.LastOrDefault()?.OnBackPressed();
            });
        }

        /// <summary>Runs an action on the UI thread and waits for it.</summary>
        public void RunOnMainSync(Action runner) => RunOnUi(runner);

        internal static void RunOnUi(Action action)
        {
            lock (ui)
            {
                running++;
                try
                {
                    action();
                }
                finally
                {
                    running--;
                }

                // What the action posted runs after it, as Android's looper runs the next message.
                while (running == 0 && posted.Count > 0)
                    RunOnUi(posted.Dequeue());
            }
        }

        /// <summary>Runs an action on the UI thread after the one running there (at once when none is).</summary>
        internal static void Post(Action action)
        {
            lock (ui)
            {
                if (running == 0)
                    RunOnUi(action);
                else
                    posted.Enqueue(action);
            }
        }

        internal void ExecStartActivity(Context who, Intent intent)
        {
            if (intent.ComponentType != null)
                StartActivitySync(intent);
            else
            {
                lock (ui)
                    external.Add(intent);
                // The device shows what it was handed, as Maui's share and browser do: the intent (a chooser's, the one
                // it offers) with its data, then its extras, one line each.
                var shown = intent.Chosen ?? intent;
                Microsoft.Maui.DeviceSettings.Record(string.Join(Environment.NewLine, new[] { ("intent: " + shown.Action + " " + shown.Data).TrimEnd() }
                    .Concat(shown.Extras?.KeySet().Select(key => $"intent extra {key}: {shown.Extras.Shown(key)}") ?? Enumerable.Empty<string>())));
            }
        }

        /// <summary>Takes a finishing activity down and resumes the one below it.</summary>
        internal void Finished(Activity activity)
        {
            RunOnMainSync(() =>
            {
                var wasTop = activities.LastOrDefault() == activity;
                if (activity.IsResumed)
                    activity.PerformPause();
                activity.PerformStop();
                activity.PerformDestroy();
                activities.Remove(activity);
                var below = activities.LastOrDefault();
                if (wasTop && below != null)
                {
                    below.PerformActivityResult(0, activity.ResultCode, activity.ResultData);
                    below.PerformStart();
                    below.PerformResume();
                }
            });
        }
    }
}
