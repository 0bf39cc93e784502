// Stands in for Android.Widget.CompoundButton (Mono.Android): a button with a checked state; a tap
// toggles it and raises CheckedChange.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
    [Register("android/widget/CompoundButton", DoNotGenerateAcw = true)]
    public abstract class CompoundButton : Button
    {
        bool isChecked;

        protected CompoundButton(Context context) : base(context)
        {
        }

        protected CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs());
            }
        }

        public override bool PerformClick()
        {
            // A disabled or hidden button does nothing here and returns false, and otherwise this
            // always returns true; Android toggles regardless and returns whether a click listener
            // ran.
            if (!Enabled || Visibility != Views.ViewStates.Visible)
                return false;
            Checked = !Checked;
            base.PerformClick();
            return true;
        }

        internal override void ApplyAttributes(IAttributeSet attrs)
        {
            base.ApplyAttributes(attrs);
            isChecked = attrs.GetAttributeValue(Views.XmlAttributeSet.AndroidNamespace, "checked") == "true";
        }

        public override string ToString() => base.ToString() + (Checked ? " [on]" : " [off]");

        /// <summary>Stands in for the arguments of CompoundButton's CheckedChange event.</summary>
        public class CheckedChangeEventArgs : EventArgs
        {
        }
    }
}
