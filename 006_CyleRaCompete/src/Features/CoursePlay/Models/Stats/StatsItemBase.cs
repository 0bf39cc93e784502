/*
 * Root of the stats view items: a ViewItem whose title is given at construction and can be changed
 * only by subclasses.
 */
using CyleRa.Compete.Base.Models;

namespace CyleRa.Compete.Features.CoursePlay.Models.Stats
{
    public class StatsItemBase : ViewItem
    {
        public string Title { get; protected set; }
        public StatsItemBase(string title)
        {
            Title = title;
        }
    }
}
