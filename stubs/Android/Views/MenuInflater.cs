// Stands in for Android.Views.MenuInflater (Mono.Android): fills a menu from a menu resource; the
// stand-in knows no menu XML, so the menu keeps what the code adds itself.
using Android.Runtime;

namespace Android.Views
{
    [Register("android/view/MenuInflater", DoNotGenerateAcw = true)]
    public class MenuInflater : Java.Lang.Object
    {
        public void Inflate(int menuRes, IMenu menu)
        {
        }
    }
}
