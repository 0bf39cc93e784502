namespace CyleRa.Mobile.Services.AuthenticationServiceRefit
{
    /// <summary>
    /// Form sent to the e-mail opt-in service (form-encoded, one field per property).
    /// </summary>
    public class CustomerEmailOptInBody
    {
        public string EmailAddress { get; set; }
        public string PostalCode { get; set; }
        public string StateProvince { get; set; }
        public string ChannelId { get; set; }
        public string AccessToken { get; set; }
    }
}
