/*
 * Lays out a supplied list of child views in a FlexboxLayout that wraps them onto new lines, with
 * items and lines stretched. After inflation the flex settings are applied. A caller or subclass
 * then passes a list to SetArrangedViews, which keeps that list and adds each of its views as a
 * child.
 */
using System.Collections.Generic;

using Android.Content;
using Android.Util;
using Android.Widget;

using Google.Android.Flexbox;

namespace CyleRa.Mobile.Social.Droid.ProfileScreen.Controls
{
    public class GnHorizontalWrapView<T>: FlexboxLayout where T: Android.Views.View
    {
        protected IList<T> ArrangedViews { get; set; }


        public GnHorizontalWrapView(Context context) : base(context) { }
        public GnHorizontalWrapView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public GnHorizontalWrapView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }


        protected override void OnFinishInflate()
        {
            base.OnFinishInflate();
            InitializeHorizontalWrapView();
        }

        protected void InitializeHorizontalWrapView()
        {
            // Setup FlexboxLayout.
            FlexWrap = Google.Android.Flexbox.FlexWrap.Wrap;
            AlignItems = Google.Android.Flexbox.AlignItems.Stretch;
            AlignContent = Google.Android.Flexbox.AlignContent.Stretch;
        }


        /// <summary>
        /// The list reference itself is kept, and any children already present stay, so a second
        /// call appends after them unless ClearArrangedViews ran first.
        /// </summary>
        public void SetArrangedViews(IList<T> arrangedViews)
        {
            ArrangedViews = arrangedViews;
            ArrangeViews();
        }

        protected void ArrangeViews()
        {
            if (ArrangedViews == null) return;

            foreach (var arrangedView in ArrangedViews)
            {
                this.AddView(arrangedView);
            }
        }

        protected void ClearArrangedViews()
        {
            // This empties the stored list object, which is the same one the caller passed in, and
            // then detaches every child.
            ArrangedViews?.Clear();
            this.RemoveAllViews();
        }
    }
}
