// Stands in for Android.Graphics.Canvas (Mono.Android), the UI half: the surface a view draws on;
// the stand-in keeps the rectangles drawn and their colours.
using System.Collections.Generic;

namespace Android.Graphics
{
    public partial class Canvas
    {
        public List<(float Left, float Top, float Right, float Bottom, Color Color)> Rects { get; } = new List<(float, float, float, float, Color)>();

        public void DrawRect(float left, float top, float right, float bottom, Paint paint) => Rects.Add((left, top, right, bottom, paint.Color));
    }
}
