using CyleRa.Compete.Bootstrapping;
using CyleRa.Mobile.GeoData.Service.Interfaces;
using CyleRa.Mobile.Social.Droid.ProfileScreen.Fragments;
using CyleRa.Social.ViewModels.ProfileScreen;

namespace CyleRa.Compete.Droid.Screens
{
    /// <summary>
    /// The account-info edit screen (028), pushed by the personal profile; a save returns to it.
    /// </summary>
    public class CustomerProfileEditScreen : BaseCustomerProfileEditFragment
    {
        protected override CustomerProfileValidationService ValidationService => Locator.Get<CustomerProfileValidationService>();

        protected override ILocationLookupService LocationLookupService => Locator.Get<ILocationLookupService>();

        public override void OnNotAuthenticated() => Activity?.Finish();
    }
}
