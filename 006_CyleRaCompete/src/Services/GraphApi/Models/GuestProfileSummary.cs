/*
 * A guest profile contract serialized through DataContract, whose CustomerType is a computed
 * getter that always returns LifeTimeDeal, whatever else the profile holds.
 */
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using System.Runtime.Serialization;

namespace CyleRa.Compete.Services.GraphApi.Models
{
    [DataContract]
    public class GuestProfileSummary : CustomerBase
    {
        [DataMember]
        public string EmailAddress { get; set; }

        [DataMember]
        public float HandicapValue { get; set; }

        [DataMember]
        public CustomerType CustomerType => CustomerType.LifeTimeDeal;        
    }
}
