/*
 * Checks passwords in two ways. One way applies the base null check and then either compares a
 * confirmation to the first password or runs an entry check. The other runs a list of regex rules
 * and collects a message for each rule that fails.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace CyleRa.Mobile.Validation.Data.Validators
{
    public class PasswordValidator : IsNullOrEmptyValidator
    {
        /// <summary>
        /// Only the list-based overload sets this, with a fresh list on each call, so it stays null
        /// until that overload has run.
        /// </summary>
        public List<string> ErrorMessages { get; private set; }

        public override ValidationReason ValidateValue(string value, bool required=false, dynamic extras = null)
        {
            // A non-null result from the base check is returned as is, and the password rules are
            // skipped.
            ValidationReason? nullCheckResult = NullOrEmptyValidation(value, required);
            if (nullCheckResult != null) { return (ValidationReason)nullCheckResult; }

            var passwordMatch = true;

            //entry password validation
            if (extras == null)
            {
                // With no pattern VerifyPassword returns true, so here only the null check
                // decides.
                passwordMatch = VerifyPassword(value);
            }
            //confirm password validation
            else if (extras?.Password != null)
            {
                // A non-null extras whose Password is null leaves passwordMatch true.
                passwordMatch = (value == extras.Password);
            }

            return passwordMatch ? ValidationReason.Valid : ValidationReason.Invalid;
        }

        public ValidationReason ValidateValue(string pass, List<string> regexes=null, List<string> errors=null, bool required=false)
        {
            ErrorMessages = new List<string>();
            // If the password is not required, a blank one still runs the rules, and null is
            // matched as an empty string.
            var isNullOrBlank = string.IsNullOrWhiteSpace(pass);
            if (required && isNullOrBlank)
            {
                ErrorMessages.Add("Password required");
                return ValidationReason.EmptyNullOrBlank;
            }

            var match = true;
            int i = 0;
            // Every rule runs with no early exit, so all the failures are reported; errors is read
            // by the same index and must be at least as long. With rules [A-Z] and \d on abc1,
            // only errors[0] is added and the result is Invalid; with no rules the result is
            // Valid.
            foreach (var regex in regexes ?? new List<string>())
            {
                var matched = VerifyPassword(pass, regex);
                match &= matched;

                if (!matched)
                {
                    if (errors != null)
                    {
                        ErrorMessages.Add(errors[i]);
                    }
                }

                i++;
            }

            return match ? ValidationReason.Valid : ValidationReason.Invalid;
        }

        public bool VerifyPassword(string passwordToValidate, string regex = null)
        {
            var match = true;

            // A blank pattern counts as a match.
            if (string.IsNullOrWhiteSpace(regex))
            {
                return match;
            }

            // Matching keeps case, so a rule asking for an uppercase (or lowercase) letter holds.
            var regExp = new Regex(regex);
            // The match is unanchored, so the pattern may hit anywhere unless it uses ^ and $.
            var regMatch = regExp.Match(passwordToValidate ?? string.Empty);
            if (regMatch.Success)
            {
                match = true;
            }
            else
            {
                match = false;
            }

            return match;
        }

    }
}
