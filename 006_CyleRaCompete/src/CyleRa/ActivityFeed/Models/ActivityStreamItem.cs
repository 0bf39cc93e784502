using System;
using CyleRa.ActivityFeed.Models.Metadata;
using Newtonsoft.Json;

namespace CyleRa.ActivityFeed.Models;

/// <summary>
/// A simple definition of an activity item which contains entity(Actor) which took an action(Verb) on another entity(Object)
/// and targeted a third entity(Target). This model defines the structure of how we store and consume activities from the mobile client.
/// </summary>
public class ActivityStreamItem
{
    //1st Class Properties
    public string Id { get; set; }
    /// <summary>
    /// Subject, Action, Object and Target follow the actor, verb, object, target shape described
    /// above.
    /// </summary>
    public ActivityStreamItemComponent Subject { get; set; }
    public ActivityStreamItemActionType Action { get; set; }
    public ActivityStreamItemComponent Object { get; set; }
    public ActivityStreamItemComponent Target { get; set; }
    public DateTime Time { get; set; }

    //Additional Metadata
    public ActivityMetadata Metadata { get; set; }
}

public class ActivityStreamItemComponent
{
    [System.ComponentModel.DataAnnotations.Required] public string Id { get; set; }

    /// <summary>
    /// Sent and read as "type" on the wire, not by the property name.
    /// </summary>
    [Newtonsoft.Json.JsonProperty(PropertyName = "type")]
    [System.Text.Json.Serialization.JsonPropertyName("type")]
    [System.ComponentModel.DataAnnotations.Required]
    public ActivityStreamItemComponentType ActivityItemType { get; set; }

    /// <summary>
    /// Produces "kind:id" with the enum name lowercased, e.g. a Member component with Id "42" gives
    /// "member:42".
    /// </summary>
    public override string ToString()
    {
        return ActivityItemType.ToString().ToLower() + ":" + Id;
    }
}
