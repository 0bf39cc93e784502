/*
 * The editable customer profile form. SetupView finds the gender, country and state spinners;
 * Initialize then builds their adapters and attaches each one inside IgnoreSpinnerChanges, so the
 * selection raised by attaching is not reported. User text edits, date-of-birth picks and spinner
 * selections are forwarded to ValueChangeHandler, keyed by the UserProfileField stored in each
 * field's Tag. ValueProvider supplies the current gender and date of birth. The nested
 * SpinnerAdapter<T> shifts positions by one when a leading empty "select one" row is shown, and
 * its three subclasses supply the item titles.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;

using CyleRa.Mobile.AppStyle.Droid;
using CyleRa.Mobile.AppTheme.Droid;
using CyleRa.Mobile.GeoData.Model;
using CyleRa.Mobile.Models.Enumerations;
using CyleRa.Social.Droid.ProfileScreen.Controls;
using CyleRa.Mobile.Social.Droid.ProfileScreen.Util;
using CyleRa.Mobile.Validation.Data;
using CyleRa.Social.ViewModels.ProfileScreen;
using CyleRa.Social.ViewModels.ProfileScreen.Util;
using ViewModelUtil = CyleRa.Social.ViewModels.ProfileScreen.Util;

namespace CyleRa.Mobile.Social.Droid.ProfileScreen.Views
{
    public class CustomerProfileEditingView : CustomerProfileView
    {
        /// <summary>
        /// Read for the current gender and date of birth. When it is null, the callers fall back to
        /// defaults.
        /// </summary>
        public CustomerProfilePresenter.IValueProvider ValueProvider { get; set; }
        /// <summary>
        /// Receives every user change. When it is null, the change is simply dropped.
        /// </summary>
        public CustomerProfilePresenter.IValueChangeHandler ValueChangeHandler { get; set; }

        #region constructors

        public CustomerProfileEditingView(Context context) : base(context) { }
        public CustomerProfileEditingView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public CustomerProfileEditingView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

        /// <summary>
        /// Runs from the base OnFinishInflate before Initialize, so the spinner properties are
        /// filled in by the time SetupSpinners uses them.
        /// </summary>
        protected override void SetupView()
        {
            base.SetupView();

            GenderSpinner = FindViewById<Spinner>(Resource.Id.genderSpinner);
            CountrySpinner = FindViewById<Spinner>(Resource.Id.countrySpinner);
            StateSpinner = FindViewById<Spinner>(Resource.Id.stateProvinceSpinner);
        }

        protected override void Initialize()
        {
            base.Initialize();

            SetupSpinners();
            SetReadOnly(false);
        }

        #endregion

        #region UI management

        protected override void SetupTextFields()
        {
            base.SetupTextFields();

            // The date field is enabled and styled as editable, but it is changed through a date
            // picker on click rather than through TextChanged.
            DateOfBirthField.Enabled = true;
            EditTextStyle.SetBlueStyle(DateOfBirthField, true);

            FirstNameField.TextChanged += OnEditingChanged;
            LastNameField.TextChanged += OnEditingChanged;
            EmailAddressField.TextChanged += OnEditingChanged;
            PhoneNumberField.TextChanged += OnEditingChanged;
            DateOfBirthField.Click += OnDateOfBirthFieldClick;
            UsernameField.TextChanged += OnEditingChanged;
            AddressLine1Field.TextChanged += OnEditingChanged;
            CityField.TextChanged += OnEditingChanged;
            PostalCodeField.TextChanged += OnEditingChanged;

            // Caps typed usernames at UsernameMaxLength characters.
            UpdateUsernameInputFilter();
        }

        #endregion

        #region spinners management

        /// <summary>
        /// The adapters are created first so that each IgnoreSpinnerChanges lambda below can attach
        /// one. Because the adapter goes from none to a new one, the ignore mark stays and the
        /// initial selection event is not sent to ValueChangeHandler.
        /// </summary>
        protected virtual void SetupSpinners()
        {
            SetupGenderSpinner();
            SetupCountrySpinner();
            SetupStateSpinner();

            GenderSpinner.Prompt = ViewModelUtil.Resource.Gender;
            GenderSpinner.ItemSelected += OnSpinnerItemChanged;
            IgnoreSpinnerChanges(GenderSpinner, () => GenderSpinner.Adapter = GenderAdapter);

            CountrySpinner.Prompt = ViewModelUtil.Resource.Country;
            CountrySpinner.ItemSelected += OnSpinnerItemChanged;
            IgnoreSpinnerChanges(CountrySpinner, () => CountrySpinner.Adapter = CountryAdapter);

            StateSpinner.Prompt = ViewModelUtil.Resource.StateOrProvince;
            StateSpinner.ItemSelected += OnSpinnerItemChanged;
            IgnoreSpinnerChanges(StateSpinner, () => StateSpinner.Adapter = StateAdapter);
        }

        /// <summary>
        /// Layout resources handed to every adapter constructor below: the dropdown layout first,
        /// then the item layout.
        /// </summary>
        protected int layoutSpinnerItem = Resource.Layout.layout_spinner_item;
        protected int layoutSpinnerDropDown = Resource.Layout.layout_spinner_dropdown;

        #endregion

        #region handicap management

        /// <summary>
        /// Rebuilds the handicap subview on each call. Any previous view is removed first, so
        /// repeated calls do not stack copies in the container.
        /// </summary>
        protected override void SetupHandicapView()
        {
            base.SetupHandicapView();

            // handicapView can be null if customer profile is being created for a matched user, but awaiting image verification
            if (HandicapContainerViewLayout != null)
            {
                // Remove any currently displayed handicap view.  This can be the case when
                // EditProfile is re-entered when the Handicap Verification flow returns to it.
                if (HandicapView != null)
                {
                    HandicapContainerViewLayout.RemoveView(HandicapView);
                    HandicapView = null;
                }

                // A link-account handicap view is inflated only when the handicap index is not in
                // use.
                if (!UseHandicapIndex)
                {
                    // A weight of 0 lets the view take only its wrapped height inside the linear
                    // container.
                    var handicapContainerViewLayoutParams = new LayoutParams(
                        ViewGroup.LayoutParams.MatchParent,
                        ViewGroup.LayoutParams.WrapContent,
                        0f);
                    // Inflated with a null root, so the layout parameters from the XML are not
                    // applied; they are set explicitly on the next line.
                    HandicapView = (HandicapView)HandicapView.Inflate(
                        Context,
                        Resource.Layout.layout_handicap_container_view,
                        null);
                    HandicapView.LayoutParameters = handicapContainerViewLayoutParams;
                    HandicapView.ShowLinkAccount();
                    HandicapContainerViewLayout.AddView(HandicapView);
                }

                if (UsgaHandicapView != null)
                {
                    UsgaHandicapView.HandicapIndexField.SetTextColor(DroidColors.ControlDisabled);
                }

                // The container ends up hidden whatever was added to it above.
                HandicapContainerViewLayout.Visibility = ViewStates.Gone;
            }
        }

        public HandicapView HandicapView
        {
            get;
            protected set;
        }

        /// <summary>
        /// Falls back to default(Gender) when there is no provider or it has no gender.
        /// </summary>
        public virtual CyleRa.Mobile.Models.Enumerations.Gender HandicapGenderProvider()
        {
            return ValueProvider?.Gender ?? default(Gender);
        }

        #endregion

        #region editing mode management

        /// <summary>
        /// SearchFieldsOnly hides everything except the name, email and gender inputs. Any other
        /// mode shows the listed fields again. The mode is stored and the focus chain rebuilt so
        /// that keyboard navigation matches what is visible.
        /// </summary>
        public virtual void SetEditingMode(CustomerProfileEditingMode editingMode)
        {
            switch (editingMode)
            {
                case CustomerProfileEditingMode.SearchFieldsOnly:
                    PhoneNumberFieldLayout.Visibility = ViewStates.Gone;
                    DateOfBirthFieldLayout.Visibility = ViewStates.Gone;
                    UsernameFieldLayout.Visibility = ViewStates.Gone;
                    AddressLine1FieldLayout.Visibility = ViewStates.Gone;
                    CountrySpinner.Visibility = ViewStates.Gone;
                    StateSpinner.Visibility = ViewStates.Gone;
                    CityFieldLayout.Visibility = ViewStates.Gone;
                    PostalCodeFieldLayout.Visibility = ViewStates.Gone;
                    break;
                default:
                    PhoneNumberFieldLayout.Visibility = ViewStates.Visible;
                    DateOfBirthFieldLayout.Visibility = ViewStates.Visible;
                    UsernameFieldLayout.Visibility = ViewStates.Visible;
                    AddressLine1FieldLayout.Visibility = ViewStates.Visible;
                    CountrySpinner.Visibility = ViewStates.Visible;
                    CityFieldLayout.Visibility = ViewStates.Visible;
                    PostalCodeFieldLayout.Visibility = ViewStates.Visible;
                    break;
            }

            // Stored before SetTextFieldFocusIds because that method reads it to choose the gender
            // spinner's next target.
            this.editingMode = editingMode;

            SetTextFieldFocusIds();
        }

        protected CustomerProfileEditingMode editingMode = CustomerProfileEditingMode.Full;

        public virtual void UpdateUsernameInputFilter()
        {
            var lengthFilter = new InputFilterLengthFilter(UsernameValidator.UsernameMaxLength);

            UsernameField.SetFilters(new Android.Text.IInputFilter[] { lengthFilter });
        }

        /// <summary>
        /// Builds a loop: first name → last name → gender → phone → birth date → username → address
        /// → country → state → city → postal code → first name. In SearchFieldsOnly mode, gender
        /// jumps back to first name so focus skips the hidden fields. The email field gets no next
        /// target here.
        /// </summary>
        protected virtual void SetTextFieldFocusIds()
        {
            FirstNameField.NextFocusDownId = LastNameField.Id;
            LastNameField.NextFocusDownId = GenderSpinner.Id;
            PhoneNumberField.NextFocusDownId = DateOfBirthField.Id;
            DateOfBirthField.NextFocusDownId = UsernameField.Id;
            UsernameField.NextFocusDownId = AddressLine1Field.Id;
            AddressLine1Field.NextFocusDownId = CountrySpinner.Id;
            CountrySpinner.NextFocusDownId = StateSpinner.Id;
            StateSpinner.NextFocusDownId = CityField.Id;
            CityField.NextFocusDownId = PostalCodeField.Id;
            PostalCodeField.NextFocusDownId = FirstNameField.Id;

            switch (editingMode)
            {
                case CustomerProfileEditingMode.SearchFieldsOnly:
                    GenderSpinner.NextFocusDownId = FirstNameField.Id;
                    break;

                default:
                    GenderSpinner.NextFocusDownId = PhoneNumberField.Id;
                    break;
            }
        }

        #endregion

        #region field value change management

        /// <summary>
        /// Every wired field's Tag must hold its UserProfileField as an integer. The key is read
        /// before the ignore check, so a bad tag fails even during suppressed updates.
        /// </summary>
        protected virtual void OnEditingChanged(object sender, EventArgs e)
        {
            var fieldEdit = sender as EditText;
            var fieldKey = (UserProfileField)(int)fieldEdit.Tag;

            if (ShouldIgnoreTextChanges)
                return;

            // The value is trimmed before it is reported. When the text is null, the reported
            // value is null.
            var fieldValue = fieldEdit.Text?.Trim();

            ValueChangeHandler?.OnFieldChanged(fieldKey, fieldValue);
        }

        protected void OnDateOfBirthChanged(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            ValueChangeHandler?.OnDateOfBirthChanged(e.Date);
        }

        /// <summary>
        /// Maps the spinner row to a data item. For country and state, row 0 means "no selection"
        /// when the empty row is shown and is reported as null.
        /// </summary>
        protected void OnSpinnerItemChanged(object sender, EventArgs e)
        {
            var spinner = sender as Spinner;

            // bail out if spinner change was caused by binding to ViewModel
            if (ShouldIgnoreSpinnerChanges(spinner))
                return;

            // This is a row in the spinner, which counts the empty row when one is shown, not an
            // index into Data.
            var index = spinner.SelectedItemPosition;

            if (spinner.Adapter == GenderAdapter)
            {
                // SetupGenderSpinner does not turn on the empty row, so the offset is normally 0
                // and the row is used directly as the Data index.
                index = GenderAdapter.GetItemPosition(index);
                ValueChangeHandler?.OnGenderChanged(GenderAdapter.Data[index]);
            }
            else if (spinner.Adapter == CountryAdapter)
            {
                // Empty selection position is "Select One"
                if (CountryAdapter.ShowsEmptySelection && index == 0)
                {
                    ValueChangeHandler?.OnCountryChanged(null);
                }
                else
                {
                    // Example: with the empty row shown, row 2 maps to Data[1].
                    index = CountryAdapter.GetItemPosition(index);
                    ValueChangeHandler?.OnCountryChanged(CountryAdapter.Data[index]);
                }

            }
            else if (spinner.Adapter == StateAdapter)
            {
                // Empty selection position is "Select One"
                if (StateAdapter.ShowsEmptySelection && index == 0)
                {
                    ValueChangeHandler?.OnStateProvinceChanged(null);
                }
                else
                {
                    index = StateAdapter.GetItemPosition(index);
                    ValueChangeHandler?.OnStateProvinceChanged(StateAdapter.Data[index]);
                }
            }
        }

        protected virtual void OnDateOfBirthFieldClick(object sender, EventArgs e)
        {
            ShowDatePickerDialog();
        }

        protected virtual void ShowDatePickerDialog()
        {
            // DatePicker limits are milliseconds since the Unix epoch. The subtraction ignores
            // DateTime.Kind.
            Func<DateTime, long> javaTime = date =>
            {
                var epoch = new DateTime(1970, 1, 1);
                return (long)(date - epoch).TotalMilliseconds;
            };

            var activity = GetActivity();
            var selectedDate = ValueProvider?.DateOfBirth ?? CustomerProfileEditViewModel.DateOfBirthDefault;
            // Android months are zero-based and .NET months are 1-based, so March (3) is passed as
            // 2.
            var dialog = new DatePickerDialog(activity, OnDateOfBirthChanged, selectedDate.Year, selectedDate.Month - 1, selectedDate.Day);

            // The oldest allowed birth date (the maximum age) is the earliest selectable date, and
            // the youngest (the minimum age) is the latest.
            dialog.DatePicker.MinDate = javaTime(CustomerProfileEditViewModel.DateOfBirthMaximumAge);
            dialog.DatePicker.MaxDate = javaTime(CustomerProfileEditViewModel.DateOfBirthMinimumAge);
            dialog.Show();
        }

        #endregion

        #region gender selection management

        public Spinner GenderSpinner { get; protected set; }
        public GenderSpinnerAdapter GenderAdapter { get; protected set; }

        /// <summary>
        /// Creates the adapter only once; later calls keep the existing instance and its data.
        /// </summary>
        protected virtual void SetupGenderSpinner()
        {
            if (GenderAdapter == null)
            {
                GenderAdapter = new GenderSpinnerAdapter(
                    Context,
                    layoutSpinnerDropDown,
                    layoutSpinnerItem);
                GenderAdapter.EmptySelectionTitle = ViewModelUtil.Resource.GenderPickerEmptyValue;
            }
        }

        #endregion

        #region country selection management

        public Spinner CountrySpinner { get; protected set; }
        public CountrySpinnerAdapter CountryAdapter { get; protected set; }

        protected virtual void SetupCountrySpinner()
        {
            if (CountryAdapter == null)
            {
                CountryAdapter = new CountrySpinnerAdapter(
                    Context,
                    layoutSpinnerDropDown,
                    layoutSpinnerItem);
                // Country and state get a leading empty row, so the handler can report "no
                // selection". Gender does not get one here.
                CountryAdapter.ShowsEmptySelection = true;
                CountryAdapter.EmptySelectionTitle = ViewModelUtil.Resource.CountryPickerEmptyValue;
            }
        }

        #endregion

        #region state selection management

        public Spinner StateSpinner { get; protected set; }
        public StateSpinnerAdapter StateAdapter { get; protected set; }

        protected virtual void SetupStateSpinner()
        {
            if (StateAdapter == null)
            {
                StateAdapter = new StateSpinnerAdapter(
                    Context,
                    layoutSpinnerDropDown,
                    layoutSpinnerItem);
                StateAdapter.ShowsEmptySelection = true;
                StateAdapter.EmptySelectionTitle = ViewModelUtil.Resource.StatePickerEmptyValue;
            }
        }

        #endregion

        #region SpinnerAdapter

		/// <summary>
		/// Base class for Spinner adapters that bind enumerations or models.
		/// </summary>
        public abstract class SpinnerAdapter<T> : SimpleTextAdapter<T>
        {
            /// <summary>
            /// Fallback texts for a row with no data and for an empty row that has no configured
            /// title.
            /// </summary>
            public const string DefaultItemTitle = "[Item]";
            public const string DefaultEmptySelectionTitle = "[No Selection]";

			/// <summary>
			/// Gets the title for the spinner item at the given position.
			/// </summary>
			/// <param name="position">The position in Data of the item being displayed.</param>
			/// <returns>Returns a string.</returns>
            protected abstract string GetTitleForItem(int position);

			/// <summary>
			/// Gets or sets a value indicating whether this <see cref="SpinnerAdapter`1"/> shows an empty selection.
			/// </summary>
			/// <value><c>true</c> if shows empty selection; otherwise, <c>false</c>.</value>
            public bool ShowsEmptySelection { get; set; } = false;

			public SpinnerAdapter(Context context, int spinnerViewResId, int itemViewResId, IList<T> data = null) : base(context, spinnerViewResId, itemViewResId, data) { }

			/// <summary>
			/// Gets or sets the empty selection title.
			/// </summary>
			/// <value>The title to display empty selection in spinner.</value>
			public string EmptySelectionTitle { get; set; }

            /// <summary>
            /// Select item at specified index in the spinner with available data.
            /// </summary>
            /// <param name="spinner">Spinner.</param>
            /// <param name="itemIndex">Index of the item in Data list.</param>
            /// <param name="animated">True adds animated visual effect</param>
            public virtual void SelectItemAtIndex(Spinner spinner, int itemIndex, bool animated = false)
            {
                // Converts a Data index into a spinner row. Example: with the empty row shown,
                // index 0 selects row 1.
                var adjustedSpinnerIndex = GetAdjustedAdapterPosition(itemIndex);
                spinner.SetSelection(adjustedSpinnerIndex, animated);
            }

			/// <summary>
			/// The count of items in the adapter.
			/// </summary>
			/// <value>The item count.</value>
            public virtual int ItemCount => Data?.Count ?? 0;

			/// <summary>
            /// Gets the amount to adjust the position of an item for presenting and
            /// normalizing positions in the dropdown.
			/// </summary>
			/// <value>The item position offset.</value>
            protected virtual int ItemPositionOffset => ItemCount <= 0 || !ShowsEmptySelection ? 0 : 1;

            /// <summary>
            /// True only for row 0, and only when an empty row is actually present.
            /// </summary>
            protected virtual bool IsEmptySelectionPosition(int position) => ItemPositionOffset == 1 && position == 0;

            /// <summary>
            /// Converts a spinner row into a Data index. With offset 1, row 3 becomes 2, and row 0
            /// is clamped to 0.
            /// </summary>
            public virtual int GetItemPosition(int position) => Math.Max(0, position - ItemPositionOffset);
            /// <summary>
            /// Converts a Data index into a spinner row, clamped to ItemCount. Example: with 5
            /// items and offset 1, index 2 becomes row 3 and index 9 becomes row 5, the last row.
            /// </summary>
            protected virtual int GetAdjustedAdapterPosition(int position) => Math.Min(position + ItemPositionOffset, ItemCount);

            #region Adapter

            /// <summary>
            /// The empty row is counted only when there is data, so an adapter with no data reports
            /// 0 rows even if ShowsEmptySelection is set.
            /// </summary>
            public sealed override int Count => ItemCount + ItemPositionOffset;

            /// <summary>
            /// Row 0 gets the empty-row title when an empty row is present. Any other row is mapped
            /// back to its Data index before its title is looked up.
            /// </summary>
            protected sealed override string GetItemText(int position)
            {
                string sResult = DefaultItemTitle;
                if (IsEmptySelectionPosition(position))
                {
                    sResult = EmptySelectionTitle ?? DefaultEmptySelectionTitle;
                }
                else if (ItemCount > 0)
                {
                    sResult = GetTitleForItem(GetItemPosition(position));
                }

                return sResult;
            }

        #endregion
    }

		/// <summary>
		/// SpinnerAdapter subclass for Gender selection.
		/// </summary>
        public class GenderSpinnerAdapter : SpinnerAdapter<Gender>
        {
            public GenderSpinnerAdapter(Context context, int spinnerViewResId, int itemViewResId) : base(context, spinnerViewResId, itemViewResId) { }

            /// <summary>
            /// The display text for each gender comes from the view-model string resources.
            /// </summary>
            protected override string GetTitleForItem(int position) => ViewModelUtil.ResourceUtil.GetGenderString(this.Data[position]);
        }

		/// <summary>
		/// SpinnerAdapter subclass for Country selection.
		/// </summary>
        public class CountrySpinnerAdapter : SpinnerAdapter<Country>
        {
            public CountrySpinnerAdapter(Context context, int spinnerViewResId, int itemViewResId, IList<Country> data = null) : base(context, spinnerViewResId, itemViewResId, data) { }

            protected override string GetTitleForItem(int position) => this.Data[position].Name;
        }

		/// <summary>
		/// SpinnerAdapter subclass for State/Province selection.
		/// </summary>
        public class StateSpinnerAdapter : SpinnerAdapter<StateProvince>
        {
            public StateSpinnerAdapter(Context context, int spinnerViewResId, int itemViewResId, IList<StateProvince> data = null) : base(context, spinnerViewResId, itemViewResId, data) { }

            protected override string GetTitleForItem(int position) => this.Data[position].Name;
        }

        #endregion
    }
}
