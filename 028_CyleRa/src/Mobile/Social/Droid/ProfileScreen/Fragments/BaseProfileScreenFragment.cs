/*
 * Base class for profile screens that show a collapsing app bar with the user's photo, a main
 * action button and a subclass-built content area. OnCreateView inflates one layout and runs the
 * setup steps in a fixed order, each storing the views it finds in protected properties that later
 * steps and subclasses use. As the app bar scrolls, the toolbar title appears only when the bar is
 * fully collapsed. Navigation goes through the hosting activity: back via its dispatcher, forward
 * by pushing fragments onto a ProfileScreenActivity. Subclasses supply the content and the action
 * button's behaviour, and can hide that button.
 */
using System;
using Android.Graphics;
using Android.Graphics.Drawables;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Widget;
using AndroidX.Fragment.App;
using AndroidX.SwipeRefreshLayout.Widget;
using Android.OS;
using Android.Views;
using Android.Widget;
using CyleRa.Mobile.AppTheme.Droid;
using CyleRa.Mobile.Social.Droid.ProfileScreen.Activities;
using CyleRa.Mobile.Social.Droid.Util;
using CyleRa.Social.ViewModels.ProfileScreen.Util;
using static _Microsoft.Android.Resource.Designer.Resource;
using Orientation = Android.Widget.Orientation;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace CyleRa.Mobile.Social.Droid.ProfileScreen.Fragments
{
    public abstract class BaseProfileScreenFragment : BaseSocialModuleFragment
    {
        protected Toolbar Toolbar { get; set; }

        protected SwipeRefreshLayout SwipeRefresh { get; set; }

        protected NestedScrollView ScrollView { get; set; }

        protected LinearLayout ContentView { get; set; }

        protected Button ProfileActionButton { get; set; }

        protected ImageView UserPhotoView { get; set; }

        protected Button EditUserPhotoButton { get; set; }

        protected ProgressBar EditUserPhotoProgressbar { get; set; }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Layout.fragment_profile_screen_view, container, false);
            
            this.SetupView(view, container);
            this.SetupNavigationBar(view, container);
            this.SetupUserPhotoView(view, container);
            this.SetupProfileActionButton(view, container);
            // Runs last so subclasses can use the toolbar, photo views and action button already
            // found.
            this.SetupContentView(view, container);

            return view;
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
            var activity = Activity as AppCompatActivity;
            // Cleared so no title shows while the app bar is expanded; OnAppBayLayoutOffsetChanged
            // sets it once the bar collapses.
            Toolbar.Title = string.Empty;
            activity.SetSupportActionBar(Toolbar);
            activity.SupportActionBar.SetHomeAsUpIndicator(_Microsoft.Android.Resource.Designer.Resource.Drawable.ic_close_white_24dp);
            activity.SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            activity.SupportActionBar.SetHomeButtonEnabled(true);

            // The toolbar close icon is routed through OnBackEvent, so subclasses can override
            // what it does.
            Toolbar.NavigationClick += OnBackEvent;

            var appBayLayout = view.FindViewById<Google.Android.Material.AppBar.AppBarLayout>(Resource.Id.appBayLayout);
            appBayLayout.OffsetChanged += OnAppBayLayoutOffsetChanged;
        }

        /// <summary>
        /// -1 means not yet measured; the first offset event caches the app bar's total scroll
        /// range and later events reuse it.
        /// </summary>
        protected int scrollRange = -1;

        /// <summary>
        /// Tracks whether the title is currently set, so it is cleared only once when the bar
        /// starts to expand, not on every offset event.
        /// </summary>
        protected bool isTitleShowed;

        protected virtual void OnAppBayLayoutOffsetChanged(object sender, Google.Android.Material.AppBar.AppBarLayout.OffsetChangedEventArgs e)
        {
            var appBarLayout = sender as Google.Android.Material.AppBar.AppBarLayout;

            if (scrollRange == -1) scrollRange = appBarLayout.TotalScrollRange;

            // VerticalOffset runs from 0 when expanded to minus the scroll range when collapsed.
            // With a range of 300, an offset of -300 gives 0 and shows the title; -150 gives 150
            // and clears a shown title.
            if (scrollRange + e.VerticalOffset == 0)
            {
                Toolbar.Title = CyleRa.Social.ViewModels.ProfileScreen.Util.Resource.Profile;
                isTitleShowed = true;
            }
            else if (isTitleShowed)
            {
                { 
                   Toolbar.Title = string.Empty; 
                   isTitleShowed = false;
                }
            }
        }

        protected virtual void SetupUserPhotoView(View view, ViewGroup container)
        {
            var placeholderImageView = view.FindViewById<ImageView>(Resource.Id.placeholderImageView);
            var brandLogoDrawable = DroidDrawables.BrandLogoCompactLight;
            // The brand logo is scaled to fit a 120dp by 120dp box; if no logo drawable exists,
            // the placeholder image is cleared.
            var placeholderDrawable = brandLogoDrawable == null ? null : CyleRa.Social.Droid.Utils.BitmapUtil.MaxResize(brandLogoDrawable, Resources, DisplayMetricsUtil.DipToPx(Resources, 120), DisplayMetricsUtil.DipToPx(Resources, 120));
            placeholderImageView.SetImageDrawable(placeholderDrawable);

            UserPhotoView = view.FindViewById<ImageView>(Resource.Id.userPhotoImageView);
            EditUserPhotoButton = view.FindViewById<Button>(Resource.Id.editUserPhotoButton);
            EditUserPhotoProgressbar = view.FindViewById<ProgressBar>(Resource.Id.editUserPhotoProgressbar);
            EditUserPhotoButton.Text = CyleRa.Social.ViewModels.ProfileScreen.Util.Resource.EditProfilePhoto;
        }

        protected virtual void SetupProfileActionButton(View view, ViewGroup container)
        {
            ProfileActionButton = view.FindViewById<Button>(Resource.Id.profileActionButton);
            ProfileActionButton.Click += OnProfileActionEvent;
        }

        protected abstract void SetupContentView(View view, ViewGroup container);

        protected virtual void DismissView()
        {
            var activity = Activity as AppCompatActivity;
            if (activity != null)
            {
                activity.OnBackPressedDispatcher.OnBackPressed();
            }
        }

        /// <summary>
        /// Pushes the fragment only when hosted by ProfileScreenActivity; with any other host the
        /// call does nothing.
        /// </summary>
        protected virtual void ShowView(Fragment fragment)
        {
            var activity = Activity as ProfileScreenActivity;
            if (activity != null)
            {
                activity.PushFragment(fragment);
            }
        }

        protected virtual void OnBackEvent(object sender, EventArgs e)
        {
            DismissView();
        }

        /// <summary>
        /// Subclasses decide what the main action button does; it is wired to this handler in
        /// SetupProfileActionButton.
        /// </summary>
        protected abstract void OnProfileActionEvent(object sender, EventArgs e);

        protected virtual void SetProfileActionButtonHidden(bool hidden, bool animated = true, float duration = 0.3f)
        {
            // The button's parent container is hidden, not the button itself; Gone also removes
            // the space it takes in the layout.
            if (ProfileActionButton.Parent is View parentContainerView)
            {
                parentContainerView.Visibility = hidden ? ViewStates.Gone : ViewStates.Visible;   
            }

            // While the button is shown, the scroll view gets 84dp of bottom padding so the end of
            // the content can scroll clear of the button area; when hidden, the padding returns to
            // 0.
            var scrollViewPaddingBottom = hidden ? 0 : DisplayMetricsUtil.DipToPx(base.Resources, 84);
            ScrollView.SetPadding(0, 0, 0, scrollViewPaddingBottom);
        }
    }
}
