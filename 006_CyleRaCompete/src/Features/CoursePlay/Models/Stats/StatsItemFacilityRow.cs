/*
 * Stats row holding a title and a date, both set at construction and changeable only by
 * subclasses.
 */
using CyleRa.Compete.Base.Models;

namespace CyleRa.Compete.Features.CoursePlay.Models.Stats
{
    public class StatsItemFacilityRow : StatsItemBase
    {
        public DateTime Date { get; protected set; }
        public StatsItemFacilityRow(string title, DateTime date) : base(title)
        {
            Date = date;
        }
    }
}
