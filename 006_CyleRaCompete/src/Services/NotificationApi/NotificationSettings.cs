/*
 * Describes one named notification setting with its notification type, version strings and on/off
 * state.
 */
using System;

namespace CyleRa.Compete.Services.NotificationApi
{
    public class NotificationSettings
    {
        public string SettingName { get; set; }

        public string Description { get; set; }
        public Cylera.Notifications.Model.Enums.NotificationType Type { get; set; }

        public string AppVersion { get; set; }

        public string Version { get; set; }

        /// <summary>
        /// Defaults to true, so a setting is on unless set to false.
        /// </summary>
        public bool Enabled { get; set; } = true;
    }
}
