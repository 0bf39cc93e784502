// Stands in for AndroidX.AppCompat.App.ActionBar (Xamarin.AndroidX.AppCompat): the activity's bar,
// here the toolbar set as support action bar.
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

        public bool DisplayHomeAsUpEnabled { get; private set; }

        public bool HomeButtonEnabled { get; private set; }

        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) => DisplayHomeAsUpEnabled = showHomeAsUp;

        public void SetHomeButtonEnabled(bool enabled) => HomeButtonEnabled = enabled;

        public void SetHomeAsUpIndicator(int resId) => toolbar.NavigationIcon = resId;
    }
}
