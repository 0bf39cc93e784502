/*
 * Provides a compound view for typing a handicap number, with a checkbox that makes it a "plus"
 * handicap. Inflation binds the child views by id, then installs an input mask and the checkbox
 * listener. The text field always holds the absolute value, and the sign lives only in the
 * checkbox: HandicapValue negates the parsed text when the box is checked. Each edit or checkbox
 * change pushes the signed value to OnValueChangedAction. It also recolors the hint message
 * against a gender-dependent range taken from GetSelectedGenderFunc. ShowLinkAccount switches the
 * view into a link-text mode in which validation is skipped.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using sollanex.social.android;
using CyleRa.Mobile.AppTheme.Droid;
using CyleRa.Mobile.Models.Enumerations;
using Google.Android.Material.TextField;
using System;
using System.Globalization;
using static InputMask.MaskedTextChangedListener;

namespace CyleRa.Social.Droid.ProfileScreen.Controls
{
    public class HandicapView : LinearLayoutCompat
    {
        /// <summary>
        /// Receives null when the field is emptied, or when a zero is cleared after the checkbox is
        /// toggled.
        /// </summary>
        public Action<float?> OnValueChangedAction
        {
            get;
            set;
        }

        /// <summary>
        /// It is invoked without a null check whenever validation runs, so it must be assigned
        /// before the first edit, checkbox change or IsValid read.
        /// </summary>
        public Func<Gender> GetSelectedGenderFunc
        {
            get;
            set;
        }

        public virtual bool PlusHandicapActive => PlusHandicapRadio?.Checked == true;

        public virtual bool IsValid
        {
            get
            {
                // In link mode no number is shown, so the view always counts as valid.
                if (isShowingLink)
                {
                    return true;
                }
                var handicapRange = CyleRa.Social.ViewModels.ProfileScreen.Util.ResourceUtil.GetHandicapRange(GetSelectedGenderFunc());

                // Empty text counts as valid. Text that does not parse gives a null value, and
                // lifted comparisons with null are false, so that case is also treated as valid.
                if (!string.IsNullOrWhiteSpace(HandicapValueField.Text) && (HandicapValue < handicapRange.MinHandicap || HandicapValue > handicapRange.MaxHandicap))
                {

                    return false;
                }

                return true;
            }
        }
        public virtual float? HandicapValue
        {
            get
            {
                // The invariant culture means only a dot works as the decimal separator.
                // NumberStyles.Any also lets a leading sign through.
                if (float.TryParse(HandicapValueField.Text, NumberStyles.Any, CultureInfo.InvariantCulture, out var value))
                {
                    if (PlusHandicapActive)
                    {
                        // For example, text "3.4" with the plus box checked yields -3.4.
                        value = value * -1;
                    }
                    return value;
                }
                //Neutral stated when invalid
                return null;
            }
            set
            {
                if (value != null)
                {
                    // Negative values check the plus box. Changing Checked raises CheckedChange,
                    // which runs PlusHandicapRadioCheckedChange before the new text is written
                    // below.
                    PlusHandicapRadio.Checked = value < 0;
                    InitializeHandicapValues();

                    // For example, -2 gives "2" here, and the branch below turns it into "2.0"
                    // with the box checked.
                    var stringValue = Math.Abs(value.Value).ToString(CultureInfo.InvariantCulture);

                    //Add additional decimal in case Android trims it.
                    if (Math.Abs(value.Value) % 1 == 0)
                    {
                        stringValue += ".0";
                    }

                    if (HandicapValueField != null)
                    {
                        HandicapValueField.Text = stringValue;
                    }
                }
                else
                {
                    if (HandicapValueField != null)
                    {
                        HandicapValueField.Text = null;
                    }
                }
            }
        }
        public TextView HandicapTitle
        {
            get;
            set;
        }

        public EditText HandicapValueField
        {
            get;
            set;
        }

        public TextView HandicapLinkField
        {
            get;
            set;
        }

        public TextView PlusHandicapSymbol
        {
            get;
            set;
        }

        public TextView PlusHandicapTitle
        {
            get;
            set;
        }

        public CheckBox PlusHandicapRadio
        {
            get;
            set;
        }

        public TextView HandicapMessage
        {
            get;
            set;
        }

        /// <summary>
        /// Set only by ShowLinkAccount; no code shown here sets it back to false.
        /// </summary>
        protected bool isShowingLink { get; set; } = false;

        public Color MessageDefaultColor { get; set; } = Color.Black;

        public Color MessageErrorColor { get; set; } = Color.Red;

        public HandicapView(Context context) : base(context)
        { }
        public HandicapView(Context context, IAttributeSet attrs) : base(context, attrs)
        { }
        public HandicapView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        { }

        /// <summary>
        /// This is sealed so the order cannot be changed: SetupView must find the child views
        /// before Initialize uses them.
        /// </summary>
        protected sealed override void OnFinishInflate()
        {
            base.OnFinishInflate();
            SetupView();
            Initialize();
        }

        protected void SetupView()
        {
            HandicapTitle = FindViewById<TextView>(Resource.Id.handicap_title);
            HandicapValueField = FindViewById<EditText>(Resource.Id.handicap_value);
            PlusHandicapSymbol = FindViewById<TextView>(Resource.Id.plus_handicap_symbol);
            PlusHandicapTitle = FindViewById<TextView>(Resource.Id.plus_handicap_title);
            PlusHandicapRadio = FindViewById<CheckBox>(Resource.Id.plus_handicap_radio);
            HandicapMessage = FindViewById<TextView>(Resource.Id.handicap_message);
            HandicapLinkField= FindViewById<TextView>(Resource.Id.handicap_link);

            if (HandicapTitle != null)
            {
                HandicapTitle.Text = CyleRa.Social.ViewModels.Utils.CommonText.HandicapFieldTitle;
            }

            if (PlusHandicapTitle != null)
            {
                PlusHandicapTitle.Text = CyleRa.Social.ViewModels.Utils.CommonText.HandicapFieldPlusOptionTitle;
            }

            if (HandicapValueField is AppCompatEditText appCompatTextField)
            {
                appCompatTextField.EmojiCompatEnabled = false;
            }
        }

        /// <summary>
        /// PlusHandicapRadio, PlusHandicapSymbol and HandicapValueField are used without null
        /// checks from here on, so the layout must contain those ids.
        /// </summary>
        protected void Initialize()
        {
            InitializeHandicapValues();
            SetupMaskedField();

            PlusHandicapRadio.CheckedChange += PlusHandicapRadioCheckedChange;
        }

        protected virtual void SetupMaskedField()
        {
            // The mask takes one or two digits, a dot and one decimal digit, as in "12.5". The
            // listener fires on every change, including when the field is cleared.
            var formattedField = InputMask.MaskedTextChangedListener.Companion.InstallOn(
                HandicapValueField,
                primaryFormat: "[09]{.}[9]",
                listener: new InputMask.ValueListener((maskFilled, extractedValue, formattedValue) =>
                {
                    if (string.IsNullOrWhiteSpace(extractedValue))
                    {
                        OnValueChangedAction?.Invoke(null);
                    }
                    else
                    {
                        // Writing Text raises the listener again; this equality check stops that
                        // recursion once the text is already in masked form.
                        if (!formattedValue.Equals(HandicapValueField.Text, StringComparison.InvariantCultureIgnoreCase))
                        {
                            HandicapValueField.Text = formattedValue;
                        }

                        OnValueChangedAction?.Invoke(HandicapValue);
                    }
                    ValidateHandicap(formattedValue);

                }));
            // The hint shows the mask's placeholder so the expected format is visible while the
            // field is empty.
            HandicapValueField.Hint = formattedField.Placeholder();
        }

        protected virtual void PlusHandicapRadioCheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            InitializeHandicapValues();

            // A zero has no meaningful sign, so toggling the box on "0.0" clears the field and
            // reports null.
            if(HandicapValue == 0)
            {
                HandicapValue = null;
            }
            else
            {
                // Passing the value back through the setter rewrites the text in normal form. For
                // example, text "3" with the box just checked reads as -3 and is rewritten as
                // "3.0", while the box stays checked.
                HandicapValue = HandicapValue;

            }
            OnValueChangedAction?.Invoke(HandicapValue);

            ValidateHandicap(HandicapValueField.Text);
        }

        protected virtual void ValidateHandicap(string value)
        {
            if (isShowingLink)
            {
                return;
            }

            var handicapRange = CyleRa.Social.ViewModels.ProfileScreen.Util.ResourceUtil.GetHandicapRange(GetSelectedGenderFunc());

            // The message always shows the range maximum for the current gender; only its color
            // changes with the value.
            HandicapMessage.Text = string.Format(CyleRa.Social.ViewModels.Utils.CommonText.HandicapFieldMessage, handicapRange.MaxHandicap);

            
            if (string.IsNullOrWhiteSpace(value))
            {
                HandicapMessage.SetTextColor(MessageDefaultColor);
            }
            else if (HandicapValue < handicapRange.MinHandicap || HandicapValue > handicapRange.MaxHandicap)
            {
                // An unparseable value is null, so both comparisons are false and the default
                // color stays.
                HandicapMessage.SetTextColor(MessageErrorColor);
            }
            else
            {
                HandicapMessage.SetTextColor(MessageDefaultColor);
            }

            
        }

        public virtual void InitializeHandicapValues()
        {
            // The plus symbol is shown only while the box is checked and is removed from the
            // layout otherwise.
            PlusHandicapSymbol.Visibility = PlusHandicapActive ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// Call this after the gender changes, because the valid range depends on it.
        /// </summary>
        public virtual void GenderUpdated()
        {
            ValidateHandicap(HandicapValueField.Text);
        }

        /// <summary>
        /// The switch is one-way here: the input views are hidden and the checkbox handler is
        /// detached, so the checkbox no longer changes the value.
        /// </summary>
        public virtual void ShowLinkAccount()
        {
            isShowingLink = true;

            PlusHandicapTitle.Visibility = ViewStates.Gone;
            PlusHandicapRadio.Visibility = ViewStates.Gone;
            HandicapMessage.Visibility = ViewStates.Gone;
            HandicapValueField.Visibility = ViewStates.Gone;
            HandicapLinkField.Visibility = ViewStates.Visible;

            HandicapTitle.Text = CyleRa.Social.ViewModels.Utils.CommonText.HandicapFieldTitle;
            HandicapLinkField.Text = CyleRa.Social.ViewModels.Utils.CommonText.LinkHandicapText;

            PlusHandicapRadio.CheckedChange -= PlusHandicapRadioCheckedChange;
        }
    }
}
