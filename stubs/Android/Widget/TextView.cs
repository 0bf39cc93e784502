// Stands in for Android.Widget.TextView (Mono.Android): shows text; keeps text, styled text,
// hint, error, input type, colour, size, compound drawables and filters, and raises TextChanged
// when its text changes.
using System;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Java.Lang;

namespace Android.Widget
{
    [Register("android/widget/TextView", DoNotGenerateAcw = true)]
    public class TextView : View
    {
        string text = "";
        ICharSequence formatted;
        readonly Drawable[] compound = new Drawable[4];
        IInputFilter[] filters = new IInputFilter[0];

        public TextView(Context context) : base(context)
        {
        }

        public TextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public TextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public event EventHandler<TextChangedEventArgs> TextChanged;

        /// <summary>The text; setting it runs the input filters and raises TextChanged when it differs.</summary>
        public string Text
        {
            get => text;
            set => SetText(value, null);
        }

        /// <summary>The text with its styling (a Html.FromHtml result keeps its links).</summary>
        public ICharSequence TextFormatted
        {
            // This is null after text is set through Text, where Android returns the plain text
            // here.
            get => formatted;
            set => SetText(value?.ToString(), value);
        }

        public string Hint { get; set; }

        public string Error { get; set; }

        public InputTypes InputType { get; set; } = InputTypes.ClassText;

        public IMovementMethod MovementMethod { get; set; }

        public ColorStateList TextColors { get; private set; }

        public float TextSize { get; private set; } = 28f;

        public int LinkTextColor { get; private set; }

        void SetText(string value, ICharSequence styled)
        {
            value = value ?? "";
            // Only length filters run here, where Android applies every input filter.
            foreach (var filter in filters.OfType<InputFilterLengthFilter>())
                value = filter.Filter(value);
            var before = text;
            text = value;
            formatted = styled;
            // Android raises its text-change events even when the text is equal; here only a
            // change raises TextChanged.
            if (before != value)
                TextChanged?.Invoke(this, new TextChangedEventArgs(value, 0, before.Length, value.Length));
        }

        public void SetTextColor(Color color) => TextColors = ColorStateList.ValueOf(color);

        public void SetTextColor(ColorStateList colors) => TextColors = colors;

        public void SetLinkTextColor(Color color) => LinkTextColor = color;

        public void SetTextSize(ComplexUnitType unit, float size) => TextSize = TypedValue.ApplyDimension(unit, size, Resources.DisplayMetrics);

        public void SetFilters(IInputFilter[] filters)
        {
            // Null becomes no filters, where Android throws; the current text is also cut by new
            // length filters, which Android leaves as it is.
            this.filters = filters ?? new IInputFilter[0];
            Text = text;
        }

        /// <summary>The drawables at start, top, end and bottom (null where none).</summary>
        public Drawable[] GetCompoundDrawablesRelative() => (Drawable[])compound.Clone();

        public Drawable[] GetCompoundDrawables() => (Drawable[])compound.Clone();

        public void SetCompoundDrawablesWithIntrinsicBounds(Drawable left, Drawable top, Drawable right, Drawable bottom)
        {
            // No bounds are set on the drawables here, unlike Android.
            compound[0] = left;
            compound[1] = top;
            compound[2] = right;
            compound[3] = bottom;
        }

        public void SetCompoundDrawablesWithIntrinsicBounds(int left, int top, int right, int bottom)
        {
            SetCompoundDrawablesWithIntrinsicBounds(Drawable(left), Drawable(top), Drawable(right), Drawable(bottom));
        }

        Drawable Drawable(int id) => id == 0 ? null : Resources.GetDrawable(id, null);

        internal override void ApplyAttributes(IAttributeSet attrs)
        {
            base.ApplyAttributes(attrs);
            var value = XmlAttributeSet.Text(attrs, "text", Resources);
            if (value != null)
                Text = value;
            Hint = XmlAttributeSet.Text(attrs, "hint", Resources) ?? Hint;
            var inputType = attrs.GetAttributeValue(XmlAttributeSet.AndroidNamespace, "inputType");
            // Any password type, numeric ones included, becomes a text password here.
            if (inputType != null && inputType.Contains("Password"))
                InputType = InputTypes.ClassText | InputTypes.TextVariationPassword;
        }

        public override string ToString()
        {
            var line = base.ToString() + " \"" + text.Replace("\n", "\\n") + "\"";
            if (string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(Hint))
                line += " (hint: " + Hint + ")";
            if (!string.IsNullOrEmpty(Error))
                line += " (error: " + Error + ")";
            return line;
        }

        /// <summary>Stands in for TextView's text-change event arguments.</summary>
        public class TextChangedEventArgs : EventArgs
        {
            public TextChangedEventArgs(string text, int start, int beforeCount, int afterCount)
            {
                Text = text;
                Start = start;
                BeforeCount = beforeCount;
                AfterCount = afterCount;
            }

            public System.Collections.Generic.IEnumerable<char> Text { get; }

            public int Start { get; }

            public int BeforeCount { get; }

            public int AfterCount { get; }
        }
    }
}
