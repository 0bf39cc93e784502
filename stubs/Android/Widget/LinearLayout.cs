// Stands in for Android.Widget.LinearLayout (Mono.Android): children in a row or a column.
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    [Register("android/widget/LinearLayout", DoNotGenerateAcw = true)]
    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }

        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public Orientation Orientation { get; set; }

        internal override void ApplyAttributes(IAttributeSet attrs)
        {
            base.ApplyAttributes(attrs);
            // Only android:orientation is read, and only its vertical value; Android also reads
            // gravity, weightSum and other attributes.
            if (attrs.GetAttributeValue(XmlAttributeSet.AndroidNamespace, "orientation") == "vertical")
                Orientation = Orientation.Vertical;
        }

        /// <summary>Stands in for LinearLayout.LayoutParams: a size and a weight.</summary>
        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public LayoutParams(int width, int height, float weight) : base(width, height)
            {
                Weight = weight;
            }

            public float Weight { get; set; }
        }
    }
}
