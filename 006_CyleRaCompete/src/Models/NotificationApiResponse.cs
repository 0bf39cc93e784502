namespace CyleRa.Compete.Models
{
    /// <summary>
    /// The notification service's answer; Status is "notification.created" when the e-mail was accepted.
    /// </summary>
    public class NotificationApiResponse
    {
        public string Status { get; set; }
    }
}
