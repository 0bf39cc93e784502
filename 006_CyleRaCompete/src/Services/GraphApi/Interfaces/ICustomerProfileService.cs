/*
 * Reads customer profiles: the parameterless overload returns the authenticated customer's
 * profile, and the string overload returns the profile of the customer with that id.
 */
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;

namespace CyleRa.Compete.Services.GraphApi.Interfaces;

public interface ICustomerProfileService
{
	/// <summary>
	/// Retrieves the profile data for the currently authenticated user.
	/// </summary>
	/// <returns>A <see cref="Task"/> with a <see cref="CustomerProfileDetail"/> as the result</returns>
	Task<CustomerProfileDetail> GetCustomerProfileAsync();

	/// <summary>
	/// Retrieves the profile for the specified user.
	/// </summary>
	/// <returns>A <see cref="Task"/> with a <see cref="CustomerProfileDetail"/> as the result</returns>
	Task<CustomerProfileDetail> GetCustomerProfileAsync(string customerId);
}
