// Stands in for Android.App.Activity (Mono.Android), the UI half: a screen with a window whose
// content view it sets; the stand-in's Instrumentation runs its lifecycle and tells the
// application's lifecycle callbacks.
using System;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public partial class Activity
    {
        Window window;

        public Activity()
        {
        }

        public Window Window => window ?? (window = new Window(this));

        public LayoutInflater LayoutInflater => LayoutInflater.From(this);

        public Application Application => Instrumentation.Current?.Application;

        public Intent Intent { get; set; }

        public bool IsFinishing { get; private set; }

        public bool IsDestroyed { get; private set; }

        /// <summary>Whether the activity is between OnResume and OnPause.</summary>
        public bool IsResumed { get; private set; }

        public string Title { get; set; }

        /// <summary>The result the activity returns to its caller when it finishes.</summary>
        public Result ResultCode { get; private set; } = Result.Canceled;

        public Intent ResultData { get; private set; }

        public void SetContentView(int layoutResID)
        {
            Window.ContentParent.RemoveAllViews();
            LayoutInflater.Inflate(layoutResID, Window.ContentParent, true);
        }

        public void SetContentView(View view)
        {
            Window.ContentParent.RemoveAllViews();
            Window.ContentParent.AddView(view);
        }

        public View FindViewById(int id) => Window.DecorView.FindViewById(id);

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        /// <summary>Runs the action on the UI thread: at once on the UI lock (see Instrumentation).</summary>
        public void RunOnUiThread(Action action) => Instrumentation.RunOnUi(action);

        public void SetResult(Result resultCode) => SetResult(resultCode, null);

        public void SetResult(Result resultCode, Intent data)
        {
            ResultCode = resultCode;
            ResultData = data;
        }

        public virtual void Finish()
        {
            if (IsFinishing)
                return;
            IsFinishing = true;
            Instrumentation.Current?.Finished(this);
        }

        /// <summary>The back key: finishes the activity.</summary>
        public virtual void OnBackPressed() => Finish();

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        /// <summary>An intent for the running activity (its launch mode is singleTop or singleTask).</summary>
        protected virtual void OnNewIntent(Intent intent)
        {
        }

        internal virtual void PerformCreate(Bundle savedInstanceState)
        {
            OnCreate(savedInstanceState);
            Application?.Dispatch(c => c.OnActivityCreated(this, savedInstanceState));
        }

        internal virtual void PerformStart()
        {
            OnStart();
            Application?.Dispatch(c => c.OnActivityStarted(this));
        }

        internal virtual void PerformResume()
        {
            IsResumed = true;
            OnResume();
            Application?.Dispatch(c => c.OnActivityResumed(this));
        }

        internal virtual void PerformPause()
        {
            IsResumed = false;
            OnPause();
            Application?.Dispatch(c => c.OnActivityPaused(this));
        }

        internal virtual void PerformStop()
        {
            OnStop();
            Application?.Dispatch(c => c.OnActivityStopped(this));
        }

        internal virtual void PerformDestroy()
        {
            IsDestroyed = true;
            Dialog.RemoveWindowsOf(this);
            OnDestroy();
            Application?.Dispatch(c => c.OnActivityDestroyed(this));
        }

        internal void PerformNewIntent(Intent intent) => OnNewIntent(intent);

        internal void PerformActivityResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);
    }
}
