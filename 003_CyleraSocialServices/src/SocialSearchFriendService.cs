/*
 * Searches user profiles for a query and reports the results by event, keeping per-query results
 * in a SearchService. SearchGnFriends hands SearchGnFriendsAsync to that service as the fetch step
 * and OnSearchQueryResult as the callback, which raises SearchQueryResultResponse. The caller's
 * user id and social profile id are looked up once and kept until InvalidateCache, which also
 * replaces the SearchService. UpdateCachedProfileRelationshipStatus edits stored profiles in place
 * so later cached results show a changed relationship.
 */
using Cylera.Social.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cylera.Social.Model;
using Cylera.Social.Services;
using CyleRa.Social.Services;

namespace Cylera.Social.Services
{
    public class SocialSearchFriendService : ISocialSearchFriendService
    {
        #region Protected Properties

        protected readonly IGnUserProfileProvider gnUserProfileProvider;
        protected readonly ISocialUserProfileApiProvider socialUserProfileApiProvider;
        protected readonly ISocialFriendshipApiProvider socialFriendshipApiProvider;
        protected readonly ISocialProfileService socialProfileService;

        protected SearchService<IList<ProfileDetails>, ProfileDetails> searchService;

        protected string customerId;
        protected long? customerSocialProfileId;
        /// <summary>
        /// Set after the first lookup even when no user id was found, so a logged-out state is kept
        /// until InvalidateCache.
        /// </summary>
        protected bool isCustomerIdInitialized;

        #endregion

        public SocialSearchFriendService(IGnUserProfileProvider gnUserProfileProvider, ISocialUserProfileApiProvider socialUserProfileApiProvider, ISocialFriendshipApiProvider socialFriendshipApiProvider, ISocialProfileService socialProfileService)
        {
            this.gnUserProfileProvider = gnUserProfileProvider ?? throw new ArgumentNullException(nameof(gnUserProfileProvider)) ;
            this.socialUserProfileApiProvider = socialUserProfileApiProvider ?? throw new ArgumentNullException(nameof(socialUserProfileApiProvider));
            this.socialFriendshipApiProvider = socialFriendshipApiProvider ?? throw new ArgumentNullException(nameof(socialFriendshipApiProvider));
            this.socialProfileService = socialProfileService ?? throw new ArgumentNullException(nameof(socialProfileService));

            this.searchService = new SearchService<IList<ProfileDetails>, ProfileDetails>(3);
        }

        /// <summary>
        /// Searches for Gn Friends with the passed query. Results are raised in events.
        /// </summary>
        /// <param name="pageNumber">1 based page number</param>
        /// <param name="resultsPerPage">default results per page</param>
        /// <param name="useCache">query user cache if possible first, default true</param>
        public virtual void SearchGnFriends(string query, int pageNumber = 1, int resultsPerPage = 10, bool useCache = true)
        {
            // Nothing is returned here; the fetch lambda, the result callback and useCache are all
            // handed to SearchService.
            this.searchService.Search(query, () => this.SearchGnFriendsAsync(query, pageNumber, resultsPerPage), this.OnSearchQueryResult, useCache);
        }

        protected virtual async Task<IList<ProfileDetails>> SearchGnFriendsAsync(string query, int pageNumber, int resultsPerPage)
        {
            // Get customer id and social profile id if not initialized
            if (!this.isCustomerIdInitialized)
            {
                this.customerId = await this.gnUserProfileProvider.GetGnUserIdAsync();
                // The social profile id is fetched only for a logged-in user; otherwise it stays
                // null.
                if(null != customerId)
                {
                    customerSocialProfileId = await socialProfileService.GetSocialProfileId();
                }
                this.isCustomerIdInitialized = true;
            }

            HttpQueryResponse<IList<ProfileDetails>> queryResponse;
            // Logged-in searches pass the user id to the API; anonymous ones omit it.
            if (null != this.customerId)  //user logged in
            {
                queryResponse = await this.socialUserProfileApiProvider.SearchProfilesAsync(query, pageNumber, resultsPerPage, this.customerId);
            }
            else
            {
                queryResponse = await this.socialUserProfileApiProvider.SearchProfilesAsync(query, pageNumber, resultsPerPage);
            }
            if (queryResponse.Success)
            {
                return queryResponse.Result;
            }

            // An unsuccessful response yields null rather than an exception.
            return null;
        }

        protected virtual void OnSearchQueryResult(string query, IList<ProfileDetails> result)
        {
            // customerSocialProfileId may be null here, as when no user id was found.
            this.SearchQueryResultResponse?.Invoke(this, new SearchQueryResultResponseEventArgs(query, result, customerSocialProfileId));
        }

        public virtual void InvalidateCache()
        {
            // Clearing the flag makes the next search look up both ids again, and the new
            // SearchService drops every stored query result.
            this.customerId = null;
            this.isCustomerIdInitialized = false;
            this.customerSocialProfileId = null;
            this.searchService = new SearchService<IList<ProfileDetails>, ProfileDetails>(3);
        }

        public virtual void UpdateCachedProfileRelationshipStatus(long profileId, ProfileRelationshipType newType)
        {
            if (this.searchService?.QueryMap == null)
            {
                return; // Nothing to update if no cache exists
            }

            // Find all matches with non-null profile relationships
            var matches = this.searchService.QueryMap
                .Where(x => x.Value != null) // Ensure Value exist
                .SelectMany(x => x.Value)   // Flatten into a ProfileDetails list
                .Where(x => x != null && x.ProfileId == profileId && x?.Relationship != null) // Look for ProfileId match and make sure RelationshipDetails exist
                .ToList(); 

            // Update relationship details
            foreach (var match in matches)
            {
                // The stored ProfileDetails objects are changed in place; no event is raised and
                // no API call is made.
                match.Relationship.Type = newType;
            }
        }

        public event EventHandler<SearchQueryResultResponseEventArgs> SearchQueryResultResponse;
    }
}
