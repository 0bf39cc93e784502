namespace CyleRa.Business.Privacy
{
    /// <summary>
    /// The consent-management platform the head registers: the privacy regime that applies to the
    /// user, the recorded consent strings and the preference centre.
    /// </summary>
    public interface IPrivacyService
    {
        /// <summary>
        /// False until the consent platform has started; the other answers mean nothing before.
        /// </summary>
        bool DidInitialise();

        string GetPrivacyTitleText();

        bool IsInUs();

        bool IsGdpr();

        bool IsCcpa();

        /// <summary>
        /// The id the consent platform records this user's choices under.
        /// </summary>
        string GetDataSubjectIdentifier();

        /// <summary>
        /// Script that hands the recorded consent to a web view.
        /// </summary>
        string GetWebViewJSScript();

        /// <summary>
        /// The IAB TCF consent string (GDPR).
        /// </summary>
        string GetTCTPrivacyString();

        /// <summary>
        /// The IAB US privacy string (CCPA).
        /// </summary>
        string GetUsPrivacyString();

        /// <summary>
        /// The IAB Global Privacy Platform string.
        /// </summary>
        string GetGPPPrivacyString();

        /// <summary>
        /// The ids of the GPP sections that apply.
        /// </summary>
        string GetGPPPrivacyIdString();

        /// <summary>
        /// Shows the consent banner.
        /// </summary>
        void ShowBanner();

        void ShowPreferenceCenter();
    }
}
