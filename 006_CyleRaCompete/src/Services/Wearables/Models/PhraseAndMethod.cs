/*
 * Wire names for message phrase and method; the EnumMember values set the text each member is
 * serialized as under DataContract serialization.
 */
using System.Runtime.Serialization;

namespace CyleRa.Compete.Services.Wearables.Models
{
    [DataContract]
    public enum Phrase
    {
        [EnumMember(Value = "no-reply")] NoReply = 1,
        [EnumMember(Value = "request")] Request = 2,
        /// <summary>
        /// Response has no explicit value, so it takes the next number after Request, which is 3.
        /// </summary>
        [EnumMember(Value = "response")] Response,
    }

    [DataContract]
    public enum Method
    {
        [EnumMember(Value = "update-context")] UpdateContext = 1,
        [EnumMember(Value = "send-message")] SendMessage = 2,
        [EnumMember(Value = "transfer-user-info")] TransferUserInfo = 3,
    }
}
