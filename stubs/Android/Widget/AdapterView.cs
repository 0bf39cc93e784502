// Stands in for Android.Widget.AdapterView (Mono.Android): a view showing an adapter's items, one
// of which can be selected; selecting raises ItemSelected and tells the listener.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    [Register("android/widget/AdapterView", DoNotGenerateAcw = true)]
    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context) : base(context)
        {
        }

        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public IOnItemSelectedListener OnItemSelectedListener { get; set; }

        /// <summary>Tells the handlers and the listener of a selection (a position of -1: nothing).</summary>
        internal void RaiseSelection(int position, View view, long id)
        {
            if (position < 0)
            {
                OnItemSelectedListener?.OnNothingSelected(this);
                return;
            }
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs());
            OnItemSelectedListener?.OnItemSelected(this, view, position, id);
        }

        /// <summary>Stands in for AdapterView.OnItemSelectedListener.</summary>
        public interface IOnItemSelectedListener
        {
            void OnItemSelected(AdapterView parent, View view, int position, long id);

            void OnNothingSelected(AdapterView parent);
        }

        /// <summary>Stands in for the arguments of AdapterView's ItemSelected event.</summary>
        public class ItemSelectedEventArgs : EventArgs
        {
        }
    }
}
