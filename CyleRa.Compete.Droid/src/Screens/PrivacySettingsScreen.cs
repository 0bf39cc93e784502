using CyleRa.Compete.Droid.Services;
using CyleRa.Mobile.Social.Droid.PrivacySettings;
using CyleRa.Social.ViewModels.PrivacySettings;

namespace CyleRa.Compete.Droid.Screens
{
    /// <summary>
    /// The privacy settings screen (028).
    /// </summary>
    public class PrivacySettingsScreen : BasePrivacySettingsViewFragment
    {
        public override BasePrivacySettingsViewFragment PrivacySettingsFragmentView => this;

        public override IPrivacySettingServiceProvider ServiceProvider { get; } = new SocialServiceProvider();
    }
}
