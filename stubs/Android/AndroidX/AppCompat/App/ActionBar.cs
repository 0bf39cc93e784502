// Stands in for AndroidX.AppCompat.App.ActionBar (Xamarin.AndroidX.AppCompat): the activity's bar,
// here the toolbar set as support action bar. Its up button shows while the toolbar has a
// NavigationClick handler, so the home settings change nothing here.
using Android.Runtime;
using AndroidX.AppCompat.Widget;

namespace AndroidX.AppCompat.App
{
    [Register("androidx/appcompat/app/ActionBar", DoNotGenerateAcw = true)]
    public class ActionBar : Java.Lang.Object
    {
        readonly Toolbar toolbar;

        internal ActionBar(Toolbar toolbar)
        {
            this.toolbar = toolbar;
        }

        public string Title
        {
            get => toolbar.Title;
            set => toolbar.Title = value;
        }

        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp)
        {
        }

        public void SetHomeButtonEnabled(bool enabled)
        {
        }

        public void SetHomeAsUpIndicator(int resId)
        {
        }
    }
}
