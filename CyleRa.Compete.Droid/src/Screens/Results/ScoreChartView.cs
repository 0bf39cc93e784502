/*
 * Draws the stats score-distribution chart as a custom Android view. The chart is painted from the
 * most recently set chart values, and nothing is drawn until values have been set.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Com.Cylera.Amazingviews;
using Cylera.AmazingViews.Common;

namespace CyleRa.Compete.Droid.Screens.Results
{
    /// <summary>
    /// The stats' score-distribution ring: 010's chart values drawn by 009's AmazingScoreChart.
    /// </summary>
    public class ScoreChartView : View
    {
        public ScoreChartView(Context context) : base(context)
        {
        }

        /// <summary>
        /// Replaced only through SetValues, so every change is followed by a redraw request.
        /// </summary>
        public AmazinChartValues Values { get; private set; }

        public void SetValues(AmazinChartValues values)
        {
            Values = values;
            // Invalidate asks Android to call OnDraw again with the new values.
            Invalidate();
        }

        protected override void OnDraw(Canvas canvas)
        {
            if (Values == null)
            {
                return;
            }

            // Fully drawn (no animation running).
            AmazingScoreChart.DrawStatsCanvas(canvas, 1f, Values.PercOther, Values.PercDouble, Values.PercBogey, Values.PercPar, Values.PercBirdie, Values.PercEagle, Values.RotationAngle, Values.StartAngle);
        }
    }
}
