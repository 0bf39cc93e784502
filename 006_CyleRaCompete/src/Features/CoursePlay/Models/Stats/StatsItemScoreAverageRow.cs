/*
 * Untitled row of labelled integer values; its title is set to an empty string.
 */
using CyleRa.Compete.Base.Models;

namespace CyleRa.Compete.Features.CoursePlay.Models.Stats
{
    public class StatsItemScoreAverageRow : StatsRowItems<StatsItemValue<int>>
    {
        public StatsItemScoreAverageRow() : base(string.Empty)
        {          
        }
    }
}
