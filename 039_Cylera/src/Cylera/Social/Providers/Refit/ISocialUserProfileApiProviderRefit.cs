/*
 * Declares the Refit contract for social profiles: lookups by id, customer id, type plus reference
 * id, or a list of ids. It also covers profile creation and update, three search variants, friend
 * suggestions and a paged friend list. SocialUserProfileApiProvider is the class that calls it,
 * wrapping each call in a result object.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Refit;
using Cylera.Social.Model;
using CyleRa.Mobile.Services.MessageHandler.Refit;

namespace Cylera.Social.Providers.Refit
{
    [Headers("Accept: application/json")]
    public interface ISocialUserProfileApiProviderRefit
    {
        [Get("/social/profiles/by/type/{typeId}/reference-id/{referenceId}")]
        [CustomerTokenHeader]
        Task<ProfileDetails> GetProfileByTypeAndReferenceIdAsync(long typeId, long referenceId);

        /// <summary>
        /// ids is sent as one string, and SocialUserProfileApiProvider builds it by joining
        /// integers with commas, such as "1,2,3".
        /// </summary>
        [Get("/social/profiles?ids={ids}")]
        [CustomerTokenHeader]
        Task<IList<ProfileDetails>> GetProfilesByIdsAsync(string ids);

        [Post("/social/profiles")]
        [CustomerTokenHeader]
        Task AddProfileAsync([Body] ProfileCreationInfo profile);

        [Put("/social/profiles/{profileId}")]
        [CustomerTokenHeader]
        Task UpdateProfileAsync(long profileId, [Body] ProfileUpdateInfo profile);

        [Get("/social/profiles/{profileId}?")]
        [CustomerTokenHeader]
        Task<ProfileDetails> GetProfileByIdAsync(long profileId, [AliasAs("expand")][Query(CollectionFormat.Pipes)] string[] options, [AliasAs("startDate")] string startDate);

        [Get("/social/profiles/by/type/customer/{customerId}?")]
        [CustomerTokenHeader]
        Task<ProfileDetails> GetProfileByCustomerIdAsync(string customerId, [AliasAs("expand")][Query(CollectionFormat.Pipes)] string[] options, [AliasAs("startDate")] string startDate);

        /// <summary>
        /// The route fixes profileReferenceType=CustomerId. The customer id travels as
        /// profileReference, typed as a string here and as a long in the ProfileId variant below.
        /// </summary>
        [Get("/social/profiles/search?profileReferenceType=CustomerId")]
        [CustomerTokenHeader]
        Task<IList<ProfileDetails>> SearchProfilesByCustomerIdAsync([AliasAs("search-text")] string searchText, [AliasAs("page")] int pageNumber, [AliasAs("results-per-page")] int resultsPerPage, [AliasAs("profileReference")] string customerId);

        [Get("/social/profiles/search?profileReferenceType=ProfileId")]
        [CustomerTokenHeader]
        Task<IList<ProfileDetails>> SearchProfilesBySocialProfileIdAsync([AliasAs("search-text")] string searchText, [AliasAs("page")] int pageNumber, [AliasAs("results-per-page")] int resultsPerPage, [AliasAs("profileReference")] long profileId);

        /// <summary>
        /// Unlike the other profile calls, this search carries no CustomerTokenHeader.
        /// </summary>
        [Get("/social/profiles/search?")]
        Task<IList<ProfileDetails>> SearchProfilesAsync([AliasAs("search-text")] string searchText, [AliasAs("page")] int pageNumber, [AliasAs("results-per-page")] int resultsPerPage);

        /// <summary>
        /// Suggestions and the friend list return a PaginationWrapper, while the search calls
        /// return a bare list.
        /// </summary>
        [Get("/social/profiles/{profileId}/friend-suggestions?")]
        [CustomerTokenHeader]
        Task<PaginationWrapper<ProfileDetails>> GetFriendSuggestionsByProfileIdAsync(long profileId, [AliasAs("page")] int pageNumber, [AliasAs("results-per-page")] int resultsPerPage);

        [Delete("/social/profiles/{profileId}/friend-suggestions/{rejectedProfileId}")]
        [CustomerTokenHeader]
        Task DeleteFriendSuggestionByProfileIdAsync(long profileId, long rejectedProfileId);

        [Get("/social/profiles/{profileId}/friends?")]
        [CustomerTokenHeader]
        Task<PaginationWrapper<ProfileDetails>> GetFriendListBySocialProfileIdAsync(long profileId, [AliasAs("page")] int pageNumber, [AliasAs("results-per-page")] int resultsPerPage);
    }
}
