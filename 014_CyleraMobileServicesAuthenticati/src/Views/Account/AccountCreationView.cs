/*
 * Drives a three-step sign-up screen whose steps (account details, personal details, location) are
 * children of one ViewAnimator, with a shared position field tracking the step shown. The continue
 * button reads the current step's inputs and passes them to the view model, which answers through
 * this class's callbacks: the Show*Form methods advance a step, and the *Failed and OnApiError
 * methods show a dialog. Countries are fetched on a background task, and choosing one loads its
 * states and shows or hides the state and postal code fields. The chosen codes are kept in fields
 * and read when the location step is submitted. OnCreate must build the view model before
 * OnCreateView reads its opt-in and terms text; subclasses supply the services, opt-in settings
 * and authentication screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using CyleRa.Mobile.GeoData.Model;
using CyleRa.Mobile.Models.DataContracts;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Mobile.Validation.Data;
using Cylera.Mobile.Services.Authentication.Droid.Utils;
using Cylera.Mobile.Services.Authentication.Models;
using Cylera.Mobile.Services.Authentication.Providers;
using Cylera.Mobile.Services.Authentication.ViewModels;
using Cylera.Mobile.Services.Common.Droid.Util;
using Cylera.Mobile.Services.Common.Managers;
using CyleRa.Mobile.GeoData.Service.Interfaces;

namespace Cylera.Mobile.Services.Authentication.Droid.Views.Account
{
    public abstract class AccountCreationView : Fragment, IAccountCreationViewManager, IBaseViewManager
    {
        protected AccountCreationViewModel viewModel;
        /// <summary>
        /// Index of the shown step: GoNext raises it, GoBack lowers it and stops at 0, and the
        /// continue button and UpdateStepImage both branch on it.
        /// </summary>
        private int position;

        private ViewAnimator viewAnimator;
        private Button continueBtn;
        private ImageView imageViewStep;
        private CountrySpinnerAdapter adapterCountry;
        private StateSpinnerAdapter adapterState;
        private Switch optinSwitch;
        private TextView termsCondText;
        private TextView optinMainCopy;
        private TextView optinHeader;
        private string CacheKeyCountries => "CacheKeyCountries";
        private string CacheKeyStates => "CacheKeyStates";

        /// <summary>
        /// Selection state filled by the spinner listeners and LoadStates, partly on worker
        /// threads, and read when step 2 is submitted; null means the placeholder or no selection.
        /// </summary>
        private string countryCode;
        private string countryName;
        private string stateProvinceCode;
        protected abstract AccountValidationService AccountValidationService { get; }
        protected abstract CustomerOptInSettings OptInSettings { get; }
        protected abstract IDefaultCountryService DefaultCountryService { get; }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Keeps a view model already set on this instance instead of replacing it;
            // OnCreateView depends on it being non-null.
            viewModel = viewModel ?? CreateViewModel();
            // A fresh map means OnStepIndex fires again for every step after this point, starting
            // with step 0 just below.
            stepScreenViewMap = new Dictionary<int, bool>();

            position = 0;
            OnStepIndexChanged(position);
        }

        public override void OnDestroy()
        {
            // The view model made in OnCreate leaves the shared service with this screen.
            viewModel.Dispose();

            base.OnDestroy();
        }

        protected abstract ILocationLookupService LocationLookupService { get; }

        public abstract IAccountCreationConfigurationProvider ConfigurationProvider { get; }

        protected abstract void ShowAuthenticationView();

        private AccountCreationViewModel CreateViewModel()
        {
            // Passing this as the view manager routes every validation and creation result back to
            // the callback methods of this class; the delegate is bound to the virtual method, so
            // a subclass override is what the view model receives.
            return new AccountCreationViewModel(this, AccountValidationService, OptInSettings)
            {
                FinalAuthenticationTask = FinalAuthenticationTask
            };
        }

        /// <summary>
        /// Handed to the view model as its FinalAuthenticationTask; this base version returns null,
        /// and subclasses override it.
        /// </summary>
        protected virtual Task FinalAuthenticationTask()
        {
            return null;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment system adds the returned view to the
            // container itself.
            View view = inflater.Inflate(Resource.Layout.fragment_account_creation, container, false);

            optinSwitch = view?.FindViewById<Switch>(Resource.Id.optin_switch);
            termsCondText = view?.FindViewById<TextView>(Resource.Id.optin_sub_header);

            viewAnimator = view?.FindViewById<ViewAnimator>(Resource.Id.viewAnimator);
            continueBtn = view?.FindViewById<Button>(Resource.Id.continueButton);
            imageViewStep = view?.FindViewById<ImageView>(Resource.Id.imageViewStep);
            optinMainCopy = view?.FindViewById<TextView>(Resource.Id.optin_desc);
            optinHeader = view?.FindViewById<TextView>(Resource.Id.optin_header);

            // Only the opt-in header, description and switch are hidden; the terms text below
            // stays visible in both cases.
            if (!viewModel.EmailOptInEnabled)
            {
                optinMainCopy.Visibility = optinSwitch.Visibility = optinHeader.Visibility = ViewStates.Gone;
            }

            optinMainCopy.TextFormatted = FromHtml(viewModel.EmailOptInLabelHtml);
            // The description is clickable only when there is pop-up text to show.
            if (!string.IsNullOrWhiteSpace(viewModel.EmailOptInPopUpText))
            {
                optinMainCopy.Click += OnOptinMainCopyClick;
            }

            termsCondText.TextFormatted = FromHtml(viewModel.TermsAndPrivacyHtml);
            termsCondText.SetLinkTextColor(Color.White);
            // LinkMovementMethod lets the anchors in the terms HTML open when tapped; without it
            // the links render but do nothing.
            termsCondText.MovementMethod = new LinkMovementMethod();

            // Inputs are read at click time for the current step only; a valid step comes back
            // through ShowPersonalInfoForm or ShowLocationInfoForm, which move position on, and a
            // failure comes back through the matching *ValidationFailed callback, so position is
            // unchanged here.
            continueBtn.Click += delegate
            {
                switch (position)
                {
                    case 0:
                        var emailEd = view.FindViewById<EditText>(Resource.Id.emailEd);
                        var usernameEd = view.FindViewById<EditText>(Resource.Id.usernameEd);
                        var passwordEd = view.FindViewById<EditText>(Resource.Id.passwordEd);

                        viewModel.ValidateAccountInfo(emailEd.Text, passwordEd.Text, usernameEd.Text);

                        break;
                    case 1:
                        var firstNameEd = view.FindViewById<EditText>(Resource.Id.firstNameEd);
                        var lastNameEd = view.FindViewById<EditText>(Resource.Id.lastNameEd);
                        var phoneNumberEd = view.FindViewById<EditText>(Resource.Id.phoneNumberEd);
                        var ageSwitch = view.FindViewById<Switch>(Resource.Id.age_switch);

                        viewModel.ValidatePersonalInfo(firstNameEd.Text, lastNameEd.Text, phoneNumberEd.Text, ageSwitch.Checked);
                        break;
                    case 2:
                        var country = countryName;

                        var zipCodeEd = view.FindViewById<EditText>(Resource.Id.zipcodeEd);
                        var cityEd = view.FindViewById<EditText>(Resource.Id.cityEd);

                        // The location step sends the codes captured by the spinner listeners
                        // rather than spinner text, so these are null when a placeholder is
                        // selected.
                        viewModel.ValidateLocationInfo(countryCode, zipCodeEd.Text, stateProvinceCode, cityEd.Text);
                        break;
                }
            };

            var toolbar = view.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);

            // The host activity must be an AppCompatActivity, since the support action bar is set
            // on it directly.
            var accountActionBar = Activity as AppCompatActivity;

            accountActionBar.SetSupportActionBar(toolbar);

            accountActionBar.SupportActionBar.Title = GetString(Resource.String.account_creation_title);
            accountActionBar.SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.ic_back_arrow_white);
            accountActionBar.SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            accountActionBar.SupportActionBar.SetHomeButtonEnabled(true);

            // The toolbar's back arrow goes through the back-press dispatcher, so it behaves the
            // same as the system back button.
            toolbar.NavigationClick += (sender, e) =>
            {
                accountActionBar.OnBackPressedDispatcher.OnBackPressed();
            };

            // Started last because it needs the spinners in the inflated view.
            LoadCountries(view);

            return view;
        }

        /// <summary>
        /// Handles HTML convert for SDK versions 24 and above.
        /// </summary>
        private static ISpanned FromHtml(string source)
        {
            // Below API 24 (N) only the single-argument overload exists; from 24 on the options
            // overload is used with compact mode.
            return Android.OS.Build.VERSION.SdkInt < Android.OS.BuildVersionCodes.N ? Html.FromHtml(source) : Html.FromHtml(source, FromHtmlOptions.ModeCompact);
        }

        /// <summary>
        /// Builds and Shows the popup to display additional information.
        /// </summary>
        protected virtual void OnOptinMainCopyClick(object sender, System.EventArgs e)
        {
            // Context is null once the fragment is detached, and no dialog is built then.
            if (Context == null)
            {
                return;
            }

            var alert = new AlertDialog.Builder(Context);
            // The OK button has no handler, so tapping it only dismisses the dialog.
            alert?.SetTitle(string.Empty)
                ?.SetMessage(viewModel.EmailOptInPopUpText)
                ?.SetPositiveButton(Android.Resource.String.Ok, (EventHandler<DialogClickEventArgs>)null)
                ?.Create()
                ?.Show();
        }

        /// <summary>
        /// The spinners get adapters only when the lookup has no exception and returns data;
        /// otherwise they are left without adapters.
        /// </summary>
        private void LoadCountries(View view)
        {
            var spinnerCountries = view.FindViewById<Spinner>(Resource.Id.spinner_country);
            var spinnerStates = view.FindViewById<Spinner>(Resource.Id.spinner_state);

            _ = Task.Run(async () =>
              {
                  var result = await LocationLookupService.GetCountriesAsync(CacheKeyCountries,
                      DefaultCountryService.FirstCountries);

                  if (result.Exception == null)
                  {
                      // Select is lazy; the list is materialised by ToList on the UI thread
                      // further down.
                      var countryList = result.Data?.Select(x=> new CyleRa.Mobile.Models.DataContracts.Country() { CountryCode = x.CountryCode, CountryName= x.CountryName }  );
                      if (countryList != null)
                      {
                          // The same placeholder text heads both spinners, and the listeners below
                          // treat position 0 as that placeholder.
                          var selectCountry = GetString(Resource.String.select_spinner);

                          adapterCountry = new CountrySpinnerAdapter(
                              Activity,
                              Resource.Layout.layout_spinner_item_contry_state_white,
                              Resource.Layout.layout_spinner_item_contry_state_dropdown,
                              selectCountry);

                          adapterState = new StateSpinnerAdapter(
                              Activity,
                              Resource.Layout.layout_spinner_item_contry_state_white,
                              Resource.Layout.layout_spinner_item_contry_state_dropdown,
                              selectCountry);

                          // Each country pick starts LoadStates on the thread pool, so the state
                          // lookup stays off the UI thread.
                          spinnerCountries.OnItemSelectedListener =
                              new OnItemSelectedListenerBase(pos =>
                              {
                                  ActivityUtil.RunActionOnUiThread(Activity, () =>
                                      {
                                      });

                                  _ = Task.Run(() => LoadStates(pos, spinnerStates));
                              });

                          spinnerStates.OnItemSelectedListener =
                              new OnItemSelectedListenerBase(pos =>
                              {
                                  // Position 0 is the placeholder, so it clears the state code
                                  // instead of reading an item.
                                  if (pos > 0)
                                  {
                                      stateProvinceCode = adapterState.GetItem(pos).StateProvinceCode;
                                  }
                                  else
                                  {
                                      stateProvinceCode = null;
                                  }
                              });

                          ActivityUtil.RunActionOnUiThread(Activity, () =>
                          {
                              // Adapters are attached on the UI thread; the state adapter starts
                              // with an empty list until a country is chosen.
                              adapterCountry.Items = new System.Collections.ObjectModel.ObservableCollection<CyleRa.Mobile.Models.DataContracts.Country>(countryList.ToList());
                              adapterState.Items = new System.Collections.ObjectModel.ObservableCollection<CyleRa.Mobile.Models.DataContracts.StateProvince>(new List<CyleRa.Mobile.Models.DataContracts.StateProvince>());

                              spinnerCountries.Adapter = adapterCountry;
                              spinnerStates.Adapter = adapterState;
                          });
                      }
                  }
              });
        }

        /// <summary>
        /// Runs on a worker thread after a country is chosen. Position 0 is the "select"
        /// placeholder, so it clears the country and state fields instead of looking anything up.
        /// The selected state is reset here for the placeholder and for a country without states;
        /// otherwise it is reset when the state spinner reselects item 0.
        /// </summary>
        private async Task LoadStates(int countryPos, Spinner spinnerStates)
        {
            try
            {
                // Stays null unless a real country is chosen and its lookup succeeds, which later
                // hides the state spinner.
                List<CyleRa.Mobile.Models.DataContracts.StateProvince> list = null;

                if (countryPos > 0)
                {
                    // Example: countryPos 3 takes the country at adapter index 3 and keeps both
                    // its code and name.
                    var country = adapterCountry.GetItem(countryPos);
                    countryCode = country.CountryCode;
                    countryName = country.CountryName;

                    var res = await LocationLookupService.GetStateProvinceByCountryCodeAsync(countryCode);

                    if (res.Exception == null)
                    {
                        list = res.Data?.Select(x =>
                            new CyleRa.Mobile.Models.DataContracts.StateProvince
                            {
                                CountryCode = countryCode,
                                StateProvinceCode = x.StateProvinceCode,
                                StateProvinceName = x.StateProvinceName
                            })?.ToList();
                    }
                }
                else
                {
                    countryCode = null;
                    stateProvinceCode = null;
                    countryName = null;
                }

                ActivityUtil.RunActionOnUiThread(Activity, () =>
                {
                    // The view can be destroyed while the lookup runs; then there is nothing to
                    // update.
                    if (View == null)
                    {
                        return;
                    }

                    var stateLabelTv = View.FindViewById(Resource.Id.state_label);

                    // States show only when the lookup returned at least one and the country is
                    // listed as state-enabled; for the placeholder countryCode is null, so an
                    // empty string is passed to Contains and the list is null anyway, which hides
                    // the spinner.
                    if (list?.Count > 0 && AuthenticationModuleResource.StateProvinceEnabledForCountries.Contains(countryCode ?? string.Empty))
                    {
                        adapterState.Items = new System.Collections.ObjectModel.ObservableCollection<CyleRa.Mobile.Models.DataContracts.StateProvince>(list ?? new List<CyleRa.Mobile.Models.DataContracts.StateProvince>());
                        // Resetting to the placeholder makes the user pick a state from the new
                        // list.
                        spinnerStates.SetSelection(0);
                        spinnerStates.Visibility = ViewStates.Visible;
                        stateLabelTv.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        stateProvinceCode = null;
                        spinnerStates.Visibility = ViewStates.Gone;
                        stateLabelTv.Visibility = ViewStates.Gone;
                    }

                    var zipCodeLayout = View.FindViewById(Resource.Id.zipcodeEdLayout);

                    // Called even with a null countryCode after the placeholder is chosen; the
                    // validator's answer alone decides whether the postal code field shows.
                    if (ZipCodeValidator.IsPostalCodeRequired(countryCode))
                    {
                        zipCodeLayout.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        zipCodeLayout.Visibility = ViewStates.Gone;
                    }
                });
            }
            catch (Exception)
            {
            }
        }

        #region Account Validation

        /// <summary>
        /// Account step failures arrive as ready messages and go through the list overload, which
        /// joins them with GetErrorDetails.
        /// </summary>
        public virtual void OnAccountValidationFailed(IList<string> messages, IList<AccountDataInput> errors)
        {
            ActivityUtil.RunActionOnUiThread(Activity, () =>
            {
                var title = Activity.GetString(Resource.String.validation_error_title);
                ShowErrorMessage(messages, title);
            });
        }


        public virtual void OnPersonalValidationFailed(IList<AccountDataInput> errors)
        {
            ActivityUtil.RunActionOnUiThread(Activity, () =>
            {
                var title = Activity.GetString(Resource.String.validation_error_title);
                ShowErrorMessage(AccountValidationService.GetErrorDetails(errors), title);
            });
        }

        public virtual void OnLocationValidationFailed(IList<AccountDataInput> errors)
        {
            ActivityUtil.RunActionOnUiThread(Activity, () =>
            {
                var title = Activity.GetString(Resource.String.validation_error_title);
                ShowErrorMessage(AccountValidationService.GetErrorDetails(errors), title);
            });
        }

        #endregion

        #region Users Creation
        public virtual void OnUserCreationFail(string message, IList<AccountDataInput> errors)
        {
            // No title is passed, so the dialog uses the default error title.
            ActivityUtil.RunActionOnUiThread(Activity, () => { ShowErrorMessage(AccountValidationService.GetErrorDetails(errors)); });
        }

        /// <summary>
        /// The toast and Finish are posted to the UI thread, while the opt-in is sent on the
        /// calling thread, and only when the switch exists and is checked.
        /// </summary>
        public virtual void OnUserCreationSuccess(string message)
        {
            ActivityUtil.RunActionOnUiThread(Activity, () =>
            {
                Toast.MakeText(Activity, "Welcome " + viewModel.FirstName + " ", ToastLength.Long).Show();

                Activity.Finish();
            });

            if (optinSwitch != null && optinSwitch.Checked)
                viewModel.SendCustomerOptIn();
        }
        #endregion

        #region Location Info

        /// <summary>
        /// Called by the view model after a valid step, so advancing happens only after validation
        /// succeeds.
        /// </summary>
        public virtual void ShowLocationInfoForm()
        {
            ActivityUtil.RunActionOnUiThread(Activity, GoNext);
        }

        #endregion

        #region Personal Info

        public virtual void ShowPersonalInfoForm()
        {
            ActivityUtil.RunActionOnUiThread(Activity, GoNext);
        }

        #endregion

        #region Error Handling
        /// <summary>
        /// Only the exception's message reaches the user.
        /// </summary>
        public virtual void OnApiError(Exception error, HttpStatusCode statusCode)
        {
            ActivityUtil.RunActionOnUiThread(Activity, () => ShowErrorMessage(error.Message));
        }
        #endregion

        #region IBaseViewManager Implementation

        public void OnInitialized()
        {
            ActivityUtil.RunActionOnUiThread(Activity, () =>
            {
            });
        }

        public void OnError(Exception ex)
        {
            ActivityUtil.RunActionOnUiThread(Activity, () =>
            {
            });
        }

        /// <summary>
        /// Any existing blocker is removed first with an immediate commit, so at most one is
        /// present before a new one is added; the allow-state-loss commits avoid an exception if
        /// state has already been saved.
        /// </summary>
        public void IsBusy(bool show)
        {
            ActivityUtil.RunActionOnUiThread(Activity, () =>
            {
                var fragment = Activity.SupportFragmentManager.FindFragmentByTag(ViewBlocker.BLOCKER_FRAG_TAG);

                if (fragment != null)
                    Activity.SupportFragmentManager.BeginTransaction().Remove(fragment).CommitNowAllowingStateLoss();

                if (show)
                    Activity.SupportFragmentManager.BeginTransaction().Add(new ViewBlocker(), ViewBlocker.BLOCKER_FRAG_TAG).CommitAllowingStateLoss();

            });
        }
        private void LoadingShowEvent(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// ShowNext moves to the next animator child and position is raised to match; the
        /// slide-from-right animations mark forward movement.
        /// </summary>
        private void GoNext()
        {
            position += 1;

            viewAnimator.InAnimation = global::Android.Views.Animations.AnimationUtils.LoadAnimation(Context, Resource.Animation.slide_in_right);
            viewAnimator.OutAnimation = global::Android.Views.Animations.AnimationUtils.LoadAnimation(Context, Resource.Animation.slide_out_left);
            viewAnimator.ShowNext();

            UpdateStepImage();

            OnStepIndexChanged(position);
        }

        /// <summary>
        /// Returns false on the first step so the caller knows nothing was undone; otherwise it
        /// jumps the animator straight to the lowered position with the platform's slide-left
        /// animations.
        /// </summary>
        public bool GoBack()
        {
            if (position == 0)
            {
                return false;
            }

            position -= 1;
            viewAnimator.InAnimation = global::Android.Views.Animations.AnimationUtils.LoadAnimation(Context, Android.Resource.Animation.SlideInLeft);
            viewAnimator.OutAnimation = global::Android.Views.Animations.AnimationUtils.LoadAnimation(Context, Android.Resource.Animation.SlideOutRight);
            viewAnimator.DisplayedChild = position;

            UpdateStepImage();

            OnStepIndexChanged(position);

            return true;
        }

        private void UpdateStepImage()
        {
            // Example: position 0 gives step one, 1 gives step two, and any other value gives step
            // three.
            var imageResource = position == 0 ? Resource.Drawable.ic_step_one : position == 1 ? Resource.Drawable.ic_step_two : Resource.Drawable.ic_step_three;
            imageViewStep.SetImageDrawable(Activity.GetDrawable(imageResource));
        }

        /// <summary>
        /// The list is flattened to one string by GetErrorDetails and shown through the string
        /// overload.
        /// </summary>
        protected virtual void ShowErrorMessage(IList<string> messages, string title = null, System.Action nav = null)
        {
            ShowErrorMessage(AccountValidationService.GetErrorDetails(messages), title, nav);
        }

        protected virtual void ShowErrorMessage(string message, string title = null, System.Action nav = null)
        {
            if (Context == null)
            {
                return;
            }

            // Falls back to the generic error title only when no title was given.
            title ??= Activity?.GetString(Resource.String.error_title);

            var alert = new AlertDialog.Builder(Context);
            alert?.SetTitle(title)
                ?.SetMessage(message)
                ?.SetPositiveButton(Resource.String.close_error, (EventHandler<DialogClickEventArgs>)((sender, e) => {
                    nav?.Invoke();
                }))
                ?.Create()
                ?.Show();
        }

        public void OnAuthenticationRequired()
        {
            ActivityUtil.RunActionOnUiThread(Activity, () => ShowAuthenticationView());
        }

        #endregion

        /// <summary>
        /// Records which step indices have already been reported to OnStepIndex; it is reset in
        /// OnCreate.
        /// </summary>
        private IDictionary<int, bool> stepScreenViewMap = new Dictionary<int, bool>();

        /// <summary>
        /// Hook for subclasses, called at most once per step index between resets of the map.
        /// </summary>
        protected virtual void OnStepIndex(int index) { }

        /// <summary>
        /// Example: moving 0→1→0→1 calls OnStepIndex for 0 (from OnCreate) and for 1 once; the
        /// return visits find their keys and do nothing.
        /// </summary>
        protected virtual void OnStepIndexChanged(int index)
        {
            if (!stepScreenViewMap.ContainsKey(index))
            {
                OnStepIndex(index);

                stepScreenViewMap.TryAdd(index, true);
            }
        }
    }
}
