/*
 * Rows of labelled double values for the stats breakdown sections, each of which also exposes a
 * pair of gradient colours. The abstract base leaves it to subclasses to name two hex colour
 * strings. GetColor1 and GetColor2 convert those strings through ColorUtil on first read and cache
 * the result in nullable fields, so later reads of GradientColor1 and GradientColor2 reuse it. The
 * three concrete rows fix their titles and return the card background colour for both gradient
 * ends, which gives a flat fill.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Util;
using System.Drawing;

namespace CyleRa.Compete.Features.CoursePlay.Models.Stats
{
    public abstract class StatsItemBreakdownRow : StatsRowItems<StatsItemValue<double>>
    {
        protected abstract string RgbColor1 { get; }
        protected abstract string RgbColor2 { get; }

        protected const string CARD_BG_COLOR = "#043149";
        public const string CELL_BG_COLOR = "#00293D";
        public const string LABEL_COLOR = "#9EB0C3";
        /// <summary>
        /// Null until the matching getter first runs; after that the cached Color is returned and
        /// the hex string is not converted again.
        /// </summary>
        protected Color? gradientColor1;
        protected Color? gradientColor2;
        public const int Alpha = 50;

        /// <summary>
        /// Each read goes through the virtual getter, so an override of GetColor1 or GetColor2
        /// changes what these properties return.
        /// </summary>
        public Color GradientColor1 => GetColor1();
        public Color GradientColor2 => GetColor2();

        public StatsItemBreakdownRow(string title) : base(title)
        {   
        }

        protected virtual Color GetColor1()
        {
            if (!gradientColor1.HasValue)
                gradientColor1 = ColorUtil.GetColorFromHex(RgbColor1);
            return gradientColor1.Value;
        }

        protected virtual Color GetColor2()
        {
            if (!gradientColor2.HasValue)
                gradientColor2 = ColorUtil.GetColorFromHex(RgbColor2); ;
            return gradientColor2.Value;
        }
    }

    public class StatsItemBreakdownAvgRow : StatsItemBreakdownRow
    {
        /// <summary>
        /// Both ends use the same hex value, so the gradient renders as a single solid colour.
        /// </summary>
        protected override string RgbColor1 => StatsItemBreakdownRow.CARD_BG_COLOR;
        protected override string RgbColor2 => StatsItemBreakdownRow.CARD_BG_COLOR;
        
        /// <summary>
        /// The title is fixed here, so callers construct the row without arguments and then add
        /// values through AddItem.
        /// </summary>
        public StatsItemBreakdownAvgRow() : base("Average Strokes")
        {            
        }
    }

    public class StatsItemBreakdownAccuracyRow : StatsItemBreakdownRow
    {
        protected override string RgbColor1 => StatsItemBreakdownRow.CARD_BG_COLOR;
        protected override string RgbColor2 => StatsItemBreakdownRow.CARD_BG_COLOR;

        public StatsItemBreakdownAccuracyRow() : base("Accuracy")
        {
        }
    }

    public class StatsItemBreakdownShortRow : StatsItemBreakdownRow
    {
        protected override string RgbColor1 => StatsItemBreakdownRow.CARD_BG_COLOR;
        protected override string RgbColor2 => StatsItemBreakdownRow.CARD_BG_COLOR;

        public StatsItemBreakdownShortRow() : base("Short Game Round Averages")
        {
        }
    }
}
