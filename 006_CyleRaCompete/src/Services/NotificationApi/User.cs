/*
 * Carries a customer for the notification service: an identifier, name and email, plus a list of
 * app subscriptions.
 */
using System;
using System.Collections.Generic;

namespace CyleRa.Compete.Services.NotificationApi
{
    public class User
    {
        public Guid CustomerID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public List<AppSubscription> AppList { get; set; }
    }
}
