using System.Collections.Generic;
using CyleRa.Compete.Base.ViewManagers;

namespace CyleRa.Compete.Features.GolfIDAuth;

/// <summary>
/// The e-mail-first sign-in and sign-up form (<see cref="GolfIDAuthViewModel"/>).
/// </summary>
public interface IGolfIDAuthViewManager : IBaseViewManager, IProgressViewManager
{
    /// <summary>
    /// Redraws the form for its current <see cref="AuthFormState"/>.
    /// </summary>
    void UpdateUI(string headerText, string continueBtnText, List<PasswordChecklistItem> passwordChecklist, bool makePasswordFieldActive, string subHeaderText);

    /// <summary>
    /// Shows a log-in error; an empty message clears it.
    /// </summary>
    void ShowLoginError(string message);

    /// <summary>
    /// Shows the password rules met and unmet with the strength meter.
    /// </summary>
    void ShowInvalidPasswordErrors(List<PasswordChecklistItem> passwordChecklist, string strengthHtml, StrengthMeterState meterState, bool passwordEmpty);

    /// <summary>
    /// Clears the e-mail error when valid is true, shows it otherwise.
    /// </summary>
    void ShowClearInvalidEmailError(bool valid);

    void ShowClearFirstNameError(bool valid);

    void ShowClearLastNameError(bool valid);

    void EnableContinueBtn(bool enabled);

    /// <summary>
    /// Hands the signed-in contact to the marketing cloud.
    /// </summary>
    void UpdateMarketingCloudID();

    void Close();
}
