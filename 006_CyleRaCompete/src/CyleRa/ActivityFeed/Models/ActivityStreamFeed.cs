/*
 * A feed reference whose ToString gives the Type name lowercased, a colon, then Id; for example, a
 * type named Group with Id "9" becomes "group:9".
 */
using System.ComponentModel.DataAnnotations;

namespace CyleRa.ActivityFeed.Models;

public class ActivityStreamFeed
{
    [Required]
    public string Id { get; set; }

    [Required]
    public ActivityStreamFeedType Type { get; set; }

    public override string ToString()
    {
        return $"{Type.ToString().ToLower()}:{Id}";
    }
}
