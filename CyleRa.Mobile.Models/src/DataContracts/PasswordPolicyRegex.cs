namespace CyleRa.Mobile.Models.DataContracts
{
    /// <summary>
    /// One password rule: a regular expression the password must match and its description.
    /// </summary>
    public class PasswordPolicyRegex
    {
        public string PolicyDescription { get; set; }
        public string PolicyRegularExpression { get; set; }
    }
}
