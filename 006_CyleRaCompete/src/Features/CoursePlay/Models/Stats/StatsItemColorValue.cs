/*
 * Stats value that also carries a System.Drawing Color, set in the constructor alongside the
 * label, text and value.
 */
using System.Drawing;

namespace CyleRa.Compete.Features.CoursePlay.Models.Stats
{
    public class StatsItemColorValue<T> : StatsItemValue<T>
    {
        public Color Color { get; protected set; }
        public StatsItemColorValue(string label, string textValue, T value, Color color) : base(label, textValue, value)
        {
            Color = color;
        }
    }
}
