/*
 * Picks customer profiles (0) or guest profiles (1) when filtering.
 */
namespace CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction
{
    public enum ProfileTypeFilter
    {
        Customer = 0,
        Guest = 1,
    }
}
