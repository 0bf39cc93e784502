/*
 * Supplies the shared privacy settings fragment with this app's service provider and its own
 * CompetePrivacySettingsViewModel.
 */
using CyleRa.Compete.Droid.Services;
using CyleRa.Compete.Features.Social.ViewModels;
using CyleRa.Mobile.Social.Droid.PrivacySettings;
using CyleRa.Social.ViewModels.PrivacySettings;

namespace CyleRa.Compete.Droid.Screens
{
    /// <summary>
    /// The privacy settings screen (028), with Compete's order of the settings.
    /// </summary>
    public class PrivacySettingsScreen : BasePrivacySettingsViewFragment
    {
        public override BasePrivacySettingsViewFragment PrivacySettingsFragmentView => this;

        /// <summary>
        /// Auto-property initializers run before any base constructor code, so ServiceProvider is
        /// already set whenever CreateViewModel reads it.
        /// </summary>
        public override IPrivacySettingServiceProvider ServiceProvider { get; } = new SocialServiceProvider();

        protected override PrivacySettingsViewModel CreateViewModel() => new CompetePrivacySettingsViewModel(this, ServiceProvider);
    }
}
