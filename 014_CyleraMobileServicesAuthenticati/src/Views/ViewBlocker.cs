/*
 * Shows the blocker layout as a non-cancelable dialog with no title bar and a transparent window,
 * so only the layout's own content appears over the screen. BLOCKER_FRAG_TAG supplies a fixed tag
 * string for it.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using AndroidX.Fragment.App;
using Cylera.Mobile.Services.Authentication.Droid;
using Cylera.Mobile.Services.Authentication.Droid.Utils;

namespace Cylera.Mobile.Services.Authentication.Droid.Views
{
  public class ViewBlocker : DialogFragment
  {
        public static string BLOCKER_FRAG_TAG
        {
            get => "blocker_dialog";
        }
    
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            Authentication.Resources.localizer = Authentication.Resources.localizer ?? new AndroidLocalizer();
            // With Cancelable false, neither the back button nor a touch outside the dialog
            // dismisses it.
            Cancelable = false;

            Dialog?.RequestWindowFeature((int)WindowFeatures.NoTitle);
            View view = inflater.Inflate(Resource.Layout.layout_blocker_view, container, false);
            Dialog?.Window?.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));

            return view;
        }
    }
}
