/*
 * Fits a shared account creation view to this app. It supplies the services from the Locator,
 * gives the view its own opt-in settings, and handles back navigation. Leaving the wizard pops the
 * fragment back stack. A back-press callback owned by this fragment sends the system back button
 * to GoBack.
 */
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.App;
using Cylera.Mobile.Services.Authentication.Droid.Views.Account;
using Cylera.Mobile.Services.Authentication.Models;
using Cylera.Mobile.Services.Authentication.Providers;
using Cylera.Mobile.Services.Authentication.ViewModels;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Mobile.GeoData.Service.Interfaces;

namespace CyleRa.Compete.Droid.Screens
{
    /// <summary>
    /// The account creation wizard (014), over the log-in screen: back goes back a step, and on the
    /// first step returns to the log-in; a created account finishes the log-in activity.
    /// </summary>
    public class AccountCreationScreen : AccountCreationView
    {
        protected override AccountValidationService AccountValidationService => Locator.Get<AccountValidationService>();

        /// <summary>
        /// One instance is created with the screen and kept for its life, while the services are
        /// fetched from the Locator on each access.
        /// </summary>
        protected override CustomerOptInSettings OptInSettings { get; } = new CustomerOptInSettings();

        protected override IDefaultCountryService DefaultCountryService => Locator.Get<IDefaultCountryService>();

        protected override ILocationLookupService LocationLookupService => Locator.Get<ILocationLookupService>();

        public override IAccountCreationConfigurationProvider ConfigurationProvider => Locator.Get<IAccountCreationConfigurationProvider>();

        protected override void ShowAuthenticationView() => Activity?.SupportFragmentManager.PopBackStack();

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            // The base setup runs first, then the back handling is added.
            base.OnViewCreated(view, savedInstanceState);
            // Registered with the fragment as its lifecycle owner, so the callback goes away when
            // the fragment is destroyed. The host must be an AppCompatActivity, or the cast
            // throws.
            Activity.OnBackPressedDispatcher.AddCallback(this, new HandleOnBackPressedCallback((AppCompatActivity)Activity, GoBack));
        }
    }
}
