// Stands in for AndroidX.Fragment.App.FragmentActivity (Xamarin.AndroidX.Fragment), the UI half:
// an activity whose fragments follow its lifecycle; back pops its fragment back stack first.
using Android.OS;
using AndroidX.Activity;
using AndroidX.Lifecycle;

namespace AndroidX.Fragment.App
{
    public partial class FragmentActivity : ILifecycleOwner
    {
        FragmentManager supportFragmentManager;

        public FragmentActivity()
        {
        }

        public FragmentManager SupportFragmentManager => supportFragmentManager ?? (supportFragmentManager = new FragmentManager(this));

        /// <summary>Back with no callback enabled: the fragment back stack, then finishing.</summary>
        internal override void OnBackPressedFallback()
        {
            if (!SupportFragmentManager.PopBackStackImmediate())
                Finish();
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
