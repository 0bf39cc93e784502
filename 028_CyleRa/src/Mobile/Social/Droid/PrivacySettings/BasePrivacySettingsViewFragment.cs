/*
 * A privacy settings screen that also serves as the IPrivacySettingsViewManager its view model and
 * adapters call back into. OnCreateView finds the progress bar, sets up the toolbar, creates the
 * view model and calls LoadView. The view model then answers through IsBusy, OnSettingsFetched or
 * OnSettingsFailed. A setting row tap opens a BasePrivacySettingsValueFragment sheet, and a choice
 * in that sheet comes back through OnSettingsUpdated to the view model. Subclasses supply
 * ServiceProvider, which the default view model is built with.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using CyleRa.Mobile.Social.Droid.PrivacySettings.Adapters;
using CyleRa.Social.Droid;
using CyleRa.Social.ViewModels.PrivacySettings;
using CyleRa.Social.ViewModels.Utils;
using Cylera.Social.Model;
using _Microsoft.Android.Resource.Designer;

namespace CyleRa.Mobile.Social.Droid.PrivacySettings
{
    public abstract class BasePrivacySettingsViewFragment : BaseSocialModuleFragment, IPrivacySettingsViewManager
    {
        protected  RecyclerView recyclerView;
        protected PrivacySettingsAdapter privacySettingsAdapter;
        protected LinearLayoutManager layoutManager;
        protected PrivacySettingsViewModel viewModel;
        protected ProgressBar privacyLoading;

        public abstract BasePrivacySettingsViewFragment PrivacySettingsFragmentView { get; }

        public abstract IPrivacySettingServiceProvider ServiceProvider { get; }

        public override View? OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(_Microsoft.Android.Resource.Designer.Resource.Layout.fragment_privacy_settings_view, container, false);

            // Assigned before SetupRecyclerview, so IsBusy has the progress bar by the time
            // LoadView is called.
            privacyLoading = view?.FindViewById<ProgressBar>(Resource.Id.privacy_loading);

            this.SetupToolbar(view);
            this.SetupRecyclerview(view);
            return view;
        }

        protected virtual void SetupToolbar(View view)
        {
            var toolbar = view.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.privacy_toolbar);
            // Title, close icon and up navigation are only set when the host is an
            // AppCompatActivity.
            if (this.Activity is AndroidX.AppCompat.App.AppCompatActivity context)
            {
                context.SetSupportActionBar(toolbar);

                context.SupportActionBar.Title = CommonText.PrivacySettingsTitle;

            
                context.SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.ic_close_white_24dp);
                context.SupportActionBar.SetDisplayHomeAsUpEnabled(true);
                context.SupportActionBar.SetHomeButtonEnabled(true);


                // The close icon goes through the back-press dispatcher, so it behaves like the
                // system back action.
                toolbar.NavigationClick += (sender, e) =>
                {
                    context.OnBackPressedDispatcher.OnBackPressed();
                    
                };
            }
        }


        public void ShowMultipleRateItem( PrivacySetting selectedSetting)
        {
            // A new sheet is built for each tap and given this fragment as its view manager, so
            // the chosen option comes back here.
            var fragment = new BasePrivacySettingsValueFragment(this, selectedSetting);
            fragment.Show(Activity?.SupportFragmentManager, BasePrivacySettingsValueFragment.TagName);
        }

        /// <summary>
        /// Subclasses can override this to supply a different view model; the default one gets this
        /// fragment and ServiceProvider.
        /// </summary>
        protected virtual PrivacySettingsViewModel CreateViewModel()
        {
            return new PrivacySettingsViewModel(this, ServiceProvider);
        }
        protected virtual void SetupRecyclerview(View view)
        {
            // The view model is kept across a repeated OnCreateView on the same instance, but
            // LoadView is called again each time.
            if (viewModel == null)
                viewModel = CreateViewModel();
            viewModel.LoadView();
            this.layoutManager = new LinearLayoutManager(Activity.ApplicationContext);
            this.recyclerView = view.FindViewById<RecyclerView>(_Microsoft.Android.Resource.Designer.Resource.Id.privacy_settings_recyclerView);
            this.recyclerView.SetLayoutManager(layoutManager);
        }
        public virtual void OnSettingsFetched(IList<PrivacySetting> settingsList)
        {
            // The adapter is built on the calling thread; only attaching it to the list is posted
            // to the UI thread, where view changes have to happen.
            privacySettingsAdapter = new PrivacySettingsAdapter(settingsList, this);
            // Activity is null-checked here, as in OnSettingsFailed.
            this.Activity?.RunOnUiThread(() =>
            {
                this.recyclerView.SetAdapter(privacySettingsAdapter);
                this.privacySettingsAdapter.NotifyDataSetChanged();
            });

        }
        public virtual void OnError(Exception ex)
        {

        }
        public virtual void OnSettingsFailed()
        {
            this.Activity?.RunOnUiThread(() =>
            {
                // The posted action can run after the fragment has lost its context; in that case
                // no dialog is shown.
                if (Context == null)
                    return;

                var alert = new AndroidX.AppCompat.App.AlertDialog.Builder(Context);
                alert.SetTitle("Something went wrong");
                alert.SetMessage("There was an error getting the information.Please make sure your credentails are correct and try again");
                // The acknowledge button, which navigates back, is only added when the host is an
                // AppCompatActivity.
                if (Activity is AndroidX.AppCompat.App.AppCompatActivity context)
                {
                    
                    alert.SetPositiveButton(CommonText.AcknowledgeDialogAction, delegate (object sender, Android.Content.DialogClickEventArgs e)
                    {
                        context.OnBackPressedDispatcher.OnBackPressed();
                    });
                }
                alert.Show();
            });
        }

        public virtual void OnSettingsUpdated(int settingId, int dataValue, string settingString, string valueDescription)
        {
            // Only the setting id and the value id are passed on; the two description strings are
            // not used here.
            viewModel.UpdatePrivacySettingsTest(settingId, dataValue);
        }
        public virtual void OnSettingRowSelected(PrivacySetting settingSelected)
        {
            this.ShowMultipleRateItem(settingSelected);
        }

        public virtual void OnPrivacyPolicyTapped()
        {
            // Opens the policy address with an ACTION_VIEW intent, so the system chooses which app
            // shows it.
            var uri = Android.Net.Uri.Parse(CommonText.PrivacyPolicyDestinationUrl);
            var intent = new Intent(Intent.ActionView, uri);
            StartActivity(intent);
        }

        /// <summary>
        /// Shows the progress bar while busy and removes it from layout otherwise.
        /// </summary>
        public virtual void IsBusy(Object sender, bool isBusy)
        {
            if (isBusy)
            {
                privacyLoading.Visibility = ViewStates.Visible;
            }
            else
            {
                privacyLoading.Visibility = ViewStates.Gone;
            }
        }
    }
}
