/*
 * Shows the options of one privacy setting as a bottom-sheet dialog. The constructor stores the
 * view manager and the setting, and reads the setting's id, so the setting must not be null.
 * OnCreateView inflates the sheet layout and attaches a vertical list backed by
 * PrivacySettingsValuesAdapter. The fragment passes itself to that adapter so a tap on an option
 * can dismiss the sheet.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Google.Android.Material.BottomSheet;
using CyleRa.Mobile.Social.Droid.PrivacySettings.Adapters;
using CyleRa.Social.Droid;
using CyleRa.Social.ViewModels.PrivacySettings;
using _Microsoft.Android.Resource.Designer;
using Cylera.Social.Model;

namespace CyleRa.Mobile.Social.Droid.PrivacySettings
{
    public class BasePrivacySettingsValueFragment : BottomSheetDialogFragment
    {
        protected readonly IPrivacySettingsViewManager _viewManager;
        protected readonly PrivacySetting _selectedSetting;
        public int _selectedSettingId;
        public int _userSelectedOption;

        /// <summary>
        /// The tag under which ShowMultipleRateItem adds this sheet to the fragment manager.
        /// </summary>
        public static string TagName => "TAG_BasePrivacySettingsValueFragment";

        public BasePrivacySettingsValueFragment(
            IPrivacySettingsViewManager viewManager,
            PrivacySetting selectedSetting)
        {
            _viewManager = viewManager;
            this._selectedSettingId = selectedSetting.SettingId;
            _selectedSetting = selectedSetting;
        }

        public override View? OnCreateView(
            LayoutInflater inflater,
            ViewGroup container,
            Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.layout_privacy_settings_values, container, false);

            // When the view or the list cannot be found, the inflated view is returned without an
            // adapter.
            if (view?.FindViewById<RecyclerView>(Resource.Id.privacy_settings_values_recycler_view) is RecyclerView recyclerView)
            {
                var layoutManager = new LinearLayoutManager(Activity);

                recyclerView.SetLayoutManager(layoutManager);
                recyclerView.SetAdapter(new PrivacySettingsValuesAdapter(_viewManager, this, _selectedSetting));
            }

            return view;
        }
    }
}
