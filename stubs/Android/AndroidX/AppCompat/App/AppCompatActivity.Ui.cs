// Stands in for AndroidX.AppCompat.App.AppCompatActivity (Xamarin.AndroidX.AppCompat), the UI
// half: an activity whose action bar is a toolbar of its screen.
using AndroidX.AppCompat.Widget;

namespace AndroidX.AppCompat.App
{
    public partial class AppCompatActivity
    {
        public AppCompatActivity()
        {
        }

        public ActionBar SupportActionBar { get; private set; }

        public void SetSupportActionBar(Toolbar toolbar) => SupportActionBar = toolbar == null ? null : new ActionBar(toolbar);
    }
}
