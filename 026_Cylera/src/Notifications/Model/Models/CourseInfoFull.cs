/*
 * Course details extended with a venue address.
 */
namespace Cylera.Notifications.Model.Models;

public class CourseInfoFull : CourseInfo
{
    public VenueAddress VenueAddress { get; set; }
}
