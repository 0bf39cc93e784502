/*
 * Fields an off-platform contact list can be sorted by, with fixed values 0 to 2.
 */
namespace CyleRa.Services.Graph.Abstractions.V2.Models.Customer.OffPlatformContact
{
    public enum OffPlatformContactSortField
    {
        LastName = 0,
        FirstName = 1,
        EmailAddress = 2,
    }
}
