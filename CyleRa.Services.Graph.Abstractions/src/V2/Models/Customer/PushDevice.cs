/*
 * Record of one push-notification device: a Guid key, hardware and OS description, app version,
 * push token, an active flag, and creation and last-update times.
 */
using System;
using System.Collections.Generic;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Customer
{
    /// <summary>
    /// A device registered for push notifications.
    /// </summary>
    public class PushDevice
    {
        public Guid DeviceID { get; set; }
        public string DeviceName { get; set; }
        public string Manufacturer { get; set; }
        public string Idiom { get; set; }
        public string OS { get; set; }
        public string OSVersion { get; set; }
        public string AppVersion { get; set; }
        public string PushToken { get; set; }
        public bool Active { get; set; }
        /// <summary>
        /// Both times are plain DateTime values named as UTC; nothing here checks their Kind, so
        /// callers must supply UTC values.
        /// </summary>
        public DateTime CreatedOnUtc { get; set; }
        public DateTime LastUpdatedOnUtc { get; set; }
    }
}
