// Stands in for AndroidX.AppCompat.App.AppCompatDialogFragment (Xamarin.AndroidX.AppCompat): a
// dialog fragment with the AppCompat look (the same behaviour in the stand-in).
using Android.Runtime;
using AndroidX.Fragment.App;

namespace AndroidX.AppCompat.App
{
    [Register("androidx/appcompat/app/AppCompatDialogFragment", DoNotGenerateAcw = true)]
    public class AppCompatDialogFragment : DialogFragment
    {
    }
}
