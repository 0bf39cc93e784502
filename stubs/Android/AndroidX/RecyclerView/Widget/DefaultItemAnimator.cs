// Stands in for AndroidX.RecyclerView.Widget.DefaultItemAnimator (Xamarin.AndroidX.RecyclerView): the stock row animations.
using Android.Runtime;

namespace AndroidX.RecyclerView.Widget
{
    [Register("androidx/recyclerview/widget/DefaultItemAnimator", DoNotGenerateAcw = true)]
    public class DefaultItemAnimator : RecyclerView.ItemAnimator
    {
    }
}
