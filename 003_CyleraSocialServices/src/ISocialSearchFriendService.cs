/*
 * Declares a paged search whose results come back through an event rather than a return value,
 * with a result cache that callers can clear or patch per profile.
 */
using System;
using Cylera.Social.Model;

namespace Cylera.Social.Services
{
    /// <summary>
    /// Golfer search; results arrive through SearchQueryResultResponse.
    /// </summary>
    public interface ISocialSearchFriendService
    {
        event EventHandler<SearchQueryResultResponseEventArgs> SearchQueryResultResponse;

        void SearchGnFriends(string query, int pageNumber = 1, int resultsPerPage = 10, bool useCache = true);

        void InvalidateCache();

        void UpdateCachedProfileRelationshipStatus(long profileId, ProfileRelationshipType newType);
    }
}
