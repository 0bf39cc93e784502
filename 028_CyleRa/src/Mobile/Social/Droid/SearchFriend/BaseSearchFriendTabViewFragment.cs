/*
 * The base type every find-friend tab extends: its sort position, its tab title and a cleanup
 * hook.
 */
using AndroidX.Fragment.App;

namespace CyleRa.Mobile.Social.Droid.SearchFriend
{
    public abstract class BaseSearchFriendTabViewFragment : BaseSocialModuleFragment
    {
        public abstract int Index { get; }
        public abstract string TabTitle { get; }
        public abstract void Unsubscribe();
    }
}
