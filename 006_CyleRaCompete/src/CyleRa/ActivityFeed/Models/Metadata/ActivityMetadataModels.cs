/*
 * Metadata attached to an ActivityStreamItem. ActivityMetadata holds one slot per activity kind,
 * and Newtonsoft.Json leaves out the null slots when serializing, so a serialized item lists only
 * the kinds that are set. The per-kind classes hold member and facility snapshots plus the values
 * for that kind, such as rating, score, play date or reward text.
 */
using System;
using Newtonsoft.Json;

namespace CyleRa.ActivityFeed.Models.Metadata;

public class ActivityMetadata
{
    /// <summary>
    /// NullValueHandling.Ignore affects writing only; when reading, a missing property just leaves
    /// the slot null.
    /// </summary>
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public FriendRequestActivityMetadata FriendRequestMetadata { get; set; }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public FacilityReviewActivityMetadata FacilityReviewMetadata { get; set; }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public ReservationActivityMetadata ReservationMetadata { get; set; }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public ReservationInviteActivityMetadata ReservationInviteMetadata { get; set; }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public RewardActivityMetadata RewardMetadata { get; set; }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public ScoreActivityMetadata ScoreMetadata { get; set; }
}

/// <summary>
/// Stores its two members as Subject and Target, the same names ReservationInviteActivityMetadata
/// uses.
/// </summary>
public class FriendRequestActivityMetadata
{
    public MemberActivityMetadata Subject { get; set; }
    public MemberActivityMetadata Target { get; set; }
}

public class FacilityReviewActivityMetadata
{
    public MemberActivityMetadata Member { get; set; }
    public FacilityActivityMetadata Facility { get; set; }
    public decimal Rating { get; set; }
}

public class ReservationActivityMetadata
{
    public MemberActivityMetadata Member { get; set; }
    public FacilityActivityMetadata Facility { get; set; }
    public DateTime PlayDate { get; set; }
}

public class ReservationInviteActivityMetadata
{
    public MemberActivityMetadata Subject { get; set; }
    public MemberActivityMetadata Target { get; set; }
    public FacilityActivityMetadata Facility { get; set; }
    public DateTime PlayDate { get; set; }
    public bool HasReservationGroup { get; set; }
    /// <summary>
    /// Nullable like the ReservationId of the invite request; HasReservationGroup is a separate
    /// flag.
    /// </summary>
    public int? ReservationId { get; set; }
}

public class RewardActivityMetadata
{
    public MemberActivityMetadata Member { get; set; }
    public string RewardDescription { get; set; }
}

public class ScoreActivityMetadata
{
    public MemberActivityMetadata Member { get; set; }
    public FacilityActivityMetadata Facility { get; set; }
    public int Score { get; set; }
}

public class FacilityActivityMetadata
{
    public int Id { get; set; }
    /// <summary>
    /// Unlike ActivityFacilityActor.ReviewId this is a plain int, so a facility with no review
    /// reads here as 0, not null.
    /// </summary>
    public int ReviewId { get; set; }
    public string Name { get; set; }
    public string PhotoUrl { get; set; }
    public string ThumbnailUrl { get; set; }
}

public class MemberActivityMetadata
{
    /// <summary>
    /// Member snapshots keep only the Id, the name parts and the avatar URL.
    /// </summary>
    public int Id { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string AvatarUrl { get; set; }
}
