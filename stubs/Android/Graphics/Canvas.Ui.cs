// Stands in for Android.Graphics.Canvas (Mono.Android), the UI half: the surface a view draws on;
// the stand-in's screen prints view trees, not pixels, so drawing leaves nothing.
namespace Android.Graphics
{
    public partial class Canvas
    {
        public void DrawRect(float left, float top, float right, float bottom, Paint paint)
        {
        }
    }
}
