namespace CyleRa.Compete.Features.GolfIDAuth;

/// <summary>
/// The step the e-mail-first form is on: the e-mail comes first, then log-in or sign-up by whether it is known.
/// </summary>
public enum AuthFormState
{
    EmailInputForm,
    Login,
    CreateAccount,
    CheckEmail,
    ResetPassword
}
