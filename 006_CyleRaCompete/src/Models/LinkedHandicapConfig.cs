using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CyleRa.Compete.Models
{
    /// <summary>
    /// Remote settings of handicap linking: the country codes where it is offered and the
    /// handicap label shown where it is not.
    /// </summary>
    [DataContract]
    public class LinkedHandicapConfig
    {
        [DataMember(Name = "regions")]
        public List<string> Regions { get; set; }

        [DataMember(Name = "label")]
        public string Label { get; set; }
    }
}
