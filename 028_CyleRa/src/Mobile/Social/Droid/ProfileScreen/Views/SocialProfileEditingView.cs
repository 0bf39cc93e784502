/*
 * Makes the social profile section editable. It reuses SocialProfileView's fields, adds spinners
 * for skill level and golf frequency, and reports each change to ValueChangeHandler. Text edits
 * arrive through OnEditingChanged, which reads the UserProfileField number stored in each field's
 * Tag. Spinner picks arrive through OnSpinnerItemChanged, which maps the position into the
 * adapter's Data. Play-style toggles arrive through OnPlayStyleOptionToggled, which this view
 * receives by registering itself on PlayStyleOptionsView. Initialize runs the base read-only
 * setup, then builds the spinners and finally makes the fields editable.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;

using CyleRa.Mobile.AppStyle.Droid;

using CyleRa.Mobile.Social.Droid.ProfileScreen.Controls;
using CyleRa.Mobile.Social.Droid.ProfileScreen.Util;
using Cylera.Social.Model;
using CyleRa.Social.ViewModels.ProfileScreen;
using CyleRa.Social.ViewModels.ProfileScreen.Util;

namespace CyleRa.Mobile.Social.Droid.ProfileScreen.Views
{
    public class SocialProfileEditingView : SocialProfileView, PlayStyleOptionsPresenter.IValueChangeHandler
    {
        public SocialProfilePresenter.IValueProvider ValueProvider { get; set; }
        public SocialProfilePresenter.IValueChangeHandler ValueChangeHandler { get; set; }


        public TextView AboutMeCharCountLabel { get; protected set; }

        /// <summary>
        /// Applied to AboutMeField only when UpdateAboutMeInputFilter runs; changing it afterwards
        /// needs another call to that method.
        /// </summary>
        public int AboutMeCharCountMax { get; set; } = ResourceUtil.AboutMeFieldMaxCharCount;


        public SocialProfileEditingView(Context context) : base(context) { }

        public SocialProfileEditingView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public SocialProfileEditingView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }


        protected override void SetupView()
        {
            base.SetupView();

            SkillLevelSpinner = FindViewById<Spinner>(Resource.Id.skillLevelSpinner);
            GolfFrequencySpinner = FindViewById<Spinner>(Resource.Id.golfFrequencySpinner);

            // Registering here routes play-style toggles to OnPlayStyleOptionToggled.
            // PlayStyleOptionsView must exist in the layout for this assignment to work.
            PlayStyleOptionsView.ValueChangedHandler = this;
        }

        protected override void Initialize()
        {
            base.Initialize();
            SetupSpinners();
            // Runs after base.Initialize, which left the fields read-only, so the editing view
            // ends with them enabled.
            SetReadOnly(false);
        }

        protected override void SetupTextFields()
        {
            base.SetupTextFields();

            // The base call must come first: it stores the Tag values that OnEditingChanged casts
            // back, and a listener attached earlier could see an untagged field.
            AboutMeField.TextChanged += OnEditingChanged;
            AverageScoreField.TextChanged += OnEditingChanged;

            UpdateAboutMeInputFilter();
            UpdateAboutMeCharCountLabel();
        }

        protected virtual void SetupSpinners()
        {
            SetupSkillLevelSpinner();
            SetupGolfFrequencySpinner();

            SkillLevelSpinner.Prompt = CyleRa.Social.ViewModels.ProfileScreen.Util.Resource.SkillLevel;
            SkillLevelSpinner.ItemSelected += OnSpinnerItemChanged;

            // Handlers are attached before the adapters. The assignment therefore runs inside
            // IgnoreSpinnerChanges, which keeps an ItemSelected raised by the new adapter from
            // being reported as a user change.
            IgnoreSpinnerChanges(SkillLevelSpinner, () => SkillLevelSpinner.Adapter = SkillLevelAdapter);

            GolfFrequencySpinner.Prompt = CyleRa.Social.ViewModels.ProfileScreen.Util.Resource.GolfFrequency;
            GolfFrequencySpinner.ItemSelected += OnSpinnerItemChanged;

            IgnoreSpinnerChanges(GolfFrequencySpinner, () => GolfFrequencySpinner.Adapter = GolfFrequencyAdapter);
        }

        protected virtual void OnEditingChanged(object sender, EventArgs e)
        {
            var field = sender as EditText;
            // The tag is read before the ignore check, so every field wired to this handler needs
            // its UserProfileField tag even while changes are being ignored.
            var fieldType = (UserProfileField) (int) field.Tag;

            if (ShouldIgnoreTextChanges)
                return;

            if (field == AboutMeField)
            {
                UpdateAboutMeCharCountLabel();
            }

            // Leading and trailing whitespace is dropped before reporting: "  Hi " is sent as
            // "Hi".
            var newString = field.Text.Trim();

            ValueChangeHandler?.OnFieldChanged(fieldType, newString);
        }

        protected void OnSpinnerItemChanged(object sender, EventArgs e)
        {
            var spinner = sender as Spinner;

            if (ShouldIgnoreSpinnerChanges(spinner))
                return;

            var index = spinner.SelectedItemPosition;

            // The spinner is identified by the adapter it holds. SelectedItemPosition must fall
            // within that adapter's Data.
            if ( spinner.Adapter == SkillLevelAdapter )
            {
                ValueChangeHandler?.OnSkillLevelChanged(SkillLevelAdapter.Data[index]);
            }
            else if (spinner.Adapter == GolfFrequencyAdapter)
            {
                ValueChangeHandler?.OnGolfFrequencyChanged(GolfFrequencyAdapter.Data[index]);
            }
        }

        public virtual void OnPlayStyleOptionToggled(PlayStyle.Option option, bool selected)
        {
            // Starts from the provider's current PlayStyle, or from PlayStyle.New when there is no
            // provider or it returns null, then applies the single toggled option.
            var valueChange = ValueProvider?.PlayStyle ?? PlayStyle.New;

            if (selected)
                valueChange.SetOption(option);
            else
                valueChange.ClearOption(option);

            ValueChangeHandler?.OnPlayStyleChanged(valueChange);
        }


        public virtual void UpdateAboutMeInputFilter()
        {
            var lengthFilter = new InputFilterLengthFilter(AboutMeCharCountMax);
            // SetFilters replaces all existing filters on the field, leaving the length limit as
            // the only one.
            AboutMeField.SetFilters(new IInputFilter[] { lengthFilter });
        }

        public virtual void UpdateAboutMeCharCountLabel()
        {
        }


        public Spinner SkillLevelSpinner { get; protected set; }

        public SkillLevelSpinnerAdapter SkillLevelAdapter { get; protected set; }

        protected virtual void SetupSkillLevelSpinner()
        {
            // Created once and reused on later setup calls.
            if (SkillLevelAdapter == null)
            {
                SkillLevelAdapter = new SkillLevelSpinnerAdapter(Context, layoutSpinnerDropDown, layoutSpinnerItem);
            }
        }

        public class SkillLevelSpinnerAdapter : SimpleTextAdapter<SkillLevel>
        {
            public SkillLevelSpinnerAdapter(Context context, int spinnerViewResId, int itemViewResId) : base(context, spinnerViewResId, itemViewResId) { }

            protected override string GetItemText(int position) => ResourceUtil.GetSkillLevelString(Data[position]);
        }

        public Spinner GolfFrequencySpinner { get; protected set; }

        public GolfFrequencySpinnerAdapter GolfFrequencyAdapter { get; protected set; }

        protected virtual void SetupGolfFrequencySpinner()
        {
            if (GolfFrequencyAdapter == null)
            {
                GolfFrequencyAdapter = new GolfFrequencySpinnerAdapter(Context, layoutSpinnerDropDown, layoutSpinnerItem);
            }
        }

        public class GolfFrequencySpinnerAdapter : SimpleTextAdapter<GolfFrequency>
        {
            public GolfFrequencySpinnerAdapter(Context context, int spinnerViewResId, int itemViewResId) : base(context, spinnerViewResId, itemViewResId) { }

            protected override string GetItemText(int position) => ResourceUtil.GetGolfFrequencyString(Data[position]);
        }


        /// <summary>
        /// Field initializers run before any base constructor, so these ids are already set even if
        /// setup runs during construction.
        /// </summary>
        protected int layoutSpinnerItem = Resource.Layout.layout_spinner_item;
        protected int layoutSpinnerDropDown = Resource.Layout.layout_spinner_dropdown;
    }
}
