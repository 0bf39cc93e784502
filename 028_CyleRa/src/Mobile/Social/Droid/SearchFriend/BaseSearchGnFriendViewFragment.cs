/*
 * Runs the friend-search tab: a search bar over one RecyclerView that switches between suggested
 * friends and search results. SetupViewmodel runs in OnCreate and creates two view models, one for
 * search and one for suggestions, with this fragment as the view manager for both. Typing triggers
 * a search. The view models call back through OnSearchQueryResponse, OnSearchCleared, OnResult and
 * OnError, which decide which adapter the list shows. A SwipeController removes suggestions when
 * they are swiped away. Unsubscribe detaches the adapter events and disposes both view models.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Cylera.Mobile.Services.Common.Droid.Util;
using Cylera.Social.Model;
using CyleRa.Social.ViewModels.Base;
using CyleRa.Social.ViewModels.FriendSuggestions;
using CyleRa.Social.ViewModels.SearchFriend;
using CyleRa.Social.ViewModels.Utils;

namespace CyleRa.Mobile.Social.Droid.SearchFriend
{
    public abstract class BaseSearchGnFriendViewFragment : BaseSearchFriendTabViewFragment,
		ISearchGnFriendViewManager, IBaseSocialViewManager, IFriendSuggestionsViewManager, ISwipeControllerActions
	{
		/// <summary>
		/// Created in OnCreate. SetupRecyclerview reads its ResultsPerPage, so it must exist before
		/// the view is built.
		/// </summary>
		protected SearchGnFriendViewModel viewModel;
		protected FriendSuggestionsViewModel friendSuggestionsViewModel;

		protected EditText searchBar;
		protected RecyclerView recyclerView;
		protected LinearLayoutManager layoutManager;
		/// <summary>
		/// Both adapters live for the whole fragment. The RecyclerView is pointed at one or the
		/// other, and that choice is the state OnResume, OnError and OnResult check.
		/// </summary>
		protected GnFriendAdapter gnFriendAdapter;
		protected FriendsSuggestionAdapter friendsSuggestionAdapter;
		protected SwipeController swipeController;
		protected ItemTouchHelper itemTouchHelper;

		public abstract ISearchGnFriendServiceProvider ServiceProvider { get; }
		public abstract IFriendSuggestionsServiceProvider FriendSuggestionsServiceProvider { get; }

		public abstract void OnItemSelected(ProfileDetails profileSummary);


		/// <summary>
		/// Index 0 sorts this tab first, so the host shows it on open.
		/// </summary>
		public override int Index => 0;

        public override string TabTitle => CommonText.FindFriendTab1;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetupViewmodel();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_search_gn_friend_view, container, false);
            SetupSearchBar(view);
            SetupRecyclerview(view);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // The adapter currently attached tells which list to reload: suggestions, or the
            // search results for the text still in the bar.
            var adapter = recyclerView.GetAdapter();
            if (adapter is FriendsSuggestionAdapter)
            {
                friendSuggestionsViewModel.LoadFriendSuggestions(false);
            }
            else if (adapter is GnFriendAdapter)
            {
                viewModel.PerformSearch(searchBar.Text, false, false);
            }
        }

        protected virtual void SetupRecyclerview(View view)
        {
            recyclerView = view.FindViewById<RecyclerView>(Resource.Id.recyclerView);
            layoutManager = new LinearLayoutManager(Activity.ApplicationContext);
            recyclerView.SetLayoutManager(layoutManager);
            recyclerView.SetItemAnimator(new DefaultItemAnimator());

            // Touching the list hides the keyboard. Handled stays false so the RecyclerView still
            // scrolls and handles taps.
            recyclerView.Touch += (sender, e) =>
            {
                HideKeyboard();
                e.Handled = false;
            };

            gnFriendAdapter = new GnFriendAdapter(viewModel.ResultsPerPage);
            friendsSuggestionAdapter = new FriendsSuggestionAdapter();
            gnFriendAdapter.LoadMore += OnLoadMoreResults;
            gnFriendAdapter.InviteNow += OnInviteNow;
            // The list starts on suggestions and moves to search results once a search response
            // arrives.
            recyclerView.SetAdapter(friendsSuggestionAdapter);
            swipeController = new SwipeController();
            // This fragment receives swipe callbacks through
            // ISwipeControllerActions.OnRecyclerViewSwipedAction.
            swipeController.Initialize(this);
            itemTouchHelper = new ItemTouchHelper(swipeController);
            itemTouchHelper.AttachToRecyclerView(recyclerView);
        }

        protected virtual void OnImageNeeded(object sender, ImageCellEventArgs e)
        {
            viewModel.GetImage(e.FileName, e.CancellationToken, e.OnCompleted, e.OnError);
        }

		protected virtual void OnLoadMoreResults(object sender, string query)
		{
			// The query comes from the adapter's stored currentQuery, so the next page continues
			// the same search.
			viewModel.PerformSearch(query, true, true);
		}

        protected virtual void SetupViewmodel()
        {
            // The numeric arguments are passed as given to each view model. Both view models must
            // be initialized before the view is built.
            viewModel = new SearchGnFriendViewModel(this, ServiceProvider, 10);
            viewModel.Initialize();

            friendSuggestionsViewModel = new FriendSuggestionsViewModel(this, FriendSuggestionsServiceProvider, 25);
            friendSuggestionsViewModel.Initialize();
        }

        protected virtual void SetupSearchBar(View view)
        {
            searchBar = view.FindViewById<EditText>(Resource.Id.searchBar);
            searchBar.Hint = CommonText.FindFriendGnPlaceholder;
            searchBar.TextChanged += OnSearchBarTextChanged;
            searchBar.Touch += OnTouchSearchBar;

        }

        protected virtual void OnTouchSearchBar(object sender, View.TouchEventArgs e)
        {
            // Index 2 of GetCompoundDrawables is the right-hand drawable, in Android's left, top,
            // right, bottom order.
            var drawableRight = 2;
            if (e.Event.Action == MotionEventActions.Up)
            {
                if (searchBar.GetCompoundDrawables()[drawableRight] != null)
                {
                    // This tests whether the touch was released over the close icon. Example: with
                    // Right 1000 and an icon 48 wide, any RawX of 952 or more clears the text.
                    if (e.Event.RawX >= (searchBar.Right - searchBar.GetCompoundDrawables()[drawableRight].Bounds.Width()))
                    {
                        // Clearing the text raises TextChanged, which runs an empty search and
                        // removes the close icon.
                        searchBar.Text = "";
                        HideKeyboard();
                        return;
                    }
                }
            }
            (sender as EditText).OnTouchEvent(e.Event);

        }

        protected virtual void OnSearchBarTextChanged(object sender, EventArgs e)
        {
            // A search runs on every text change, including whitespace-only or empty text.
            viewModel.PerformSearch(searchBar.Text, false, true);
            if (!String.IsNullOrWhiteSpace(searchBar.Text))
            {
                // The close icon is only shown while the bar holds non-whitespace text, and
                // OnTouchSearchBar relies on it to detect clear taps.
                searchBar.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.ic_search_black_24dp, 0,
                    Resource.Drawable.ic_close, 0);
            }
            else
            {
                searchBar.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.ic_search_black_24dp, 0,
                    0, 0);
            }
        }

        public virtual void OnSearchQueryResponse(string query, IList<SearchItem> items, bool append)
        {
            // SetItems is called before the adapter is attached, so the item count and the
            // load-more row are already settled.
            gnFriendAdapter.SetItems(query, items, append);
            if (append)
            {
                // An appended page swaps in the same adapter and keeps the existing item views
                // instead of resetting the list.
                recyclerView.SwapAdapter(gnFriendAdapter, false);
            }
            else
            {
                recyclerView.SetAdapter(gnFriendAdapter);
                RefreshViewAdapterSafely(recyclerView);
            }
        }

        public virtual void OnSearchCleared()
        {
            // Clearing the search drops the stored results, returns the list to suggestions and
            // reloads them.
            gnFriendAdapter.ClearData();
            recyclerView.SetAdapter(friendsSuggestionAdapter);
            RefreshViewAdapterSafely(recyclerView);
            friendSuggestionsViewModel.LoadFriendSuggestions(false);
        }

        public virtual void IsBusy(object sender, bool isBusy)
        {
        }

        public override void InvokeActionOnMainThread(Action action)
        {
            // Once the fragment is detached, Activity is null and the callback is dropped rather
            // than run.
            if (Activity is null)
            {
                return;
            }
            Activity.RunActionOnUiThread(action);
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            // Unsubscribe runs after base teardown and disposes both view models.
            Unsubscribe();
        }

        public override void Unsubscribe()
        {
            gnFriendAdapter.LoadMore -= OnLoadMoreResults;
            gnFriendAdapter.InviteNow -= OnInviteNow;
            viewModel.Dispose();
            friendSuggestionsViewModel.Dispose();
        }

        protected virtual void OnInviteNow(object sender, EventArgs e)
        {
            var sendIntent = new Intent();
            sendIntent.SetAction(Intent.ActionSend);
            sendIntent.SetType("text/plain");
            sendIntent.PutExtra(Intent.ExtraText, CommonText.JoinGnSms);

            // Opens the system share chooser with plain text. NewTask lets it start from the
            // application context.
            var shareIntent = Intent.CreateChooser(sendIntent, "Share via");
            shareIntent.AddFlags(ActivityFlags.NewTask);
            StartActivity(shareIntent);
        }

        public void OnError(object sender, string message)
        {
            var isSuggestionTab = sender is FriendSuggestionsViewModel;
            var isSuggestionAdapter = recyclerView.GetAdapter() is FriendsSuggestionAdapter;
            // A dialog only appears when the failing source matches the list on screen. For
            // example, a suggestion error while search results are shown is ignored.
            if (isSuggestionAdapter == isSuggestionTab)
            {
                ShowAcknowledgeDialog(message);
            }
        }

        public void OnResult(IList<SearchItem> list, bool loadingMore)
        {
            // The suggestions are always stored, but the list only switches to them when no search
            // results are being shown for non-empty text.
            friendsSuggestionAdapter.SetItems(list);
            if (!String.IsNullOrEmpty(searchBar.Text) && recyclerView.GetAdapter() is GnFriendAdapter)
            {
                return;
            }
            recyclerView.SetAdapter(friendsSuggestionAdapter);
            RefreshViewAdapterSafely(recyclerView);
        }

        public void OnUserNotAuthenticatedError()
        {
            ShowErrorDialog(new Exception("User not authenticated"));
        }

        public void OnDeleteSuggestion(long profileId)
        {
            friendSuggestionsViewModel.DeleteSuggestedFriend(profileId);
        }

        public void OnRecyclerViewSwipedAction(RecyclerView.ViewHolder viewHolder)
        {
            var friendsSuggestionAdapter = recyclerView?.GetAdapter() as FriendsSuggestionAdapter;
            var searchProfileViewHolder = viewHolder as SearchGnProfileSummaryViewHolder;
            if (friendsSuggestionAdapter?.Items == null || searchProfileViewHolder?.Item == null)
            {
                return;
            }

            // Adds 1 because adapter position 0 is the suggestions panel. Example: the item at
            // list index 2 sits at adapter position 3.
            int index = (friendsSuggestionAdapter.Items.IndexOf(searchProfileViewHolder.Item) + 1);
            friendsSuggestionAdapter.Items.Remove(searchProfileViewHolder.Item);
            friendsSuggestionAdapter.NotifyItemRemoved(index);
            friendsSuggestionAdapter.NotifyItemRangeChanged(index, friendsSuggestionAdapter.ItemCount);
            // The local row is removed first. The view model is only asked to delete when the item
            // carries ProfileDetails.
            if (searchProfileViewHolder.Item.ProfileDetails != null)
            {
                friendSuggestionsViewModel.DeleteSuggestedFriend(searchProfileViewHolder.Item.ProfileDetails.ProfileId);
            }
        }
    }
}
