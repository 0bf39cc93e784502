/*
 * Manages the current customer's off-platform contacts: a paged and sorted list, creation one at a
 * time or in bulk, and lookup, update and deletion by integer contact id.
 */
using Golf.Abstractions.Paging;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Customer.OffPlatformContact;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.OffPlatformContact;

namespace CyleRa.Compete.Services.GraphApi.Interfaces;

/// <summary>
/// The single-contact create carries Obsolete without the error flag, so calls to it compile with a
/// warning. The bulk CreateOffPlatformContactsAsync returns a List of the contacts.
/// </summary>
public interface ICustomerOffPlatformContactService
{
	/// <summary>
	/// Lists contacts a page at a time, ordered by sortField in sortDirection; searchFields is a
	/// plain int, so the compiler does not check which values are allowed.
	/// </summary>
	Task<PagingResult<OffPlatformContact>> GetOffPlatformContactListAsync(
		string filter,
		int searchFields,
		SortDirection sortDirection,
		OffPlatformContactSortField sortField, int page,
		int recordsPerPage);

	/// <summary>
	/// Create an off-platform contact - a person who doesn’t have their own CyleRa profile, identified by email address and/or phone number. The contact is stored as Compete Friend for current authenticated customer.
	/// </summary>
	/// <param name="request">Off-platform contact request details</param>
	/// <returns>The off-platform contact</returns>
	[Obsolete("Use CreateOffPlatformContactsAsync")]
	Task<OffPlatformContact> CreateOffPlatformContactAsync(CreateOffPlatformContactRequest request);

	/// <summary>
	/// Create off-platform contacts - a persons who doesn’t have their own CyleRa profile, identified by email address and/or phone number. Contacts are stored as Compete Friends for current authenticated customer.
	/// </summary>
	/// <param name="request">Off-platform contacts request details</param>
	/// <returns>The list of off-platform contacts</returns>
	Task<List<OffPlatformContact>> CreateOffPlatformContactsAsync(CreateOffPlatformContactsRequest request);
	
	/// <summary>
	/// Get off-platform contact by id
	/// </summary>
	/// <param name="offPlatformContactId">Id of off-platform contact</param>
	/// <returns>Off-Platform Contact</returns>
	Task<OffPlatformContact> GetOffPlatformContactByIdAsync(int offPlatformContactId);

	/// <summary>
	/// Delete off-platform contact with specified id and resource id. If contact has non-deleted invites, the invites are deleted as well.
	/// </summary>
	/// <param name="offPlatformContactId">Id of off-platform contact</param>
	Task DeleteOffPlatformContactByIdAsync(int offPlatformContactId);

	/// <summary>
	/// Updates auxiliary fields first name, last name, middle name, handicap index and replicated display names and initials on off-platform contact.
	/// </summary>
	/// <param name="offPlatformContactId">Id of off-platform contact</param>
	/// <param name="request">Request with Off-Platform contact fields values to update</param>
	Task UpdateOffPlatformContactByIdAsync(int offPlatformContactId, UpdateOffPlatformContactRequest request);
}
