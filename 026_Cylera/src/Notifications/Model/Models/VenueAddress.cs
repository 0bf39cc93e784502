/*
 * Venue address kept as one full-address string.
 */
namespace Cylera.Notifications.Model.Models;

public class VenueAddress
{
    public string FullAddress { get; set; }
}
