using System.Collections.Generic;

namespace CyleRa.Compete.Models
{
    /// <summary>
    /// Body of the notification service's e-mail call: who gets the mail and what it says.
    /// </summary>
    public class NotificationEmailRequest
    {
        public IList<Recipient> Recipients { get; set; }

        public Content Content { get; set; }
    }
}
