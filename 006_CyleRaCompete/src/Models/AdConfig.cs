using System.Runtime.Serialization;

namespace CyleRa.Compete.Models
{
    /// <summary>
    /// A remote-configured ad unit; callers fall back to their own unit and height when absent.
    /// </summary>
    [DataContract]
    public class AdConfig
    {
        [DataMember(Name = "UnitID")]
        public string UnitID { get; set; }

        [DataMember(Name = "Height")]
        public int? Height { get; set; }
    }
}
