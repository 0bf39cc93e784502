using System.Collections.Generic;
using CyleRa.Compete.Droid.Services;
using CyleRa.Mobile.Social.Droid.SearchFriend;
using CyleRa.Compete.Bootstrapping;
using Cylera.Social.Model;
using CyleRa.Social.ViewModels.FriendSuggestions;
using CyleRa.Social.ViewModels.SearchFriend;

namespace CyleRa.Compete.Droid.Screens
{
    /// <summary>
    /// Find friends (028), from the more menu: one tab, the golfer search with suggestions.
    /// </summary>
    public class FindFriendsScreen : BaseSearchFriendViewFragment
    {
        protected override IList<BaseSearchFriendTabViewFragment> CreateTabs() => new List<BaseSearchFriendTabViewFragment> { new SearchTab() };

        /// <summary>The search tab: a picked golfer opens their public profile.</summary>
        public class SearchTab : BaseSearchGnFriendViewFragment
        {
            public override ISearchGnFriendServiceProvider ServiceProvider { get; } = new SocialServiceProvider();

            public override IFriendSuggestionsServiceProvider FriendSuggestionsServiceProvider => Locator.Get<IFriendSuggestionsServiceProvider>();

            public override void OnItemSelected(ProfileDetails profileSummary) => MainActivity.Current?.OpenScreen(MainActivity.PublicProfileScreen, profileSummary.ProfileId);
        }
    }
}
