/*
 * One player row on a leaderboard, holding values already formatted as strings for display.
 * LeaderboardItemUtil.GetLeaderboardItem fills it from a competition and a leaderboard entry.
 */
using System;
using CyleRa.Compete.CyleRaGeoApi;
using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using CyleRa.Compete.Features.Competitions.Util;
using CyleRa.Compete.Services.Competitions.Util;
using CyleRa.Compete.Services.GraphApi.Util;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public class LeaderboardItem : BaseLeaderboardItem
    {
        #region Fields
        /// <summary>
        /// Copied from the competition's GameFormat when the row is built, so a view can vary its
        /// layout per format without holding the competition.
        /// </summary>
        public GameFormat GameFormat;

        #endregion Fields

        public bool Favorite
        {
            get;
            set;
        }

        public int Position
        {
            get;
            set;
        }

        public string PositionLabel
        {
            get;
            set;
        }

        public string ImageUrl
        {
            get;
            set;
        }

        public string Initials
        {
            get;
            set;
        }

        public string ShortName
        {
            get;
            set;
        }

        /// <summary>
        /// Course handicap text; null when the competition has handicaps off, and a placeholder
        /// before the player has a thru hole.
        /// </summary>
        public string Hcp
        {
            get;
            set;
        }

        public string Score
        {
            get;
            set;
        }

        /// <summary>
        /// Holes-played label, replaced by "F" when every hole of a started round is scored.
        /// </summary>
        public string Thru
        {
            get;
            set;
        }

        public Action FavoriteAction
        {
            get;
            set;
        }

        /// <summary>
        /// Set only inside the assembly, for example by GetLeaderboardItem, so views can read these
        /// status flags but not change them.
        /// </summary>
        public bool Disqualified { get; internal set; }
        public bool Unscored { get; internal set; }
        public bool Withdrawn { get; internal set; }

        /// <summary>
        /// Not set by GetLeaderboardItem, so rows built there keep the default false.
        /// </summary>
        public bool HasLinkedHandicap { get; set; }
    }
}
