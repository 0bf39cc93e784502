/*
 * Abstract base for analytics events that stamps each new instance with the local time it was
 * created.
 */
using System;
using System.Runtime.Serialization;

namespace CyleRa.Compete.Services.Analytics.Models
{
    [DataContract]
    public abstract class Event
    {
        public Event()
        {
            EventDatetime = DateTime.Now;
        }

        [DataMember]
        public DateTime EventDatetime { get; set; }
    }
}
