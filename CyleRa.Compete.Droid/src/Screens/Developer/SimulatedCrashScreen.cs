using Android.OS;
using Android.Views;
using CyleRa.Compete.Features.DeveloperMode;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Droid.Screens.Developer
{
    /// <summary>
    /// The simulated crash (006's SimulatedCrashViewModel): its alert asks whether to crash the app; back
    /// closes the screen.
    /// </summary>
    public class SimulatedCrashScreen : Fragment, ISimulatedCrashViewManager
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.screen_simulated_crash, container, false);
            new SimulatedCrashViewModel(this).Initialize();
            return view;
        }

        public void NavigateBack()
        {
            ParentFragmentManager?.PopBackStack();
        }
    }
}
