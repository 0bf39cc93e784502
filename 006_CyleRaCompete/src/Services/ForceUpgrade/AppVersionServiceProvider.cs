/*
 * Maps the remote app settings onto the version model read by the force-upgrade check.
 */
using System;
using System.Threading.Tasks;
using CyleRa.Compete.Models;
using Cylera.Mobile.Force.Upgrade.Model;

namespace CyleRa.Compete.Services.ForceUpgrade
{
	/// <summary>
	/// Gives the force-upgrade check the version settings of the remote app settings; null when
	/// the settings are not available, so the check keeps its cached or default answer.
	/// </summary>
	public class AppVersionServiceProvider : IAppVersionApiProvider
	{
		protected IRemoteConfigService RemoteConfigService { get; }

		public AppVersionServiceProvider(IRemoteConfigService remoteConfigService)
		{
			RemoteConfigService = remoteConfigService ?? throw new ArgumentNullException(nameof(remoteConfigService));
		}

		public async Task<AppVersion> GetAppVersionConfiguration()
		{
			// Any exception from the settings call reaches the caller; only a null result gives
			// the null answer.
			var settings = await RemoteConfigService.GetAppSettingsAsync();
			if (settings == null)
			{
				return null;
			}

			// Builds a fresh model on each call by copying fields one to one. UpgradeMessage goes
			// to VersionUpgradeMessage, the one pair whose names differ. Any new version setting
			// must be added here to reach the check.
			return new AppVersion
			{
				AppStoreUrl = settings.AppStoreUrl,
				DirectAppStoreUrl = settings.DirectAppStoreUrl,
				CurrentVersion = settings.CurrentVersion,
				MinRequiredVersion = settings.MinRequiredVersion,
				ForceUpgrade = settings.ForceUpgrade,
				IgnoreUpgrade = settings.IgnoreUpgrade,
				VersionUpgradeHoursDelay = settings.VersionUpgradeHoursDelay,
				ForcedUpgradeMessage = settings.ForcedUpgradeMessage,
				ForcedUpgradeMessageTitle = settings.ForcedUpgradeMessageTitle,
				ForcedUpgradeAcceptButtonTitle = settings.ForcedUpgradeAcceptButtonTitle,
				ForcedUpgradeCancelButtonTitle = settings.ForcedUpgradeCancelButtonTitle,
				UpgradeMessageTitle = settings.UpgradeMessageTitle,
				VersionUpgradeMessage = settings.UpgradeMessage,
				PrivacyPolicyUrl = settings.PrivacyPolicyUrl,
				TermsOfUseUrl = settings.TermsOfUseUrl,
			};
		}
	}
}
