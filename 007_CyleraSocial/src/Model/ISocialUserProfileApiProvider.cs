/*
 * Declares the profile calls of the social service: create, read by id, by customer id or by type
 * and reference id, batch read, update, search, and friend suggestions. Reads of many profiles
 * answer a plain list, while suggestions and friend lists come paged in a PaginationWrapper.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Cylera.Mobile.Services.Common.Models;

namespace Cylera.Social.Model
{
	/// <summary>
	/// Social profiles: lookup, edit, search and friend suggestions.
	/// </summary>
	public interface ISocialUserProfileApiProvider
	{
		Task<HttpQueryResponse> AddProfileAsync(ProfileCreationInfo profile);

		Task<HttpQueryResponse<ProfileDetails>> GetProfileAsync(long profileId);

		Task<HttpQueryResponse<ProfileDetails>> GetProfileByCustomerIdAsync(string customerId);

		/// <summary>
		/// Looks a profile up by a type id and an id in that type's own numbering.
		/// </summary>
		Task<HttpQueryResponse<ProfileDetails>> GetProfileByTypeAndReferenceIdAsync(int typeId, long referenceId);

		/// <summary>
		/// Takes int ids although single lookups use long profile ids.
		/// </summary>
		Task<HttpQueryResponse<IList<ProfileDetails>>> GetProfilesAsync(IEnumerable<int> ids);

		/// <summary>Anonymous search.</summary>
		Task<HttpQueryResponse<IList<ProfileDetails>>> SearchProfilesAsync(string searchText, int pageNumber, int resultsPerPage);

		/// <summary>
		/// Same search made on behalf of a profile, given by its social id.
		/// </summary>
		Task<HttpQueryResponse<IList<ProfileDetails>>> SearchProfilesAsync(string searchText, int pageNumber, int resultsPerPage, long profileId);

		/// <summary>
		/// Same search made on behalf of a customer, given by customer id.
		/// </summary>
		Task<HttpQueryResponse<IList<ProfileDetails>>> SearchProfilesAsync(string searchText, int pageNumber, int resultsPerPage, string customerId);

		Task<HttpQueryResponse> UpdateProfileAsync(long profileId, ProfileUpdateInfo profile);

		Task<HttpQueryResponse<PaginationWrapper<ProfileDetails>>> GetFriendSuggestionsByProfileIdAsync(long profileId, int pageNumber, int resultsPerPage);

		/// <summary>
		/// Removes one suggested profile from the given profile's suggestions.
		/// </summary>
		Task<HttpQueryResponse> DeleteFriendSuggestionByProfileIdAsync(long profileId, long rejectedProfileId);

		Task<HttpQueryResponse<PaginationWrapper<ProfileDetails>>> GetFriendListBySocialProfileIdAsync(long profileId, int pageNumber, int resultsPerPage);
	}
}
