/*
 * Search service over customer profile summary lists that counts a result by its length, with a
 * null result counting as zero items.
 */
using System.Collections.Generic;
using CyleRa.Compete.Base;
using CyleRa.Compete.Library;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;

namespace CyleRa.Compete.Features.Friends.ViewModels
{
    public class FriendsSearchService : BasicSearchService<List<CustomerProfileSummary>>
    {
        protected override int GetItemCount(List<CustomerProfileSummary> result)
        {
            return result?.Count ?? 0;
        }
    }
}
