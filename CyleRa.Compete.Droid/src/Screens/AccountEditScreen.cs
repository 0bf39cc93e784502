using Cylera.Mobile.Services.Authentication.Droid.Views.Account;
using Cylera.Mobile.Services.Authentication.ViewModels;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Mobile.GeoData.Service.Interfaces;

namespace CyleRa.Compete.Droid.Screens
{
    /// <summary>
    /// The account edit screen (014, with the handicap slider), from the more menu; a saved
    /// account returns to the menu.
    /// </summary>
    public class AccountEditScreen : AccountEditView
    {
        protected override AccountValidationService AccountValidationService => Locator.Get<AccountValidationService>();

        protected override ILocationLookupService LocationLookupService => Locator.Get<ILocationLookupService>();

        public override void OnNotAuthenticated() => MainActivity.Current?.ShowLoginView();

        /// <summary>It is a screen of the main activity: closing it goes back to the one below.</summary>
        protected override void DismissView() => Activity?.SupportFragmentManager.PopBackStack();
    }
}
