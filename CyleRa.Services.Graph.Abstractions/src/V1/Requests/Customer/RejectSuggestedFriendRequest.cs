/*
 * Names by id the suggested customer being rejected as a friend.
 */
using System;
using System.Collections.Generic;

namespace CyleRa.Services.Graph.Abstractions.V1.Requests.Customer
{
    public class RejectSuggestedFriendRequest
    {
        public Guid RejectedCustomerId { get; set; }
    }
}
