/*
 * Wraps a text field for a handicap index and a button to manage it. On inflation it binds the
 * three child views by id, styles the field, sets the hint on the surrounding layout and
 * subscribes to the button. HandicapIndex passes raw text straight to and from the field with no
 * parsing or validation. Button taps are forwarded to OnManageHandicapAction.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using sollanex.social.android;
using CyleRa.Mobile.AppTheme.Droid;
using CyleRa.Mobile.Social.Droid.ProfileScreen.Util;
using CyleRa.Social.Droid.ProfileScreen.Util;
using Google.Android.Material.TextField;
using System;
using static InputMask.MaskedTextChangedListener;

namespace CyleRa.Social.Droid.ProfileScreen.Controls
{
    public class USGAHandicapView : LinearLayoutCompat
    {
        /// <summary>
        /// Only subclasses can replace the bound views; outside code reads them or goes through
        /// HandicapIndex.
        /// </summary>
        public EditText HandicapIndexField
        {
            get;
            protected set;
        }

        public TextInputLayout HandicapIndexFieldLayout
        {
            get;
            protected set;
        }

        public Button ManageHandicapIndexButton
        {
            get;
            protected set;
        }

        public Action OnManageHandicapAction
        {
            get;
            set;
        }

        /// <summary>
        /// Reads and writes the text unchanged; an empty field comes back as an empty or null
        /// string, as EditText gives it.
        /// </summary>
        public virtual string HandicapIndex
        {
            get => HandicapIndexField.Text;
            set => HandicapIndexField.Text = value;
        }

        public USGAHandicapView(Context context) : base(context)
        { }
        public USGAHandicapView(Context context, IAttributeSet attrs) : base(context, attrs)
        { }
        public USGAHandicapView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        { }
        /// <summary>
        /// This is sealed so SetupView always runs before Initialize, which uses all three views.
        /// </summary>
        protected sealed override void OnFinishInflate()
        {
            base.OnFinishInflate();
            SetupView();
            Initialize();
        }

        /// <summary>
        /// No null checks are made here, but Initialize uses every view, so the layout must contain
        /// all three ids.
        /// </summary>
        protected void SetupView()
        {
            HandicapIndexField = FindViewById<EditText>(Resource.Id.handicapIndexField);
            HandicapIndexFieldLayout = FindViewById<TextInputLayout>(Resource.Id.handicapIndexFieldLayout);
            ManageHandicapIndexButton = FindViewById<Button>(Resource.Id.manageHandicapIndexButton);

        }

        protected void Initialize()
        {
            HandicapIndexField.Tag = 16;
            EditTextStyle.SetBlueStyle(HandicapIndexField, false);

            // The hint goes on the TextInputLayout rather than on the EditText, so the layout
            // draws it as a floating label.
            HandicapIndexFieldLayout.Hint = CyleRa.Social.ViewModels.ProfileScreen.Util.Resource.HandicapIndex;

            ManageHandicapIndexButton.SetTextColor(DroidColors.AccentLight);

            ManageHandicapIndexButton.Click += ManageHandicapIndexButtonClick;
        }

        private void ManageHandicapIndexButtonClick(object sender, EventArgs e)
        {
            // When no action is assigned, a tap does nothing.
            OnManageHandicapAction?.Invoke();
        }
    }
}
