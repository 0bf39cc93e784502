/*
 * Untitled row of coloured double values, and the base of the chart row.
 */
using CyleRa.Compete.Base.Models;

namespace CyleRa.Compete.Features.CoursePlay.Models.Stats
{
    public class StatsItemScoresPercRow : StatsRowItems<StatsItemColorValue<double>>
    {
        public StatsItemScoresPercRow() : base(string.Empty)
        {
        }
    }
}
