/*
 * Analytics event that records which screen is shown, by name and by class. Either value may be
 * null.
 */
using CyleRa.Compete.Services.Analytics.Models;
using System.Runtime.Serialization;

namespace CyleRa.Compete.Services.Analytics.Models
{
    [DataContract]
    public class ScreenEvent : Event
    {
        public ScreenEvent()
        {
        }

        /// <summary>
        /// A call with no arguments binds to the parameterless constructor instead. Both leave the
        /// two values null.
        /// </summary>
        public ScreenEvent(string screenName = null, string screenClass = null)
        {
            ScreenName = screenName;
            ScreenClass = screenClass;
        }

        [DataMember]
        public string ScreenName { get; set; }

        [DataMember]
        public string ScreenClass { get; set; }
    }
}
