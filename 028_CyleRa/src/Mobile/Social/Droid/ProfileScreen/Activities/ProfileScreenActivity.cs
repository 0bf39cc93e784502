/*
 * Hosts profile fragments in the activity's content view. PushFragment adds the first fragment
 * with a fade and no back-stack entry. Each later fragment replaces the current one and is added
 * to the back stack, so back returns to the previous fragment.
 */
using Android.App;
using Android.Content;
using Android.OS;
using CyleRa.Social.Droid.ProfileScreen;
using AndroidX.Fragment.App;

namespace CyleRa.Mobile.Social.Droid.ProfileScreen.Activities
{
    [Activity()]
    public class ProfileScreenActivity : BaseImageLoaderActivity
    {
        public static readonly int FragmentContainerId = Android.Resource.Id.Content;

        public virtual void PushFragment(AndroidX.Fragment.App.Fragment fragment)
        {
            var fragmentContainerId = FragmentContainerId;

            // An empty container takes the first fragment; otherwise the current fragment is
            // replaced and back can undo that.
            if (this.SupportFragmentManager.FindFragmentById(fragmentContainerId) == null)
            {
                this.SupportFragmentManager.BeginTransaction().SetTransition((int)FragmentTransit.FragmentFade).Add(fragmentContainerId, fragment).Commit();
            }
            else
            {
                this.SupportFragmentManager
                    .BeginTransaction()
                    .SetTransition((int)FragmentTransit.FragmentOpen)
                    .Replace(fragmentContainerId, fragment)
                    .AddToBackStack(null)
                    .Commit();
            }
        }
    }
}
