using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.Services.ScoringEngine.Models;

namespace CyleRa.Compete.CoursePlay.ViewManagers
{
    /// <summary>
    /// A class that contains basic information about a player and their position in the tournament
    /// </summary>
    public class PlayerInfo
    {
        /// <summary>
        /// Current position on leaderboard
        /// </summary>
        public string Position { get; set; }

        /// <summary>
        /// Current score versus par
        /// </summary>
        public int ToPar { get; set; }

        /// <summary>
        /// Number of holes played
        /// </summary>
        public string Thru { get; set; }
        
        /// <summary>
        /// Total score for # of holes played
        /// </summary>
        public string Total { get; set; }

        /// <summary>
        /// User-facing string for field displaying: Position
        /// </summary>
        public string PositionLabel { get; set; } = "POSITION";

        /// <summary>
        /// User-facing string for field displaying: To Par
        /// </summary>
        public string ToParLabel { get; set; } = "TO PAR";

        /// <summary>
        /// User-facing string for field displaying: Thru
        /// </summary>
        public string ThruLabel { get; set; } = "THRU";

        /// <summary>
        /// User-facing string for field displaying: Total
        /// </summary>
        public string TotalLabel { get; set; } = "SCORE";
    }
}
