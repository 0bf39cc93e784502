/*
 * Lists the options of one PrivacySetting inside a bottom sheet, one row per entry in
 * SettingOptions. Each row shows the option text and a check mark when that option is the user's
 * current value. Tapping a row reports the setting id, the option's value id and both descriptions
 * through IPrivacySettingsViewManager.OnSettingsUpdated, then dismisses the owning
 * BasePrivacySettingsValueFragment. Only one view type and one holder type are used.
 */
using System;
using System.Collections.Generic;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using CyleRa.Mobile.Social.Droid.PrivacySettings.ViewHolders;
using CyleRa.Social.ViewModels.PrivacySettings;
using Cylera.Social.Model;
using _Microsoft.Android.Resource.Designer;

namespace CyleRa.Mobile.Social.Droid.PrivacySettings.Adapters
{
    public class PrivacySettingsValuesAdapter : RecyclerView.Adapter
    {
        IPrivacySettingsViewManager _viewManager;
        public int _userSelectedOption;
        public int _selectedSettingId;
        public BasePrivacySettingsValueFragment _view;
        private PrivacySetting _selectedSetting;
        /// <summary>
        /// Keeps the delegate attached to each holder on its last bind, so a rebind can detach it
        /// before adding the new one.
        /// </summary>
        private readonly Dictionary<PrivacySettingsValueViewHolder, EventHandler> _clickHandlers = new();

        public PrivacySettingsValuesAdapter(
               IPrivacySettingsViewManager viewManager,
               BasePrivacySettingsValueFragment view,
               PrivacySetting selectedSetting)
        {
            _viewManager = viewManager;
            _selectedSetting = selectedSetting;
            _view = view;
        }

        /// <summary>
        /// A null SettingOptions gives zero rows. _selectedSetting itself is dereferenced here, so
        /// it must not be null.
        /// </summary>
        public override int ItemCount =>  _selectedSetting.SettingOptions?.Count ?? 0;
       

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // Holders of any other type are left untouched.
            if (holder is PrivacySettingsValueViewHolder)
            {
                var viewholder = holder as PrivacySettingsValueViewHolder;
                var setting = this._selectedSetting.SettingOptions[position];
                viewholder.ValueName.Text = setting.DataValue;

                // Each bind replaces the row's earlier click handler, so a recycled row reports only
                // the option it is bound to now.
                EventHandler handler = delegate {
                    // The option is read at tap time through the captured position.
                    var optionSelected = this._selectedSetting.SettingOptions[position];

                    // Sends the parent setting's id and description together with the chosen
                    // option's value id and text.
                    this._viewManager.OnSettingsUpdated(
                        _selectedSetting.SettingId,
                        optionSelected.SettingDataValueId,
                        _selectedSetting.Description,
                        optionSelected.DataValue);

                    // Closes the sheet right after reporting, so one tap both picks an option and
                    // closes the sheet.
                    this._view.Dismiss();
                 };
                if (_clickHandlers.TryGetValue(viewholder, out var previousHandler))
                {
                    viewholder.ActionView.Click -= previousHandler;
                }
                _clickHandlers[viewholder] = handler;
                viewholder.ActionView.Click += handler;

                // For example, with UserSelectedValue 2, only the row whose SettingDataValueId is
                // 2 shows the check. The Gone branch clears any check left on a recycled row.
                if (_selectedSetting.SettingOptions[position].SettingDataValueId == _selectedSetting.UserSelectedValue)
                {
                    viewholder.CheckImage.Visibility = ViewStates.Visible;
                }
                else
                {
                    viewholder.CheckImage.Visibility = ViewStates.Gone;
                }
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(viewType, parent, false);
            PrivacySettingsValueViewHolder privacySettingsValueViewHolder = new (itemView);

            // Both branches return the same holder.
            if (viewType == Resource.Layout.layout_privacy_settings_value_description)
            {
                return privacySettingsValueViewHolder;
            }
            else
            {
                return privacySettingsValueViewHolder;
            }
        }

        public override int GetItemViewType(int position)
        {
            // Every row uses the same layout, so the adapter has a single view type.
            return Resource.Layout.layout_privacy_settings_value_description;
        }
    }
}
