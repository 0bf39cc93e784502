// Stands in for Google.Android.Material.TextField.TextInputLayout (Xamarin.Google.Android.Material):
// a frame around an edit text that shows its hint and error.
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Google.Android.Material.TextField
{
    [Register("com/google/android/material/textfield/TextInputLayout", DoNotGenerateAcw = true)]
    public class TextInputLayout : LinearLayout
    {
        public TextInputLayout(Context context) : base(context)
        {
        }

        public TextInputLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public TextInputLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public string Hint { get; set; }

        /// <summary>
        /// Only stored and shown in ToString, where the library draws the error text under the
        /// field.
        /// </summary>
        public string Error { get; set; }

        /// <summary>The edit text inside the layout (its first).</summary>
        public EditText EditText
        {
            get
            {
                for (var i = 0; i < ChildCount; i++)
                    if (GetChildAt(i) is EditText edit)
                        return edit;
                return null;
            }
        }

        public override string ToString()
        {
            return base.ToString() + (string.IsNullOrEmpty(Hint) ? "" : " (hint: " + Hint + ")") + (string.IsNullOrEmpty(Error) ? "" : " (error: " + Error + ")");
        }
    }
}
