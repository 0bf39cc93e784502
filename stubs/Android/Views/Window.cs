// Stands in for Android.Views.Window (Mono.Android): an activity's or dialog's window. Its decor
// view holds the content parent (id android.R.id.content) where the content view goes. The
// window is its views' window token.
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Widget;

namespace Android.Views
{
    [Register("android/view/Window", DoNotGenerateAcw = true)]
    public class Window : Java.Lang.Object, Android.OS.IBinder
    {
        internal Window(Context context)
        {
            Context = context;
            var decor = new FrameLayout(context);
            ContentParent = new FrameLayout(context) { Id = Android.Resource.Id.Content };
            decor.AddView(ContentParent);
            DecorView = decor;
            decor.OwnerWindow = this;
        }

        public Context Context { get; }

        public View DecorView { get; }

        internal ViewGroup ContentParent { get; }

        public Drawable BackgroundDrawable { get; private set; }

        public SoftInput SoftInputMode { get; private set; }

        public int StatusBarColor { get; private set; }

        public void SetBackgroundDrawable(Drawable drawable) => BackgroundDrawable = drawable;

        public void SetSoftInputMode(SoftInput mode) => SoftInputMode = mode;

        public void SetStatusBarColor(Color color) => StatusBarColor = color;
    }
}
