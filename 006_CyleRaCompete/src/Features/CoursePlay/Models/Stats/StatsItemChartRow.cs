/*
 * Percentage row for charts that adds a lazily parsed default colour and a check for whether any
 * data exists.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Util;
using System.Drawing;

namespace CyleRa.Compete.Features.CoursePlay.Models.Stats
{
    public class StatsItemChartRow : StatsItemScoresPercRow
    {       
        protected Color? defaultColor;
        public virtual Color DefaultColor => GetColor();
        /// <summary>
        /// A null Items gives a null sum, and null &gt; 0 is false, so HasData is false. It is also
        /// false when the values total zero or less.
        /// </summary>
        public virtual bool HasData => Items?.Sum(x => x.Value) > 0;
        protected virtual string RgbDefaultColor => "#BBC5D3";

        protected virtual Color GetColor()
        {
            ColorConverter converter = new ColorConverter();
            if (!defaultColor.HasValue)
                defaultColor = (Color)converter.ConvertFromString(RgbDefaultColor);
            return defaultColor.Value;

        }
    }
}
