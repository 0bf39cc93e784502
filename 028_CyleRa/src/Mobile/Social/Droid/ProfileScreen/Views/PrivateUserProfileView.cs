/*
 * Inflated view for a private profile that exposes only a name label, looked up once inflation
 * finishes.
 */
using Android.Content;
using Android.Util;
using Android.Widget;

namespace CyleRa.Mobile.Social.Droid.ProfileScreen.Views
{
    public class PrivateUserProfileView : LinearLayout
    {
        public TextView NameLabel { get; protected set; }

        public PrivateUserProfileView(Context context)
            : base(context)
        {
        }

        public PrivateUserProfileView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public PrivateUserProfileView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
        }

        /// <summary>
        /// Sealed so subclasses extend SetupView instead; NameLabel stays null until this runs.
        /// </summary>
        protected override sealed void OnFinishInflate()
        {
            base.OnFinishInflate();

            SetupView();
        }

        protected virtual void SetupView()
        {
            // Null if the layout has no view with this id.
            NameLabel = FindViewById<TextView>(Resource.Id.nameLabel);
        }
    }
}
