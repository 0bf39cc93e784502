/*
 * Exposes read-only account-creation settings: optional HTML or text for the terms and the email
 * opt-in, plus a flag that enables the opt-in.
 */
namespace Cylera.Mobile.Services.Authentication.Providers;

public interface IAccountCreationConfigurationProvider
{
    string? TermsAndPrivacyHtml { get; }
    string? EmailOptInLabelHtml { get; }
    string? EmailOptInPopUpText { get; }
    bool EmailOptInEnabled { get; }
}
