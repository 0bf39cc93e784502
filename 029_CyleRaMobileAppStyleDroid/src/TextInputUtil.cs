/*
 * Sends hints and errors for an EditText to the nearest enclosing TextInputLayout when there is
 * one, and falls back to the EditText itself.
 */
using Android.Widget;
using Google.Android.Material.TextField;

namespace CyleRa.Mobile.AppStyle.Droid
{
    public static class TextInputUtil
    {
        public static TextInputLayout GetParentInputLayout(EditText editText)
        {
            TextInputLayout parent = null;
            var grandParent = editText?.Parent;
            // Searches at most four ancestors, starting at the direct parent, and stops early at
            // the root or at the first TextInputLayout.
            for (var x = 0; x < 4; x++)
            {
                if (grandParent == null)
                    break;

                if (grandParent is TextInputLayout textInputLayout)
                {
                    parent = textInputLayout;
                    break;
                }

                grandParent = grandParent.Parent;
            }

            return parent;
        }

        public static void SetHint(EditText editText, string hint)
        {
            var inputLayout = GetParentInputLayout(editText);
            // Setting the hint on the layout lets it draw the floating label instead of the field.
            if (inputLayout != null)
                inputLayout.Hint = hint;
            else
                editText.Hint = hint;
        }

        public static void SetError(EditText editText, string error)
        {
            var inputLayout = GetParentInputLayout(editText);
            if (inputLayout != null)
                inputLayout.Error = error;
            else
                editText.Error = error;
        }
    }
}
