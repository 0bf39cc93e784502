using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Cylera.AmazingViews.Droid
{
    /// <summary>
    /// A circle with a short text in it (a person's initials), shown where there is no photo.
    /// </summary>
    [Register("cylera/amazingviews/droid/TextCircleView")]
    public class TextCircleView : View
    {
        public TextCircleView(Context context) : base(context)
        {
        }

        public TextCircleView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>
        /// The text drawn in the circle.
        /// </summary>
        public string Value { get; private set; }

        public void SetValue(string value)
        {
            Value = value;
        }

        public override string ToString()
        {
            return base.ToString() + " (" + Value + ")";
        }
    }
}
