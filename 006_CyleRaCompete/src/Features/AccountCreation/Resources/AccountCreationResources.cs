/*
 * Holds the fixed user-facing strings for the three-step account creation flow: titles, step
 * counters, field labels, button captions, validation messages and opt-in text. Most are
 * compile-time constants. The two texts built with string interpolation are static readonly fields
 * instead. Several messages contain composite-format placeholders, which callers fill with
 * string.Format before showing them.
 */
using CyleRa.Compete.Util;

namespace CyleRa.Compete.Features.AccountCreation.Resources
{
    public static class AccountCreationResources
    {
        public const string CreateAccountTitle = "Create an Account";

        /// <summary>
        /// The step counters are fixed text, so adding or removing a step means editing all three
        /// counters (1 of 3, 2 of 3, 3 of 3) by hand.
        /// </summary>
        public const string CreateAccountStep = "Step 1 of 3";

        public const string EmailFieldText = "Email Address";

        public const string FirstNameFieldText = "First Name";

        public const string LastNameFieldText = "Last Name";

        public const string ContinueBtnText = "Continue";

        public const string BackBtnText = "Back";

        public const string CredentialsTitle = "Create Credentials";

        public const string CredentialsStep = "Step 2 of 3";

        public const string GenderFieldText = "Gender";

        public const string RequiredFieldGender = "Gender required.";

        public const string UsernameFieldText = "Username";

        public const string PasswordFieldText = "Password";

        public const string AddressTitle = "Your Location";

        public const string AddressStep = "Step 3 of 3";

        public const string AddressCountryFieldText = "Country";

        public const string AddressStateFieldText = "State/Province";

        public const string AddressPostalCodeFieldText = "Postal Code";

        // privacy
        public static readonly string PrivacyTermsOfUseHtmlText =
            $"By creating an account, I agree to the <font color=“White”><a href={TextResource.TermsOfUseUrl}>Terms of Use</a> and acknowledge that I have read the <a href={TextResource.PrivacyPolicyUrl}>Privacy Policy</a></font>.";

        /// <summary>
        /// An opening underline tag is interpolated as a literal, and the closing tag sits in the
        /// text itself. The value is therefore markup, and showing it as plain text would show the
        /// tags.
        /// </summary>
        public static readonly string OptInDescription = $"Sign me up to receive emails from {"<u>"}WELTEREN Sports golf brands.</u>";

        public const string CreateAccountBtnText = "Create Account";

        public const string SelectCountryText = "Select Country";

        public const string SelectStateText = "Select State or Province";

        public const string ValidationErrorTitle = "Error";

        /// <summary>
        /// Composite format where {0} is replaced by the caller, e.g. string.Format(WelcomeTitle,
        /// "X") gives "Welcome X!".
        /// </summary>
        public const string WelcomeTitle = "Welcome {0}!";

        public const string WelcomeBtnText = "Ok";

        public const string HandicapFieldText = "Handicap";

        /// <summary>
        /// Takes three arguments in order: the subject, the lower bound and the upper bound.
        /// Passing fewer makes string.Format throw a FormatException.
        /// </summary>
        public const string RequiredFieldHandicap = "The handicap for {0} must be a number between {1} and {2}.";

        public const string InvalidEmailLenghtTitleText = "Validation Error";

        /// <summary>
        /// {0} is filled with the character limit before display.
        /// </summary>
        public const string InvalidEmailLenghtText = "The email address provided must be less than {0} characters";

        public const string OptInTitle = "STAY CONNECTED";

        /// <summary>
        /// Four names separated by newline characters, so it renders as four lines where the label
        /// shows more than one line.
        /// </summary>
        public const string EmailOptInPopUpText = "CyleRa\nTeeOff\nLanreDor\nCyleRa Compete";

        public const string Ok = "Ok";
    }
}
