// Stands in for AndroidX.Fragment.App.FragmentActivity (Xamarin.AndroidX.Fragment), the UI half:
// an activity whose fragments follow its lifecycle; back pops its fragment back stack first.
using Android.OS;

namespace AndroidX.Fragment.App
{
    public partial class FragmentActivity
    {
        FragmentManager supportFragmentManager;

        public FragmentActivity()
        {
        }

        public FragmentManager SupportFragmentManager => supportFragmentManager ?? (supportFragmentManager = new FragmentManager(this));

        public override void OnBackPressed()
        {
            if (!SupportFragmentManager.PopBackStackImmediate())
                base.OnBackPressed();
        }

        internal override void PerformCreate(Bundle savedInstanceState)
        {
            base.PerformCreate(savedInstanceState);
            SupportFragmentManager.DispatchState(Fragment.Created);
        }

        internal override void PerformStart()
        {
            base.PerformStart();
            SupportFragmentManager.DispatchState(Fragment.Started);
        }

        internal override void PerformResume()
        {
            base.PerformResume();
            SupportFragmentManager.DispatchState(Fragment.Resumed);
        }

        internal override void PerformPause()
        {
            SupportFragmentManager.DispatchState(Fragment.Started);
            base.PerformPause();
        }

        internal override void PerformStop()
        {
            SupportFragmentManager.DispatchState(Fragment.Created);
            base.PerformStop();
        }

        internal override void PerformDestroy()
        {
            SupportFragmentManager.DispatchState(Fragment.Initialized);
            base.PerformDestroy();
        }
    }
}
