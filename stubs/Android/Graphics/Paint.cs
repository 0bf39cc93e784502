// Stands in for Android.Graphics.Paint (Mono.Android): how a shape is drawn (its colour).
using Android.Runtime;

namespace Android.Graphics
{
    [Register("android/graphics/Paint", DoNotGenerateAcw = true)]
    public class Paint : Java.Lang.Object
    {
        public Color Color { get; set; }
    }
}
