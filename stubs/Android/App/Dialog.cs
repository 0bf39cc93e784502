// Stands in for Android.App.Dialog (Mono.Android): a window over an activity. Showing it puts its
// window on screen (Instrumentation.Windows); back cancels it when it is cancelable.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    [Register("android/app/Dialog", DoNotGenerateAcw = true)]
    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        static readonly List<Dialog> showing = new List<Dialog>();
        bool created;

        public Dialog(Context context)
        {
            Context = context;
            Window = new Window(context);
        }

        public Dialog(Context context, int themeResId) : this(context)
        {
            ThemeResId = themeResId;
        }

        /// <summary>The dialogs on screen, in the order they were shown.</summary>
        internal static IReadOnlyList<Dialog> Showing
        {
            get
            {
                lock (showing)
                    return showing.ToList();
            }
        }

        public Context Context { get; }

        public Window Window { get; }

        public int ThemeResId { get; }

        public bool IsShowing { get; private set; }

        public bool Cancelable { get; private set; } = true;

        public bool CanceledOnTouchOutside { get; private set; } = true;

        public bool HasTitle { get; private set; } = true;

        public event EventHandler CancelEvent;

        public event EventHandler DismissEvent;

        public void SetCancelable(bool flag) => Cancelable = flag;

        public void SetCanceledOnTouchOutside(bool cancel) => CanceledOnTouchOutside = cancel;

        public bool RequestWindowFeature(int featureId)
        {
            if (featureId == (int)WindowFeatures.NoTitle)
                HasTitle = false;
            return true;
        }

        public void SetContentView(View view)
        {
            var content = (ViewGroup)Window.DecorView.FindViewById(Android.Resource.Id.Content);
            content.RemoveAllViews();
            view.Parent = null;
            content.AddView(view);
        }

        public View FindViewById(int id) => Window.DecorView.FindViewById(id);

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        /// <summary>Makes the content (OnCreate, once) without showing the dialog.</summary>
        public void Create()
        {
            if (created)
                return;
            created = true;
            OnCreate(null);
        }

        /// <summary>Puts the window on screen; one over a destroyed activity never gets there (Android refuses its window).</summary>
        public virtual void Show()
        {
            if (IsShowing || Context is Activity { IsDestroyed: true })
                return;
            Create();
            IsShowing = true;
            lock (showing)
                showing.Add(this);
        }

        public virtual void Dismiss()
        {
            if (!IsShowing)
                return;
            IsShowing = false;
            lock (showing)
                showing.Remove(this);
            DismissEvent?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Takes the dialogs of a destroyed activity off the screen, as Android drops a leaked window.</summary>
        internal static void RemoveWindowsOf(Context context)
        {
            lock (showing)
            {
                foreach (var dialog in showing.Where(d => d.Context == context))
                    dialog.IsShowing = false;
                showing.RemoveAll(d => d.Context == context);
            }
        }

        /// <summary>Cancels the dialog: tells the cancel listeners, then dismisses it.</summary>
        public void Cancel()
        {
            CancelEvent?.Invoke(this, EventArgs.Empty);
            Dismiss();
        }

        /// <summary>The back key: cancels a cancelable dialog.</summary>
        public virtual void OnBackPressed()
        {
            if (Cancelable)
                Cancel();
        }
    }
}
