/*
 * Checks that the C# binding of the score chart's static draw call forwards to Java unchanged. It
 * draws on a fresh canvas and then reads the recorded JNI call log.
 */
using System.Linq;
using Android.Graphics;
using Com.Cylera.Amazingviews;
using Java.Interop;

namespace Com.Tests
{
    public class ScoreChartTests
    {
        // B2: drawing the score ring reaches Java's static AmazingScoreChart.drawStatsCanvas with the canvas and percentages.
        [Fact]
        public void DrawStatsCanvas_ReachesJavaWithCanvasAndPercentages()
        {
            var canvas = new Canvas();

            AmazingScoreChart.DrawStatsCanvas(canvas, 1f, 0.1f, 0.2f, 0.3f, 0.25f, 0.1f, 0.05f, 0f, 90f);

            // The log may hold other calls, so the test takes the last one whose first argument is
            // this canvas.
            var call = JniCallLog.Calls.Last(c => c.Arguments.Count > 0 && c.Arguments[0] == canvas);
            // The JNI descriptor reads as a Canvas followed by nine floats, with a void return.
            Assert.Equal("com/cylera/amazingviews/AmazingScoreChart.drawStatsCanvas.(Landroid/graphics/Canvas;FFFFFFFFF)V", call.ToString());
            Assert.Equal(new object[] { canvas, 1f, 0.1f, 0.2f, 0.3f, 0.25f, 0.1f, 0.05f, 0f, 90f }, call.Arguments);
        }
    }
}
