/*
 * Opens a public profile screen for the id in an intent extra. OnCreate sets the id on the
 * fragment the subclass supplies, pushes that fragment on first creation, and on recreation copies
 * the id onto the restored fragment instead.
 */
using Android.App;
using Android.OS;
using CyleRa.Mobile.Social.Droid.ProfileScreen.Fragments;

namespace CyleRa.Mobile.Social.Droid.ProfileScreen.Activities
{
    public abstract class BasePublicProfileActivity : ProfileScreenActivity
    {
        public const string SocialProfileIdExtra = "SocialProfileIdExtra";

        public abstract BasePublicProfileFragment GetBasePublicProfileFragment();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // -1 marks a missing key, and null marks a missing intent or missing extras. In both
            // cases ProfileId is left unchanged.
            var customerProfileId = this.Intent?.Extras?.GetLong(SocialProfileIdExtra, defaultValue: -1);
            var basePublicProfileFragment = GetBasePublicProfileFragment();

            if (customerProfileId != null && customerProfileId != -1)
            {
                basePublicProfileFragment.ProfileId = customerProfileId;
            }

            // On recreation the fragment manager already holds the restored fragment, so pushing
            // again would stack a second copy.
            if (savedInstanceState == null)
            {
                this.PushFragment(basePublicProfileFragment);
            }
            else if (this.SupportFragmentManager.FindFragmentById(FragmentContainerId) is BasePublicProfileFragment restoredFragment)
            {
                // The restored fragment keeps no id of its own, so it takes the intent's one again.
                restoredFragment.ProfileId = basePublicProfileFragment.ProfileId;
            }
        }
    }
}
