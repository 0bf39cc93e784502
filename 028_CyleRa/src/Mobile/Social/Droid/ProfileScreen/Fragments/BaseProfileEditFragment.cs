/*
 * Base class for full-screen profile edit forms: it inflates a shared layout, wires a toolbar,
 * Cancel and Save buttons, and leaves the form body and the save action to subclasses. An
 * unsaved-changes flag controls whether Save is enabled and is read by a back-press callback
 * registered while the fragment is started. Cancel, the toolbar close icon and the system back
 * button all go through the activity's back-press dispatcher, so that callback sees them. A
 * successful save clears the flag, pops this fragment off the back stack directly and then
 * notifies listeners.
 */
using System;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Widget;
using AndroidX.Fragment.App;
using AndroidX.SwipeRefreshLayout.Widget;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using CyleRa.Mobile.Social.Droid.ProfileScreen.Helpers;
using static _Microsoft.Android.Resource.Designer.Resource;
using Orientation = Android.Widget.Orientation;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace CyleRa.Mobile.Social.Droid.ProfileScreen.Fragments
{
    public abstract class BaseProfileEditFragment : Fragment
    {
        /// <summary>
        /// Invoked at the end of OnSaveOperationSuccess, after the flag is cleared and any close
        /// has been requested.
        /// </summary>
        public Action OnSaveSuccess;

        protected Toolbar Toolbar { get; set; }

        protected SwipeRefreshLayout SwipeRefresh { get; set; }

        protected NestedScrollView ScrollView { get; set; }

        protected LinearLayout ContentView { get; set; }

        protected Button CancelButton { get; set; }

        protected Button SaveButton { get; set; }

        protected ProfileScreenOnBackPressedCallback OnBackPressedCallback { get; set; }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Layout.fragment_profile_edit_view, container, false);
            
            // Order matters: SetupActionButtons must run before SetHasUnsavedChanges, which writes
            // SaveButton.Enabled, and subclasses building the content can rely on the toolbar and
            // buttons already existing.
            this.SetupView(view, container);
            this.SetupNavigationBar(view, container);
            this.SetupActionButtons(view, container);
            this.SetupContentView(view, container);
            // Starts clean, so Save is disabled until a subclass reports a change.
            SetHasUnsavedChanges(false);

            return view;
        }

        public override void OnStart()
        {
            base.OnStart();

            // Created once and reused across start/stop cycles; the lambda reads HasUnsavedChanges
            // at back-press time, not its value now.
            OnBackPressedCallback ??= new ProfileScreenOnBackPressedCallback(Activity, () => HasUnsavedChanges, true);
            OnBackPressedCallback.Enabled = true;
            ((AndroidX.Activity.ComponentActivity)Activity)?.OnBackPressedDispatcher.AddCallback(this, OnBackPressedCallback);
        }

        public override void OnStop()
        {
            // Disabled rather than removed, so back presses while stopped bypass the
            // unsaved-changes check.
            OnBackPressedCallback.Enabled = false;
            
            base.OnStop();
        }

        protected virtual void SetupView(View view, ViewGroup container)
        {
            SwipeRefresh = view.FindViewById<SwipeRefreshLayout>(Resource.Id.swipeRefresh);
            ScrollView = view.FindViewById<NestedScrollView>(Resource.Id.scrollView);
            ContentView = view.FindViewById<LinearLayout>(Resource.Id.contentView);
            SwipeRefresh.Enabled = false;
        }

        protected virtual void SetupNavigationBar(View view, ViewGroup container)
        {
            Toolbar = view.FindViewById<Toolbar>(Resource.Id.toolbar);
            // Assumes the host is an AppCompatActivity; any other host makes activity null and the
            // next line throws.
            var activity = Activity as AppCompatActivity;
            activity.SetSupportActionBar(Toolbar);
            activity.SupportActionBar.Title = null;
            activity.SupportActionBar.SetHomeAsUpIndicator(_Microsoft.Android.Resource.Designer.Resource.Drawable.ic_close_white_24dp);
            activity.SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            activity.SupportActionBar.SetHomeButtonEnabled(true);

            // Not forced, so the close icon behaves like a back press and passes through the
            // callback.
            Toolbar.NavigationClick += (sender, e) => DismissView();
        }

        protected virtual void SetupActionButtons(View view, ViewGroup container)
        {
            CancelButton = view.FindViewById<Button>(Resource.Id.cancelButton);
            CancelButton.Click += OnCancelEvent;
            
            SaveButton = view.FindViewById<Button>(Resource.Id.saveButton);
            SaveButton.Click += OnSaveEvent;
        }

        protected abstract void SetupContentView(View view, ViewGroup container);

        /// <summary>
        /// forceClose pops the back stack directly, skipping the dispatcher and the unsaved-changes
        /// callback; otherwise the dispatcher runs, so an enabled callback handles the press first.
        /// Does nothing if the host is not an AppCompatActivity.
        /// </summary>
        protected virtual void DismissView(bool forceClose = false)
        {
            var activity = Activity as AppCompatActivity;
            if (activity != null)
            {
                if (forceClose)
                {
                    activity.SupportFragmentManager.PopBackStack();
                }
                else
                {
                    activity.OnBackPressedDispatcher.OnBackPressed();
                }
            }
        }

        protected virtual bool CloseOnSuccessfulSave => true;

        public virtual bool HasUnsavedChanges { get; protected set; }

        /// <summary>
        /// Single place that keeps the flag and the Save button's enabled state in step; call only
        /// after SetupActionButtons.
        /// </summary>
        protected virtual void SetHasUnsavedChanges(bool hasUnsavedChanges)
        {
            HasUnsavedChanges = hasUnsavedChanges;
            SaveButton.Enabled = hasUnsavedChanges;
        }
        
        protected virtual void OnSaveOperationSuccess()
        {
            // Cleared first so that the callback, if it runs, sees no pending changes.
            SetHasUnsavedChanges(false);
            
            if (CloseOnSuccessfulSave)
            {
                DismissView(true);
            }

            OnSaveSuccess?.Invoke();
        }

        protected virtual void OnCancelEvent(object sender, EventArgs e)
        {
            DismissView();
        }

        protected abstract void OnSaveEvent(object sender, EventArgs e);
    }
}
