/*
 * Section header with a title label and a detail button whose taps are forwarded to
 * OnDetailButtonAction. After inflation the children are looked up, then Initialize clears both
 * texts and attaches the click handler.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using System;

namespace CyleRa.Mobile.Social.Droid.ProfileScreen.Views
{
    public class ProfileSectionHeaderView : LinearLayout
    {
        /// <summary>
        /// Read at tap time, so it can be set or replaced after inflation; when null, a tap does
        /// nothing.
        /// </summary>
        public Action OnDetailButtonAction { get; set; }

        public TextView TitleLabel { get; protected set; }

        public Button DetailButton { get; protected set; }

        public ProfileSectionHeaderView(Context context)
            : base(context)
        {
        }

        public ProfileSectionHeaderView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public ProfileSectionHeaderView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
        }

        protected override void OnFinishInflate()
        {
            base.OnFinishInflate();

            TitleLabel = FindViewById<TextView>(Resource.Id.titleLabel);
            DetailButton = FindViewById<Button>(Resource.Id.detailButton);

            Initialize();
        }

        /// <summary>
        /// Runs once per inflation; calling it again would attach a second click handler.
        /// </summary>
        protected virtual void Initialize()
        {
            // Both texts start empty until a caller sets them.
            TitleLabel.Text = null;
            DetailButton.Text = null;
            DetailButton.Click += (sender, e) =>
            {
                OnDetailButtonAction?.Invoke();
            };
        }
    }
}
