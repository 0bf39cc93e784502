/*
 * Data contract that maps serialized members "id" and "email" onto UserId and Email.
 */
using System.Runtime.Serialization;

namespace CyleRa.Compete.Services.WKWs.Models
{
    [DataContract]
    public class MELRONIXUserInfo
    {
        [DataMember(Name = "id")]
        public string UserId { get; set; }

        [DataMember(Name = "email")]
        public string Email { get; set; }
    }
}
