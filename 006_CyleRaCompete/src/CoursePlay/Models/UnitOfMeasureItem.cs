/*
 * Wraps the unit of measure passed to the base constructor and titles it meters for metric and
 * yards for any other unit.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Util;

namespace CyleRa.Compete.CoursePlay.Models
{
    public class UnitOfMeasureItem : ViewItem<UnitOfMeasure>
    {
        public UnitOfMeasureItem(UnitOfMeasure unit) : base(unit)
        {
        }

        public string TitleText => Value == UnitOfMeasure.Metric ? TextResource.Meters : TextResource.Yards;
    }
}
