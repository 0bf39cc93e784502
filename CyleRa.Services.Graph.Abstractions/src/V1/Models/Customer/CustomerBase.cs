using System;
using System.Runtime.Serialization;

namespace CyleRa.Services.Graph.Abstractions.V1.Models.Customer
{
    /// <summary>
    /// The fields every customer record shares. Only members marked DataMember are serialized.
    /// </summary>
    [DataContract]
    public class CustomerBase
    {
        [DataMember]
        public Guid CustomerId { get; set; }

        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public string AvatarUri { get; set; }

        [DataMember]
        public CustomerType CustomerType { get; set; }

        [DataMember]
        public Gender Gender { get; set; }
    }
}
