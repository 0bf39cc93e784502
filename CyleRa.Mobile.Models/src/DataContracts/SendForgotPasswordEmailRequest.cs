namespace CyleRa.Mobile.Models.DataContracts
{
    /// <summary>
    /// The links the password-reset e-mail points to.
    /// </summary>
    public class SendForgotPasswordEmailRequest
    {
        public string ForgotPasswordUrl { get; set; }
        public string ResetPasswordUrl { get; set; }
        public string LoginUrl { get; set; }
    }
}
