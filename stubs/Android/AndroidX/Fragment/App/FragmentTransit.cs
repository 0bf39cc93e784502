// Stands in for AndroidX.Fragment.App.FragmentTransit (Xamarin.AndroidX.Fragment): the stock fragment transition styles.
namespace AndroidX.Fragment.App
{
    public enum FragmentTransit
    {
        FragmentOpen = 4097,
        FragmentFade = 4099,
    }
}
