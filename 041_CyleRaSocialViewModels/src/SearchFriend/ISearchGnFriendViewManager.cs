using System;
using System.Collections.Generic;
using Cylera.Social.Model;

namespace CyleRa.Social.ViewModels.SearchFriend
{
    /// <summary>
    /// The golfer search screen, as SearchGnFriendViewModel drives it.
    /// </summary>
    public interface ISearchGnFriendViewManager
    {
        void InvokeActionOnMainThread(Action action);

        void IsBusy(object sender, bool isBusy);

        void OnSearchCleared();

        /// <summary>append is true for a page after the first.</summary>
        void OnSearchQueryResponse(string query, IList<SearchItem> items, bool append);

        void OnItemSelected(ProfileDetails profileSummary);

        void OnError(object sender, string message);
    }
}
