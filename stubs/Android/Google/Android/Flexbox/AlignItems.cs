// Stands in for Google.Android.Flexbox.AlignItems (Xamarin.Google.Android.FlexboxLayout): how items sit in a row.
namespace Google.Android.Flexbox
{
    public static class AlignItems
    {
        public const int Stretch = 4;
    }
}
