/*
 * Holds one app's push subscription: its devices, its list of notification settings, when it was
 * created and whether it is active.
 */
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer;
using System;
using System.Collections.Generic;

namespace CyleRa.Compete.Services.NotificationApi
{
    public class AppSubscription
    {
        public string AppID { get; set; }

        public List<PushDevice> DeviceList { get; set; }
        
        public List<NotificationSettings> Settings { get; set; }

        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Defaults to true, so a new subscription counts as active until set to false.
        /// </summary>
        public bool Active { get; set; } = true; 
    }
}
