/*
 * Sets an EditText's text color from a color resource, with one color when enabled and another
 * when not; neither method changes the field's Enabled state.
 */
using Android.Widget;
using AView = Android.Views.View;

namespace CyleRa.Mobile.Social.Droid.ProfileScreen.Util
{
    public static class EditTextStyle
    {
        public static void SetLightStyle(this EditText textField, bool enabled = true)
        {
            // Enabled uses primary_text_white and disabled uses grey_200.
            var id = enabled ? Resource.Color.primary_text_white : Resource.Color.grey_200;
            var textColor = textField.Context.GetColorStateList(id);
            textField.SetTextColor(textColor);
        }

        public static void SetBlueStyle(this EditText textField, bool enabled = true)
        {
            var id = enabled ? Resource.Color.cylera_blue : Resource.Color.grey_900;
            var textColor = textField.Context.GetColorStateList(id);
            textField.SetTextColor(textColor);
        }
    }
}
