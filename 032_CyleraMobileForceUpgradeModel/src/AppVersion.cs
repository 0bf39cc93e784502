/*
 * Models the version settings read from serialized data, such as store links, current and minimum
 * versions, a force flag, dialog texts, legal links and a delay in hours. AppVersionEventArgs
 * wraps one such configuration together with the local time at which the wrapper was created.
 */
using System;
using System.Runtime.Serialization;

namespace Cylera.Mobile.Force.Upgrade.Model
{
	/// <summary>
	/// Only members marked DataMember are serialized, under the names given, so changing a Name
	/// breaks matching with the payload even if the property keeps its name.
	/// </summary>
	[DataContract]
	public class AppVersion
	{
        [DataMember(Name = "appStoreUrl")]
        public string AppStoreUrl { get; set; }

        [DataMember (Name = "currentVersion")]
		public string CurrentVersion { get; set; }

        [DataMember(Name = "minRequiredVersion")]
        public string MinRequiredVersion { get; set; }

        [DataMember(Name = "directAppStoreUrl")]
        public string DirectAppStoreUrl { get; set; }

        [DataMember(Name = "forceUpgrade")]
        public bool ForceUpgrade { get; set; }

        [DataMember(Name = "forcedUpgradeMessage")]
        public string ForcedUpgradeMessage { get; set; }

        [DataMember(Name = "forcedUpgradeAcceptButtonTitle")]
        public string ForcedUpgradeAcceptButtonTitle { get; set; }

        [DataMember(Name = "forcedUpgradeCancelButtonTitle")]
        public string ForcedUpgradeCancelButtonTitle { get; set; }

        [DataMember(Name = "forcedUpgradeMessageTitle")]
        public string ForcedUpgradeMessageTitle { get; set; }

        [DataMember(Name = "upgradeMessageTitle")]
        public string UpgradeMessageTitle { get; set; }

        [DataMember(Name = "privacyPolicyUrl")]
        public string PrivacyPolicyUrl { get; set; }

        [DataMember(Name = "termsOfUseUrl")]
        public string TermsOfUseUrl { get; set; }

        [DataMember(Name = "versionUpgradeMessage")]
        public string VersionUpgradeMessage { get; set; }

        /// <summary>
        /// Whole hours; if the payload leaves it out, it keeps the int default of zero.
        /// </summary>
        [DataMember(Name = "versionUpgradeHoursDelay")]
        public int VersionUpgradeHoursDelay { get; set; }

        /// <summary>
        /// Excluded from serialization, so it only holds local state and reads false after
        /// deserializing.
        /// </summary>
        [IgnoreDataMember]
		public bool IgnoreUpgrade { get; set; }
	}

	public class AppVersionEventArgs: EventArgs
	{
		public AppVersion AppVersion { get; protected set;}
		public DateTimeOffset Date { get; protected set;}

		public AppVersionEventArgs (AppVersion appVersion)
		{
			// Taken with the local offset when the args are built, so it dates the event rather
			// than the fetch.
			this.Date = DateTimeOffset.Now;
			this.AppVersion = appVersion;
		}
	}
}
