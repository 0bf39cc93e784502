/*
 * Lets the view model call back into the view: busy state, pages of SearchItem results, a selected
 * profile and error messages.
 */
using System;
using System.Collections.Generic;
using Cylera.Social.Model;
using CyleRa.Social.ViewModels.SearchFriend;

namespace CyleRa.Social.ViewModels.FriendSuggestions
{
    /// <summary>
    /// The friend suggestions list, as FriendSuggestionsViewModel drives it.
    /// </summary>
    public interface IFriendSuggestionsViewManager
    {
        /// <summary>
        /// Runs the given action on the main thread.
        /// </summary>
        void InvokeActionOnMainThread(Action action);

        void IsBusy(object sender, bool isBusy);

        void OnResult(IList<SearchItem> list, bool loadingMore);

        void OnItemSelected(ProfileDetails profileSummary);

        void OnError(object sender, string message);
    }
}
