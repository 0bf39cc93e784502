/*
 * Defines the data-contract shapes of the app settings payload. The root settings object holds
 * version-upgrade text and timings, URLs, competition limits and region lists. Nested types cover
 * ad sections, ads, region-specific round starting views and custom push event types, and a small
 * request type carries field names. Each serialized property maps to the exact key in its
 * DataMember name, which may differ in case or spelling from the property, so changing a name
 * breaks reading payloads that use the old key. Computed properties marked IgnoreDataMember derive
 * enum or local-time values from the raw strings and UTC dates.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CyleRa.Compete.Services.AppSettings.Model
{
    [DataContract]
    public class AppSettingData
    {
        /// <summary>
        /// Name of the settings configuration this shape belongs to; as a constant it is not part
        /// of the serialized data.
        /// </summary>
        public const string AppSettingConfigName = "BaseAppSettings";

        [DataMember(Name = "CurrentVersion")]
        public string CurrentVersion { get; set; }
        [DataMember(Name = "MinRequiredVersion")]
        public string MinRequiredVersion { get; set; }
        [DataMember(Name = "VersionUpgradeHoursDelay")]
        public int VersionUpgradeHoursDelay { get; set; }
        [DataMember(Name = "ForceUpgrade")]
        public bool ForceUpgrade { get; set; }
        [DataMember(Name = "IgnoreUpgrade")]
        public bool IgnoreUpgrade { get; set; }
        [DataMember(Name = "StartForceUpgradeUTF")]
        public string StartForceUpgradeUTF { get; set; }
        [DataMember(Name = "PrivacyPolicyUrl")]
        public string PrivacyPolicyUrl { get; set; }
        [DataMember(Name = "TermsOfUseUrl")]
        public string TermsOfUseUrl { get; set; }
        [DataMember(Name = "UpgradeMessageTitle")]
        public string UpgradeMessageTitle { get; set; }
        [DataMember(Name = "UpgradeMessageSubTitle")]
        public string UpgradeMessageSubTitle { get; set; }
        [DataMember(Name = "UpgradeMessage")]
        public string UpgradeMessage { get; set; }
        [DataMember(Name = "ForcedUpgradeMessageTitle")]
        public string ForcedUpgradeMessageTitle { get; set; }
        [DataMember(Name = "ForcedUpgradeMessageSubTitle")]
        public string ForcedUpgradeMessageSubTitle { get; set; }
        [DataMember(Name = "ForcedUpgradeMessage")]
        public string ForcedUpgradeMessage { get; set; }
        [DataMember(Name = "ForcedUpgradeAcceptButtonTitle")]
        public string ForcedUpgradeAcceptButtonTitle { get; set; }
        [DataMember(Name = "ForcedUpgradeCancelButtonTitle")]
        public string ForcedUpgradeCancelButtonTitle { get; set; }
        [DataMember(Name = "AppStoreUrl")]
        public string AppStoreUrl { get; set; }
        [DataMember(Name = "DirectAppStoreUrl")]
        public string DirectAppStoreUrl { get; set; }
        [DataMember(Name = "DefaulCourseImage")]
        public string DefaulCourseImage { get; set; }
        [DataMember(Name = "HomeCreateCompImage")]
        public string HomeCreateCompImage { get; set; }
        [DataMember(Name = "EntryCutHours")]
        public int EntryCutHours { get; set; }
        [DataMember(Name = "CreateScorecardHours")]
        public int CreateScorecardHours { get; set; }
        [DataMember(Name = "SubmitFollowHours")]
        public int SubmitFollowHours { get; set; }
        [DataMember(Name = "CompetitionDefaultLongHours")]
        public int CompetitionDefaultLongHours { get; set; }
        [DataMember(Name = "CompetitionMinLongHours")]
        public int CompetitionMinLongHours { get; set; }
        [DataMember(Name = "NearbyDistanceInMiles")]
        public int NearbyDistanceInMiles { get; set; }
        [DataMember(Name = "MinCompetitionGolferCount")]
        public int MinCompetitionGolferCount { get; set; }
        [DataMember(Name = "MaxCompetitionGolferCount")]
        public int MaxCompetitionGolferCount { get; set; }
        /// <summary>
        /// This key and several below use snake_case or camelCase unlike the PascalCase keys above,
        /// so each must be matched exactly as written in its DataMember name.
        /// </summary>
        [DataMember(Name = "request_permission_in_minutes")]
        public int RequestPermissionInMinutes { get; set; }
        [DataMember(Name = "EmailTemplateId")]
        public string EmailTemplateId { get; set; }
        [DataMember(Name = "FeedbackRecipients")]
        public string[] FeedbackRecipients { get; set; }
        /// <summary>
        /// The payload key is addsSection although the property is AddsSections; each entry groups
        /// ads under an index, height and label.
        /// </summary>
        [DataMember(Name = "addsSection")]
        public List<AdsSection> AddsSections { get; set; }
        [DataMember(Name = "wageringRegions")]
        public List<string> WageringRegions { get; set; }
        [DataMember(Name = "developer_mode_users")]
        public List<string> DevModeWhiteList { get; set; }
        [DataMember(Name = "customPushEventTypes")]
        public List<CustomPushEventType> CustomPushEventTypes { get; set; }
        /// <summary>
        /// Raw starting-view text; RoundDefaultStartingView turns this string into the enum.
        /// </summary>
        [DataMember(Name = "round_default_starting_view")]
        public string RoundDefaultStartingViewString { get; set; }
        /// <summary>
        /// A case-insensitive match against Scorecard under the current culture picks the Scorecard
        /// view; null, empty or any other text, such as "Map", falls back to GPS. The
        /// null-coalescing operator binds before the conditional, so a null string gives false and
        /// then GPS.
        /// </summary>
        [IgnoreDataMember]
        public RoundStartingView RoundDefaultStartingView => RoundDefaultStartingViewString?.Equals("Scorecard", StringComparison.CurrentCultureIgnoreCase) ?? false ? RoundStartingView.Scorecard : RoundStartingView.GPS;
        /// <summary>
        /// Per-region overrides of the default starting view; each entry carries its own view text
        /// and region list.
        /// </summary>
        [DataMember(Name = "round_custom_starting_view")]
        public List<RoundCustomStartingView> RoundCustomStartingViews { get; set; }
    }

    /// <summary>
    /// Request body carrying a list of settings field names under the single key Fields.
    /// </summary>
    [DataContract]
    public class AppSettingRequest
    {
        [DataMember(Name = "Fields")]
        public List<string> Fields { get; set; }
    }

    [DataContract]
    public class AdsSection
    {
        [DataMember(Name = "index")]
        public int Index { get; set; }
        [DataMember(Name = "height")]
        public int Height { get; set; }
        [DataMember(Name = "label")]
        public string Label { get; set; }
        /// <summary>
        /// The payload key adds is read into Sponsors, an array of Ad entries.
        /// </summary>
        [DataMember(Name = "adds")]
        public Ad[] Sponsors { get; set; }
    }

    [DataContract]
    public class Ad
    {
        [DataMember(Name = "url")]
        public string Url { get; set; }
        [DataMember(Name = "action_url")]
        public string ActionUrl { get; set; }
        [DataMember(Name = "enabled")]
        public bool Enabled { get; set; }
        [DataMember(Name = "index")]
        public int Index { get; set; }
        [DataMember(Name = "size")]
        public int Size { get; set; }
        [DataMember(Name = "title")]
        public string Title { get; set; }
        [DataMember(Name = "regionsEnabled")]
        public List<string> RegionsEnabled { get; set; }
        /// <summary>
        /// Nullable so an ad may omit either bound; the local-time properties below stay null when
        /// these are null.
        /// </summary>
        [DataMember(Name = "startDateTimeUTC")]
        public DateTime? StartDateTimeUTC { get; set; }
        [DataMember(Name = "endDateTimeUTC")]
        public DateTime? EndDateTimeUTC { get; set; }
        /// <summary>
        /// ToLocalTime treats a value of Unspecified kind as UTC and leaves a Local one unchanged,
        /// so the result depends on the Kind the deserializer assigned.
        /// </summary>
        [IgnoreDataMember]
        public DateTime? StartDateTimeLocal => StartDateTimeUTC?.ToLocalTime();
        [IgnoreDataMember]
        public DateTime? EndDateTimeLocal => EndDateTimeUTC?.ToLocalTime();
    }

    [DataContract]
    public class RoundCustomStartingView
    {
        [DataMember(Name = "starting_view")]
        public string StartingViewString { get; set; }
        /// <summary>
        /// Same rule as the root default: a case-insensitive Scorecard gives Scorecard, anything
        /// else including null gives GPS.
        /// </summary>
        [IgnoreDataMember]
        public RoundStartingView StartingView => StartingViewString?.Equals("Scorecard", StringComparison.CurrentCultureIgnoreCase) ?? false ? RoundStartingView.Scorecard : RoundStartingView.GPS;
        /// <summary>
        /// The key is the singular region but holds a list of region strings.
        /// </summary>
        [DataMember(Name = "region")]
        public List<string> Regions { get; set; }
    }

    [DataContract]
    public class CustomPushEventType
    {
        [DataMember(Name = "EventType")]
        public string EventType { get; set; }
        [DataMember(Name = "DeepLinkURL")]
        public string DeepLinkURL { get; set; }
    }
}
