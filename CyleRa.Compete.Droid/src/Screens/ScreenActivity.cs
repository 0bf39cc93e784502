using Android.App;
using Android.OS;
using Android.Runtime;
using AndroidX.AppCompat.App;

namespace CyleRa.Compete.Droid.Screens
{
    /// <summary>
    /// An activity of its own for a screen that ends by finishing its activity (log-in, password
    /// recovery): it shows the named screen of <see cref="MainActivity.Screens"/>; a screen
    /// pushed later goes over it and back returns.
    /// </summary>
    [Register("cylera/compete/droid/ScreenActivity")]
    public class ScreenActivity : AppCompatActivity
    {
        public const string ScreenExtra = "screen";

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_screen);
            Push(Intent.GetStringExtra(ScreenExtra), false);
        }

        public void Push(string screen, bool overCurrent = true)
        {
            var transaction = SupportFragmentManager.BeginTransaction().Replace(Resource.Id.screen_content, MainActivity.Screens[screen](null));
            if (overCurrent)
            {
                transaction.AddToBackStack(screen);
            }

            transaction.Commit();
        }
    }
}
