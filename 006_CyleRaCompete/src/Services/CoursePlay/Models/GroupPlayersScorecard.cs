using System.Collections.Generic;

namespace CyleRa.Compete.Services.CoursePlay.Models
{
    /// <summary>
    /// The scorecards of one tee group; the main group is the one holding the user's own round.
    /// </summary>
    public class GroupPlayersScorecard
    {
        public int GroupId { get; set; }

        public string GroupName { get; set; }

        public bool IsMainGroup { get; set; }

        public IList<PlayerScorecard> Scorecards { get; set; }
    }
}
