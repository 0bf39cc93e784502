// Stands in for Android.Views.IMenuItem (Mono.Android): one options-menu item.
using Android.Runtime;

namespace Android.Views
{
    [Register("android/view/MenuItem", DoNotGenerateAcw = true)]
    public interface IMenuItem
    {
        int ItemId { get; }
    }
}
