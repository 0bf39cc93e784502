/*
 * Holds the texts of the leaderboard's column headers (position, player, to-par, thru), a sort
 * direction flag, and a callback that takes a bool, all as plain settable properties.
 */
using System;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public class LeaderboardHeaderItem : BaseLeaderboardItem
    {
        /// <summary>
        /// Callback that takes a bool, stored as given; the header row does not call it itself, so
        /// whoever renders the header decides when it runs.
        /// </summary>
        public Action<bool> OderingListAction
        {
            get;
            set;
        }

        public bool OrderAsc
        {
            get;
            set;
        }

        public string PosHeaderValue
        {
            get;
            set;
        }

        public string PlayerHeaderValue
        {
            get;
            set;
        }

        public string ToParHeaderValue
        {
            get;
            set;
        }

        public string ThruHeaderValue
        {
            get;
            set;
        }
        
    }
}
