// Stands in for Google.Android.Flexbox.FlexWrap (Xamarin.Google.Android.FlexboxLayout): whether rows wrap.
namespace Google.Android.Flexbox
{
    public static class FlexWrap
    {
        public const int Wrap = 1;
    }
}
