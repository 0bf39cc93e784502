/*
 * Describes a friend request activity: the request's id, the inviting and invited members, and the
 * action. Newtonsoft serializes and reads the action as its enum name string rather than a number.
 * Every property is marked required for validation, and the optional ActivityTime comes from the
 * base class.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace CyleRa.ActivityFeed.Models;

public class FriendRequestActivityRequest : BaseActivityRequest
{
    [Required]
    [Description("Id of the friend request object in Social API")]
    public int FriendRequestId { get; set; }

    [Required]
    public ActivityMemberActor Inviter { get; set; }

    [Required]
    public ActivityMemberActor Invitee { get; set; }

    [Required]
    [Description("Action of the friend request - send, accept, reject")]
    [JsonConverter(typeof(StringEnumConverter))]
    public FriendRequestActivityAction Action { get; set; }
}
