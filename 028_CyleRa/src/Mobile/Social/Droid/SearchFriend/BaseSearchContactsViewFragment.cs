/*
 * A contacts tab for the find-friend screen that only inflates its layout and has no subscriptions
 * to release.
 */
using Android.OS;
using Android.Views;

namespace CyleRa.Mobile.Social.Droid.SearchFriend
{
    public class BaseSearchContactsViewFragment : BaseSearchFriendTabViewFragment
    {
        /// <summary>
        /// Tabs are sorted by Index before display, so 1 puts this tab after the friend-search tab,
        /// which uses 0.
        /// </summary>
        public override int Index => 1;

        public override string TabTitle => CyleRa.Social.ViewModels.Utils.CommonText.FindFriendTab2;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.fragment_search_contacts_view, container, false);
        }

        public override void Unsubscribe()
        {
        }
    }
}
