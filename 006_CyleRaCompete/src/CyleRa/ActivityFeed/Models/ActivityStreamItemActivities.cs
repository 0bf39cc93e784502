/*
 * Request models sent to the activity feed service to create activities, one class per activity
 * kind. Each derives from BaseActivityRequest and carries the member and facility actors plus
 * values specific to that kind. The two reservation requests also carry an action enum that
 * Newtonsoft.Json writes by name.
 */
using System;
using CyleRa.ActivityFeed.Models.Metadata;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace CyleRa.ActivityFeed.Models;

public class ReservationInviteActivityRequest : BaseActivityRequest
{
    public int ReservationInviteId { get; set; }
    public ActivityMemberActor Inviter { get; set; }
    public ActivityMemberActor Invitee { get; set; }
    public ActivityFacilityActor Facility { get; set; }
    public DateTime PlayDate { get; set; }
    public bool HasReservationGroup { get; set; }
    /// <summary>
    /// Null is allowed here, unlike ReservationActivityRequest.ReservationId, which is a plain int.
    /// </summary>
    public int? ReservationId { get; set; }

    /// <summary>
    /// StringEnumConverter writes the enum member's name instead of its number, so renaming a
    /// member changes the value sent.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public ReservationInviteActivityAction Action { get; set; }
}

public class ActivityFacilityActor
{
    /// <summary>
    /// Required on an int is met by the default 0, because a value type is never null.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Required] public int Id { get; set; }
    /// <summary>
    /// Nullable because a facility may have no review; a missing ReviewId passes validation.
    /// </summary>
    public int? ReviewId { get; set; }
    public string Name { get; set; }
    public string PhotoUrl { get; set; }
    public string ThumbnailUrl { get; set; }
}

public class FacilityReviewActivityRequest : BaseActivityRequest
{
    public int ReviewId { get; set; }
    public ActivityMemberActor Member { get; set; }
    public ActivityFacilityActor Facility { get; set; }
    /// <summary>
    /// Decimal, the same type as FacilityReviewActivityMetadata.Rating.
    /// </summary>
    public decimal Rating { get; set; }
}

public class ScoreActivityRequest : BaseActivityRequest
{
    public int ScoreId { get; set; }
    public ActivityMemberActor Member { get; set; }
    public ActivityFacilityActor Facility { get; set; }
    public int Score { get; set; }
}

public class RewardActivityRequest : BaseActivityRequest
{
    public int RewardId { get; set; }
    public ActivityMemberActor Member { get; set; }
    public string RewardDescription { get; set; }
}

public class ReservationActivityRequest : BaseActivityRequest
{
    public int ReservationId { get; set; }
    public ActivityMemberActor Member { get; set; }
    public ActivityFacilityActor Facility { get; set; }
    public DateTime PlayDate { get; set; }

    [JsonConverter(typeof(StringEnumConverter))]
    public ReservationActivityAction Action { get; set; }
}
