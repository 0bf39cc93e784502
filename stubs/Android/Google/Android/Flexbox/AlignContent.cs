// Stands in for Google.Android.Flexbox.AlignContent (Xamarin.Google.Android.FlexboxLayout): how rows share the height.
namespace Google.Android.Flexbox
{
    public static class AlignContent
    {
        public const int Stretch = 5;
    }
}
