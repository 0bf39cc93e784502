/*
 * Base for every data record; it is stamped with the UTC time at construction, and Time stays
 * settable.
 */
using System;

namespace CyleRa.Compete.Device.Data.Models
{
    public abstract class DataItem
    {
        public DateTime Time { get; set; }

        protected DataItem()
        {
            Time = DateTime.UtcNow;
        }
    }
}
