/*
 * Configures a privacy settings view model with the six settings it should show. It also installs
 * a predicate that strips the Strict option from the scorecard visibility setting, and that
 * predicate never excludes a setting.
 */
using System.Collections.Generic;

namespace CyleRa.Compete.Social.Util
{
    using Cylera.Social.Model;
    using CyleRa.Social.ViewModels.PrivacySettings;
    using System.Linq;

    public static class PrivacySettingsUtil
    {
        public static void SetExcludedPrivacySettings(PrivacySettingsViewModel viewModel)
        {
            viewModel.IncludeSettingList = new List<PrivacySettingsEnum>
            {
                PrivacySettingsEnum.FindMeSetting,
                PrivacySettingsEnum.FriendRequestsSetting,
                PrivacySettingsEnum.GolfActivitiesPerson,
                PrivacySettingsEnum.ScorecardVisibility,
                PrivacySettingsEnum.ViewMyFriends,
                PrivacySettingsEnum.Shareable,
            };

            viewModel.ExcludeSettingPredicate = (setting) =>
            {
                if (setting.SettingId == (long)PrivacySettingsEnum.ScorecardVisibility)
                {
                    // SingleOrDefault throws if the options hold more than one Strict entry; with
                    // none it returns null and nothing is removed.
                    var c2SocialSettingVisibilityStrict = setting.SettingOptions.SingleOrDefault(x => x.SettingDataValueId == (long)PrivacySettingsOptionsEnum.Strict);
                    if (c2SocialSettingVisibilityStrict != null)
                    {
                        setting.SettingOptions.Remove(c2SocialSettingVisibilityStrict);
                    }
                }
                // Returned for every setting, so the predicate works only through its side effect
                // on the options list.
                return false;
            };
        }
    }
}
