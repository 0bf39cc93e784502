/*
 * Data contracts exchanged between the watch and the phone. Request types carry one input each,
 * such as round setup, score update, save flag or competition id. Response types derive from
 * RequestResponse, so each one reports Success alongside its payload. With DataContractSerializer,
 * only members marked DataMember travel, so computed profile properties stay local to each side.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.ScoringEngine.Models;
using CyleRa.Compete.Util;
using CyleRa.Mobile.Models.Enumerations;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;

namespace CyleRa.Compete.WatchApp.Core.Models
{
    /// <summary>
    /// Common base for replies; RoundEndResponse relies on it alone and carries nothing but
    /// Success.
    /// </summary>
    [DataContract]
    public class RequestResponse
    {
        [DataMember]
        public bool Success { get; set; }
    }

    #region AccountInfo

    [DataContract]
    public class AccountInfo
    {           
        [DataMember]
        public bool IsAuthenticated { get; set; }
            
        [DataMember]
        public WatchUserProfile UserProfile { get; set; }
    }

    #endregion

    #region RoundGameInfo

    [DataContract]
    public class RoundGameInfo
    {
        [DataMember]
        public WatchRoundGame RoundGame { get; set; }
    }

    #endregion

    #region RoundStateInfo

    [DataContract]
    public class RoundStateInfo
    {
        /// <summary>
        /// Nullable, so a missing hole can be told apart from any numbered one.
        /// </summary>
        [DataMember]
        public int? CurrentHole { get; set; }
    }

    #endregion
        
    #region RoundStartRequest

    [DataContract]
    public class RoundStartRequest
    {
        [DataMember]
        public WatchRoundSetup RoundSetup { get; set; }
    }
        
    [DataContract]
    public class RoundStartResponse : RequestResponse
    {
        [DataMember]
        public WatchRoundGame RoundGame { get; set; }
    }
        
    #endregion
        
    #region RoundEndRequest

    [DataContract]
    public class RoundEndRequest
    {
        [DataMember]
        public bool SaveRound { get; set; }
    }
        
    [DataContract]
    public class RoundEndResponse : RequestResponse
    {

    }

    #endregion
        
    #region RoundScoreRequest

    [DataContract]
    public class RoundScoreRequest
    {
        [DataMember]
        public ScoreUpdateRequest ScoreUpdate { get; set; }
    }
    [DataContract]
    public class RoundScoreResponse : RequestResponse
    {
        [DataMember]
        public WatchRoundGame RoundGame { get; set; }
    }

    #endregion

    #region GetCompetitionDetails

    /// <summary>
    /// Doubles as the base for the leaderboard request, which adds division and round ids.
    /// </summary>
    [DataContract]
    public class CompetitionIdRequest
    {
        [DataMember]
        public int CompetitionId { get; set; }
    }

    [DataContract]
    public class CompetitionDetailsResponse : RequestResponse
    {
        [DataMember]
        public CompetitionDetail Competition { get; set; }
    }

    #endregion

    #region CompetitionLeaderboard

    [DataContract]
    public class CompetitionLeaderboardRequest : CompetitionIdRequest
    {
        [DataMember]
        public int DivisionId { get; set; }

        [DataMember]
        public int RoundId { get; set; }
    }

    [DataContract]
    public class CompetitionLeaderboardResponse : RequestResponse
    {
        [DataMember]
        public IList<IndividualLeaderBoardEntryBase> LeaderboardItems { get; set; }
    }

    #endregion
        
    #region Data

    /// <summary>
    /// Declares no DataMember of its own, so what it sends depends on how RoundGame's members are
    /// marked.
    /// </summary>
    [DataContract]
    public class WatchRoundGame : RoundGame
    {
        public WatchRoundGame() { }

        /// <summary>
        /// Copies the listed RoundGame properties; a null roundGame leaves every reference null.
        /// </summary>
        public WatchRoundGame(RoundGame roundGame)
        {
            GolfOutingRound = roundGame?.GolfOutingRound;

            // ?? 0 yields 0 when roundGame is null.
            UserRoundId = roundGame?.UserRoundId ?? 0;

            GolfOuting = roundGame?.GolfOuting;
            Competition = roundGame?.Competition;
            GolfCourse = roundGame?.GolfCourse;

            HoleFeatures = roundGame?.HoleFeatures;

            SideGames = roundGame?.SideGames;
        }
    }

    [DataContract]
    public class WatchRoundSetup
    {
        [DataMember]
        public GolfCourse GolfCourse { get; set; }
            
        [DataMember]
        public TeeMarker Marker { get; set; }
            
        [DataMember]
        public int StartingHole { get; set; }
    }
        
    [DataContract]
    public class WatchUserProfile
    {
        [DataMember]
        public string CustomerId { get; set; }
            
        [DataMember]
        public string SocialId { get; set; }
            
        [DataMember]
        public string PhotoUrl { get; set; }
        [DataMember]
        public string FirstName { get; set; }
            
        [DataMember]
        public string LastName { get; set; }
            
        [DataMember]
        public Gender? Gender { get; set; }
            
        [DataMember]
        public float? Handicap { get; set; }

        /// <summary>
        /// Built from the name parts, so it is not sent; "Ann" with a null last name gives "Ann"
        /// after Trim, and two nulls give an empty string.
        /// </summary>
        [IgnoreDataMember]
        public string Name
        {
            get => $"{FirstName ?? string.Empty} {LastName ?? string.Empty}".Trim();
        }

        /// <summary>
        /// Computed from Name on each read and not serialized.
        /// </summary>
        [IgnoreDataMember]
        public string Initials
        {
            get => Name?.Initials();
        }
    }
        
    #endregion
}
