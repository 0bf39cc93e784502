using Android.Views;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Mobile.GeoData.Service.Interfaces;
using CyleRa.Mobile.Social.Droid.ProfileScreen.Fragments;
using CyleRa.Social.Media;
using CyleRa.Social.Services;

namespace CyleRa.Compete.Droid.Screens
{
    /// <summary>
    /// The signed-in golfer's own profile (028), from the more menu's name: account and social
    /// sections with their edit screens, and the photo picked and cropped by its activity;
    /// Compete's card and tab follow them.
    /// </summary>
    public class PersonalProfileScreen : BasePersonalProfileFragment
    {
        protected override IAuthenticationService AuthenticationService => Locator.Get<IAuthenticationService>();

        protected override ISocialProfileService SocialProfileService => Locator.Get<ISocialProfileService>();

        protected override ILocationLookupService LocationLookupService => Locator.Get<ILocationLookupService>();

        protected override IBitmapPhotoRepository BitmapPhotoRepository => Locator.Get<IBitmapPhotoRepository>();

        public override void OnNotAuthenticated()
        {
            Activity?.Finish();
            MainActivity.Current?.ShowLoginView();
        }

        protected override void SetupContentView(View view, ViewGroup container)
        {
            base.SetupContentView(view, container);
            ContentView.AddView(new Account.CompetePersonalProfileCard(Activity, ContentView).View);
        }

        protected override BaseCustomerProfileEditFragment GetCustomerProfileEditFragment() => new CustomerProfileEditScreen();

        protected override BaseSocialProfileEditFragment GetSocialProfileEditFragment() => new SocialProfileEditScreen();
    }
}
