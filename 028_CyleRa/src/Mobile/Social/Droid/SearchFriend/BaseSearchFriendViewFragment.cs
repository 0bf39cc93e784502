/*
 * Hosts the find-friend screen: it collects tab fragments from the subclass, sorts them and shows
 * the chosen one in a single container. OnCreate builds the tab list before OnCreateView runs.
 * OnCreateView then inflates the layout and wires the toolbar, the tab bar and the invite panel.
 * TabLayout selection events swap fragments through RefreshContainerView, and posSelected stops
 * the same tab from being shown twice. A lazily created view model supplies the invite text and
 * handles invite taps, and OnDestroy asks every tab to unsubscribe.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using Google.Android.Material.Tabs;
using CyleRa.Social.ViewModels.SearchFriend;
using CyleRa.Social.ViewModels.Utils;

namespace CyleRa.Mobile.Social.Droid.SearchFriend
{
    public abstract class BaseSearchFriendViewFragment : BaseSocialModuleFragment
    {
        /// <summary>
        /// -1 means no tab has been chosen through the tab bar yet, so the first selection at any
        /// position passes the equality check.
        /// </summary>
        protected int posSelected = -1;

        /// <summary>
        /// Filled in OnCreate and sorted by each tab's Index. Position i here is matched to tab i
        /// of the TabLayout.
        /// </summary>
        protected IList<BaseSearchFriendTabViewFragment> searchFriendTabs;

        protected TabLayout tabBarLy;

        protected BaseSearchFriendViewModel ViewModel { get; set; }

        protected LinearLayout InviteLayout { get; set; }

        protected TextView InviteTextView { get; set; }

        protected TextView InviteDescriptionTextView { get; set; }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // This runs in OnCreate so searchFriendTabs exists before OnCreateView calls
            // SetupTabs, which indexes into it.
            SetupFragments();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_search_friend_container_view, container, false);
            SetupToolbar(view);
            SetupTabs(view);
            SetupInviteView(view);
            return view;
        }

        protected virtual void SetupInviteView(View view)
        {
            // A subclass can assign ViewModel before this point. Otherwise CreateViewModel
            // supplies the default.
            if (ViewModel == null)
            {
                ViewModel = CreateViewModel();
            }

            InviteLayout = view.FindViewById<LinearLayout>(Resource.Id.inviteLayout);
            InviteTextView = view.FindViewById<TextView>(Resource.Id.inviteTextView);
            InviteDescriptionTextView = view.FindViewById<TextView>(Resource.Id.inviteDescriptionTextView);

            InviteTextView.BackgroundTintList = ColorStateList.ValueOf(new Color(AndroidX.Core.Content.ContextCompat.GetColor(Context, Resource.Color.primary)));

            // The panel starts hidden and only appears once ShowInviteView(true) is called.
            InviteLayout.Visibility = ViewStates.Gone;
            InviteLayout.Click += (s, e) => InviteBtnClick();
            InviteDescriptionTextView.Text = ViewModel.InviteDescriptionText;
        }

        protected virtual void InviteBtnClick()
        {
            ViewModel?.SendInvite();
        }

        public virtual void ShowInviteView(bool ShowInviteView)
        {
            InviteLayout.Visibility = ShowInviteView ? ViewStates.Visible : ViewStates.Gone;
        }

        protected virtual BaseSearchFriendViewModel CreateViewModel()
        {
            return new BaseSearchFriendViewModel();
        }

        protected virtual void SetupFragments()
        {
            // Example: if CreateTabs returns tabs with Index 1 and 0, the Index 0 tab ends up at
            // position 0 and is shown first.
            searchFriendTabs = CreateTabs()?.OrderBy(x => x.Index).ToList();
            // A null or empty tab list throws ArgumentException, which aborts fragment creation.
            if (!(searchFriendTabs?.Count > 0))
            {
                throw new ArgumentException("Need to define tabs");
            }
        }

        protected abstract IList<BaseSearchFriendTabViewFragment> CreateTabs();

        protected virtual void SetupTabs(View view)
        {
            tabBarLy = view.FindViewById<TabLayout>(Resource.Id.tabBarLy);

            // The inflated TabLayout must already declare at least as many tabs as
            // searchFriendTabs holds, because GetTabAt is not checked here.
            for (var i = 0; i < searchFriendTabs.Count; i++)
            {
                tabBarLy.GetTabAt(i).SetText(searchFriendTabs[i].TabTitle);
            }

            // The tab bar stays hidden, so only the first fragment is visible unless a subclass
            // makes the bar visible.
            tabBarLy.Visibility = ViewStates.Gone;
            tabBarLy.TabSelected += OnTabChanged;
            var firstFragment = searchFriendTabs[0];
            // The first fragment is shown directly without updating posSelected, so posSelected
            // stays -1 until the user picks a tab.
            ReplaceViewController(firstFragment);
        }

        protected virtual void OnTabChanged(object sender, TabLayout.TabSelectedEventArgs e)
        {
            RefreshContainerView(e.Tab.Position);
        }

        protected virtual void RefreshContainerView(int position)
        {
            // Re-selecting the tab already shown does nothing, so no fragment transaction runs.
            if (position == posSelected)
            {
                return;
            }

            var tab = searchFriendTabs[position];
            ReplaceViewController(tab);
            // This is read back from the TabLayout rather than taken from the position argument.
            posSelected = tabBarLy.SelectedTabPosition;
        }

        protected virtual void ReplaceViewController(Fragment newFragment)
        {
            ShowFragment(Resource.Id.tabContainerLy, newFragment);
        }


        protected virtual void SetupToolbar(View view)
        {
            var toolbar = view.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);

            // The toolbar is only installed when the host is an AppCompatActivity. It gets a close
            // icon, and tapping it goes through the activity's back dispatcher.
            if (Activity is AppCompatActivity activity)
            {
                activity.SetSupportActionBar(toolbar);
                activity.SupportActionBar.Title = CommonText.FindFriendTitle;
                activity.SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.ic_close_white_24dp);
                activity.SupportActionBar.SetDisplayHomeAsUpEnabled(true);
                activity.SupportActionBar.SetHomeButtonEnabled(true);
                toolbar.NavigationClick += (sender, e) => activity.OnBackPressedDispatcher.OnBackPressed();
            }
        }

        public override void OnDestroy()
        {
            // Each tab releases its own subscriptions before base teardown. Null entries are
            // skipped.
            foreach (var tab in searchFriendTabs)
            {
                tab?.Unsubscribe();
            }
            base.OnDestroy();
        }
    }
}
