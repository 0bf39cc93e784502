// Stands in for Android.Graphics.TypefaceStyle (Mono.Android): bold, italic or both.
namespace Android.Graphics
{
    public enum TypefaceStyle
    {
        Bold = 1,
    }
}
