/*
 * Shows a customer's account details (name, contact data, address, birth date, username and golf
 * handicap) as Material text fields that start out read-only. SetupView first looks up every field
 * and its TextInputLayout by resource id. Initialize then tags each field with its
 * UserProfileField number, sets the hints, builds the handicap area and disables editing, so it
 * depends on SetupView having run. UseHandicapIndex chooses between the plain handicap text field
 * and an inflated USGAHandicapView, whose manage action is forwarded to ActionHandler.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Google.Android.Material.TextField;

using CyleRa.Mobile.Social.Droid.ProfileScreen.Controls;
using CyleRa.Mobile.Social.Droid.ProfileScreen.Util;
using CyleRa.Social.ViewModels.ProfileScreen;
using CyleRa.Social.Droid.ProfileScreen.Controls;

namespace CyleRa.Mobile.Social.Droid.ProfileScreen.Views
{
    public class CustomerProfileView : BaseUserProfileView
    {
        /// <summary>
        /// Receives the manage-handicap action from the inflated USGAHandicapView. The callback
        /// reads this property each time it fires, so a handler assigned after SetupHandicapView
        /// still gets the call, and a null handler turns the tap into a no-op.
        /// </summary>
        public CustomerProfilePresenter.IProfileActionHandler ActionHandler { get; set; }


        /// <summary>
        /// These views stay null until SetupView runs. The Gender, Country, StateProvince and
        /// GolfHandicap fields may be missing from the layout, which FindViewById reports as null,
        /// so SetupTextFields and SetReadOnly check those four before using them.
        /// </summary>
        public EditText FirstNameField { get; protected set; }

        public EditText LastNameField { get; protected set; }

        public EditText EmailAddressField { get; protected set; }

        public EditText GenderField { get; protected set; }

        public EditText PhoneNumberField  { get; protected set; }

        public EditText DateOfBirthField { get; protected set; }

        public EditText UsernameField  { get; protected set; }

        public EditText AddressLine1Field { get; protected set; }

        public EditText CountryField { get; protected set; }

        public EditText StateProvinceField { get; protected set; }

        public EditText CityField  { get; protected set; }

        public EditText PostalCodeField { get; protected set; }

        public EditText GolfHandicapField { get; protected set; }

        public TextInputLayout FirstNameFieldLayout  { get; protected set; }

        public TextInputLayout LastNameFieldLayout  { get; protected set; }

        public TextInputLayout EmailAddressFieldLayout  { get; protected set; }

        public TextInputLayout GenderFieldLayout  { get; protected set; }

        public TextInputLayout PhoneNumberFieldLayout  { get; protected set; }

        public TextInputLayout DateOfBirthFieldLayout  { get; protected set; }

        public TextInputLayout UsernameFieldLayout  { get; protected set; }

        public TextInputLayout AddressLine1FieldLayout  { get; protected set; }

        public TextInputLayout CountryFieldLayout  { get; protected set; }

        public TextInputLayout StateProvinceFieldLayout  { get; protected set; }

        public TextInputLayout CityFieldLayout  { get; protected set; }

        public TextInputLayout PostalCodeFieldLayout  { get; protected set; }

        public TextInputLayout GolfHandicapFieldLayout  { get; protected set; }

        public LinearLayout HandicapContainerViewLayout { get; protected set; }

        public USGAHandicapView UsgaHandicapView { get; protected set; }

        private bool _useHandicapIndex = false;
        /// <summary>
        /// Switching this rebuilds the handicap area through SetupHandicapView, but only when the
        /// value actually changes; assigning the current value again does nothing. If it is set
        /// before SetupView, the rebuild finds no views and skips them, and Initialize later
        /// applies the stored value.
        /// </summary>
        public bool UseHandicapIndex
        {
            get => _useHandicapIndex;
            set
            {
                if (_useHandicapIndex != value)
                {
                    _useHandicapIndex = value;
                    SetupHandicapView();
                }
            }
        }

        public CustomerProfileView(Context context) : base(context) { }

        public CustomerProfileView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public CustomerProfileView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }


        /// <summary>
        /// Must run before Initialize, because SetupTextFields, SetupHandicapView and SetReadOnly
        /// dereference the views found here. The state field is looked up as
        /// Resource.Id.stateField.
        /// </summary>
        protected override void SetupView()
        {
            base.SetupView();

            FirstNameField = FindViewById<EditText>(Resource.Id.firstNameField);
            LastNameField = FindViewById<EditText>(Resource.Id.lastNameField);
            EmailAddressField = FindViewById<EditText>(Resource.Id.emailAddressField);
            GenderField = FindViewById<EditText>(Resource.Id.genderField);
            PhoneNumberField = FindViewById<EditText>(Resource.Id.phoneNumberField);
            DateOfBirthField = FindViewById<EditText>(Resource.Id.dateOfBirthField);
            UsernameField = FindViewById<EditText>(Resource.Id.usernameField);
            AddressLine1Field = FindViewById<EditText>(Resource.Id.addressLine1Field);
            CountryField = FindViewById<EditText>(Resource.Id.countryField);
            StateProvinceField = FindViewById<EditText>(Resource.Id.stateField);
            CityField = FindViewById<EditText>(Resource.Id.cityField);
            PostalCodeField = FindViewById<EditText>(Resource.Id.postalCodeField);
            GolfHandicapField = FindViewById<EditText>(Resource.Id.handicapField);

            FirstNameFieldLayout = FindViewById<TextInputLayout>(Resource.Id.firstNameFieldLayout);
            LastNameFieldLayout = FindViewById<TextInputLayout>(Resource.Id.lastNameFieldLayout);
            EmailAddressFieldLayout = FindViewById<TextInputLayout>(Resource.Id.emailAddressFieldLayout);
            GenderFieldLayout = FindViewById<TextInputLayout>(Resource.Id.genderFieldLayout);
            PhoneNumberFieldLayout = FindViewById<TextInputLayout>(Resource.Id.phoneNumberFieldLayout);
            DateOfBirthFieldLayout = FindViewById<TextInputLayout>(Resource.Id.dateOfBirthFieldLayout);
            UsernameFieldLayout = FindViewById<TextInputLayout>(Resource.Id.usernameFieldLayout);
            AddressLine1FieldLayout = FindViewById<TextInputLayout>(Resource.Id.addressLine1FieldLayout);
            CountryFieldLayout = FindViewById<TextInputLayout>(Resource.Id.countryFieldLayout);
            StateProvinceFieldLayout = FindViewById<TextInputLayout>(Resource.Id.stateFieldLayout);
            CityFieldLayout = FindViewById<TextInputLayout>(Resource.Id.cityFieldLayout);
            PostalCodeFieldLayout = FindViewById<TextInputLayout>(Resource.Id.postalCodeFieldLayout);
            GolfHandicapFieldLayout = FindViewById<TextInputLayout>(Resource.Id.handicapFieldLayout);
            HandicapContainerViewLayout = FindViewById<LinearLayout>(Resource.Id.handicapContainerViewLayout);
        }

        /// <summary>
        /// Order matters: tags and hints come first, then the handicap area. SetReadOnly(true) runs
        /// last, so every toggled field ends disabled whatever the earlier steps did.
        /// </summary>
        protected override void Initialize()
        {
            SetupTextFields();
            SetupHandicapView();
            SetReadOnly(true);
        }

        protected virtual void SetupTextFields()
        {
            // Each Tag stores the field's UserProfileField number as an int, which change handlers
            // can cast back to identify the edited field.
            FirstNameField.Tag = (int)UserProfileField.FirstName;
            FirstNameFieldLayout.Hint = CyleRa.Social.ViewModels.ProfileScreen.Util.Resource.FirstName;

            LastNameField.Tag = (int)UserProfileField.LastName;
            LastNameFieldLayout.Hint = CyleRa.Social.ViewModels.ProfileScreen.Util.Resource.LastName;

            EmailAddressField.Tag = (int)UserProfileField.EmailAddress;
            // Email and date of birth are disabled here and left out of SetReadOnly, so they stay
            // non-editable even after the view is switched to editable.
            SetEnabled(EmailAddressField, false);
            EditTextStyle.SetBlueStyle(EmailAddressField, false);
            EmailAddressFieldLayout.Hint = CyleRa.Social.ViewModels.ProfileScreen.Util.Resource.EmailAddress;

            PhoneNumberField.Tag = (int)UserProfileField.PhoneNumber;
            PhoneNumberFieldLayout.Hint = CyleRa.Social.ViewModels.ProfileScreen.Util.Resource.PhoneNumber;

            DateOfBirthField.Tag = (int)UserProfileField.DateOfBirth;
            DateOfBirthField.Enabled = false;
            EditTextStyle.SetBlueStyle(DateOfBirthField, false);
            DateOfBirthFieldLayout.Hint = CyleRa.Social.ViewModels.ProfileScreen.Util.Resource.DateOfBirth;

            UsernameField.Tag = (int)UserProfileField.Username;
            UsernameFieldLayout.Hint = CyleRa.Social.ViewModels.ProfileScreen.Util.Resource.Username;

            AddressLine1Field.Tag = (int)UserProfileField.AddressLine1;
            AddressLine1FieldLayout.Hint = CyleRa.Social.ViewModels.ProfileScreen.Util.Resource.AddressLine1;

            CityField.Tag = (int)UserProfileField.City;
            CityFieldLayout.Hint = CyleRa.Social.ViewModels.ProfileScreen.Util.Resource.City;

            PostalCodeField.Tag = (int)UserProfileField.PostalCode;
            PostalCodeFieldLayout.Hint = CyleRa.Social.ViewModels.ProfileScreen.Util.Resource.PostalCode;


            // These four views are optional in the layout. When a field is present, its
            // TextInputLayout is assumed to be present too, because only the field is checked.
            if (GenderField != null)
            {
                GenderField.Tag = (int)UserProfileField.Gender;
                GenderFieldLayout.Hint = CyleRa.Social.ViewModels.ProfileScreen.Util.Resource.Gender;
            }

            if (CountryField != null)
            {
                CountryField.Tag = (int)UserProfileField.Country;
                CountryFieldLayout.Hint = CyleRa.Social.ViewModels.ProfileScreen.Util.Resource.Country;
            }

            if (StateProvinceField != null)
            {
                StateProvinceField.Tag = (int)UserProfileField.StateOrProvince;
                StateProvinceFieldLayout.Hint = CyleRa.Social.ViewModels.ProfileScreen.Util.Resource.StateOrProvince;
            }

            if (GolfHandicapField != null)
            {
                GolfHandicapField.Tag = (int)UserProfileField.HandicapIndex;
                GolfHandicapFieldLayout.Hint = CyleRa.Social.ViewModels.ProfileScreen.Util.Resource.HandicapIndex;
                // Only the inner text field is hidden here. Whether its TextInputLayout shows is
                // decided separately by SetupHandicapView.
                GolfHandicapField.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Can be called repeatedly: it runs from Initialize and on each UseHandicapIndex change.
        /// It removes any earlier USGAHandicapView before possibly adding a new one, so repeated
        /// calls do not stack copies in the container.
        /// </summary>
        protected virtual void SetupHandicapView()
        {
            if (GolfHandicapFieldLayout != null)
            {
                // With UseHandicapIndex true, the text-field layout is hidden and the USGA view is
                // inflated instead. With false, the layout shows and no USGA view is added.
                GolfHandicapFieldLayout.Visibility = UseHandicapIndex ? ViewStates.Gone : ViewStates.Visible;
            }

            if (HandicapContainerViewLayout != null)
            {
                if (UsgaHandicapView != null)
                {
                    HandicapContainerViewLayout.RemoveView(UsgaHandicapView);
                    UsgaHandicapView = null;
                }

                if (UseHandicapIndex)
                {
                    // Inflating with a null root drops the layout attributes written in the XML.
                    // That is why width MatchParent, height WrapContent and weight 0 are applied
                    // explicitly before the view is added.
                    var containerViewLayoutParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent, 0);
                    // The cast requires the root element of layout_usga_handicap_view to be a
                    // USGAHandicapView; if it is not, the cast throws InvalidCastException.
                    UsgaHandicapView = (USGAHandicapView)Inflate(Context, Resource.Layout.layout_usga_handicap_view, null);
                    UsgaHandicapView.LayoutParameters = containerViewLayoutParams;
                    UsgaHandicapView.OnManageHandicapAction = () => { ActionHandler?.OnManageHandicapIndexAction(); };
                    // The handicap value inside the USGA view is always disabled, independent of
                    // SetReadOnly.
                    UsgaHandicapView.HandicapIndexField.Enabled = false;
                    HandicapContainerViewLayout.AddView(UsgaHandicapView);
                }

                HandicapContainerViewLayout.Visibility = ViewStates.Gone;
            }

        }

        /// <summary>
        /// Toggles only the fields users may edit; email and date of birth keep the disabled state
        /// set in SetupTextFields. The local delegate named SetEnabled shadows the two-argument
        /// method, while this.SetEnabled reaches the method, so each call passes the same enabled
        /// flag.
        /// </summary>
        protected override void SetReadOnly(bool isReadOnly)
        {
            var enabled = !isReadOnly;
            Action<View> SetEnabled = (view) => this.SetEnabled(view, enabled);

            SetEnabled(FirstNameField);
            SetEnabled(LastNameField);
            SetEnabled(PhoneNumberField);
            SetEnabled(UsernameField);
            SetEnabled(AddressLine1Field);
            SetEnabled(CityField);
            SetEnabled(PostalCodeField);

            if (GenderField != null)
            {
                SetEnabled(GenderField);
            }

            if (CountryField != null)
            {
                SetEnabled(CountryField);
            }

            if (StateProvinceField != null)
            {
                SetEnabled(StateProvinceField);
            }

            // The handicap text field is toggled even while it is hidden, so it already has the
            // matching state if it is shown again.
            if (GolfHandicapField != null)
            {
                SetEnabled(GolfHandicapField);
            }
        }
    }
}
