/*
 * Describes one member in an activity request; only Id is required, while the names and avatar URL
 * may be absent.
 */
using System.ComponentModel.DataAnnotations;

namespace CyleRa.ActivityFeed.Models;

public class ActivityMemberActor
{
    [Required]
    public int Id { get; set; }

    public string FirstName { get; set; }

    public string LastName { get; set; }

    public string AvatarUrl { get; set; }
}
