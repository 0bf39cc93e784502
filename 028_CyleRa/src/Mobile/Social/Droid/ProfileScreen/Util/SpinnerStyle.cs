/*
 * Recolors the text of the spinner's current selection, blue when enabled and grey_900 when not.
 * It does nothing when there is no selected view or the view is not a TextView.
 */
using Android.Widget;
using AView = Android.Views.View;

namespace CyleRa.Mobile.Social.Droid.ProfileScreen.Util
{
    public static class SpinnerStyle
    {
        public static void SetBlueStyle(this Spinner spinner, bool enabled = true)
        {
            if (spinner.SelectedView is TextView selectedItemView)
            {
                var id = enabled ? Resource.Color.cylera_blue : Resource.Color.grey_900;
                var textColor = selectedItemView.Context.GetColorStateList(id);
                selectedItemView.SetTextColor(textColor);
            }
        }
    }
}
