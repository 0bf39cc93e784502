/*
 * Opens a customer profile editing screen. OnCreate reads the editing mode from an intent extra
 * and sets it on the fragment the subclass supplies. On first creation that fragment is pushed. On
 * recreation the system restores the earlier fragment, so nothing is pushed and the mode is copied
 * onto the restored one.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using AndroidX.Fragment.App;
using CyleRa.Mobile.Social.Droid.ProfileScreen.Fragments;
using CyleRa.Social.ViewModels.ProfileScreen;

namespace CyleRa.Mobile.Social.Droid.ProfileScreen.Activities
{
    public abstract class BaseCustomerProfileEditActivity : ProfileScreenActivity
    {
        public const string ProfileEditingModeExtra = "ProfileEditingModeExtra";

        public abstract BaseCustomerProfileEditFragment GetBaseCustomerProfileEditFragment();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // This is null only when the intent or its extras are null. When extras exist but lack
            // the key, GetInt returns 0, so the mode becomes the value cast from 0.
            var customerProfileEditingMode = this.Intent?.Extras?.GetInt(ProfileEditingModeExtra);
            // A fresh fragment is built on every OnCreate; on recreation it is only used to carry
            // the mode across.
            var baseCustomerProfileEditFragment = this.GetBaseCustomerProfileEditFragment();

            if (customerProfileEditingMode.HasValue)
            {
                baseCustomerProfileEditFragment.ProfileEditingMode = (CustomerProfileEditingMode)customerProfileEditingMode.Value;
            }

            // A null bundle means first creation, so no fragment exists yet.
            if (savedInstanceState == null)
            {
                this.PushFragment(baseCustomerProfileEditFragment);
            }
            else if (this.SupportFragmentManager.FindFragmentById(FragmentContainerId) is BaseCustomerProfileEditFragment restoredFragment)
            {
                // The restored fragment keeps no mode of its own, so it takes the intent's one again.
                restoredFragment.ProfileEditingMode = baseCustomerProfileEditFragment.ProfileEditingMode;
            }
        }
    }
}
