/*
 * Adds one or more players to a golf outing in a single request; each entry identifies the player
 * and carries gender, handicap and outing role. Only properties marked DataMember are serialized.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;

namespace CyleRa.Services.Graph.Abstractions.V2.Contracts.GolfOuting
{
    [DataContract]
    public class AddGolfOutingPlayerRequest
    {
        [DataMember]
        public List<PlayerEntry> Players { get; set; }

        /// <summary>One player to add to the outing: a customer, an off-platform contact or a named guest.</summary>
        [DataContract]
        public class PlayerEntry
        {
            /// <summary>
            /// Both id fields are nullable, so an entry may carry either, neither or both; nothing
            /// here requires exactly one.
            /// </summary>
            [DataMember]
            public Guid? PlayerCustomerId { get; set; }

            [DataMember]
            public int? OffPlatformContactId { get; set; }

            [DataMember]
            public string EmailAddress { get; set; }

            [DataMember]
            public string GivenName { get; set; }

            [DataMember]
            public string FamilyName { get; set; }

            [DataMember]
            public Gender Gender { get; set; }

            /// <summary>
            /// Handicap is not nullable, so an omitted value reads as zero, unlike the optional
            /// RoundHandicapIndex.
            /// </summary>
            [DataMember]
            public decimal Handicap { get; set; }

            [DataMember]
            public decimal? RoundHandicapIndex { get; set; }

            [DataMember]
            public GolfOutingPlayerRole Role { get; set; }
        }
    }
}
