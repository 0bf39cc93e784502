/*
 * Supplies fixed account-creation settings: every HTML and text value is an empty string and the
 * email opt-in is always disabled.
 */
using System;
using Cylera.Mobile.Services.Authentication.Providers;

namespace CyleRa.Compete.Services.Authentication.Services
{
    public class AccountCreationConfigurationProvider : IAccountCreationConfigurationProvider
    {
        public string TermsAndPrivacyHtml { get { return String.Empty; } }
        public string EmailOptInLabelHtml { get { return String.Empty; } }
        public string EmailOptInPopUpText { get { return String.Empty; } }
        public bool EmailOptInEnabled { get { return false; } }
    }
}
