/*
 * Fills a RecyclerView with a privacy-policy row at adapter position 0, followed by one row per
 * PrivacySetting. GetItemViewType returns a layout resource id as the view type.
 * OnCreateViewHolder inflates that layout and wraps it in the matching holder. OnBindViewHolder
 * fills the row and attaches click handlers that call back into the shared
 * IPrivacySettingsViewManager. A policy tap goes to OnPrivacyPolicyTapped, and a setting tap goes
 * to OnSettingRowSelected with that row's setting.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using CyleRa.Social.ViewModels.PrivacySettings;
using Cylera.Social.Model;
using CyleRa.Mobile.Social.Droid.PrivacySettings.ViewHolders;
using _Microsoft.Android.Resource.Designer;


namespace CyleRa.Mobile.Social.Droid.PrivacySettings.Adapters
{
    public class PrivacySettingsAdapter: RecyclerView.Adapter
    {
        protected IList<PrivacySetting> _settingsList;
        protected IPrivacySettingsViewManager _viewManager;
        /// <summary>
        /// Maps each bound setting holder to the delegate attached on its last bind, so the next
        /// bind can detach it. Each delegate closes over one list index, so a recycled holder would
        /// otherwise report its old row as well as its new one.
        /// </summary>
        private readonly Dictionary<RecyclerView.ViewHolder, System.EventHandler> _settingClickHandlers = new Dictionary<RecyclerView.ViewHolder, System.EventHandler>();
        public PrivacySettingsAdapter(IList<PrivacySetting> settingsList, IPrivacySettingsViewManager viewManager) 
        {
            _settingsList = settingsList;
            _viewManager = viewManager;
        }

        /// <summary>
        /// With a null list this gives 1, so only the policy row is shown; with three settings it
        /// gives 4.
        /// </summary>
        public override int ItemCount => (_settingsList?.Count ?? 0) + 1; //Adding 1 for individual welteren policy

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (position == 0)
            {
                var policyVieHolder = holder as WELTERENPolicyVieHolder;
                // Removed before it is added, so a recycled holder keeps only one handler.
                policyVieHolder.PolicyActionView.Click -= OnPolicyClick;
                policyVieHolder.PolicyActionView.Click += OnPolicyClick;
            
            }else
            {
                // Shifts past the policy row: adapter position 1 becomes list index 0, and
                // position 3 becomes index 2. The click delegate below captures this shifted
                // value.
                position -= 1;
                var viewholder = holder as PrivacySettingsViewHolder;
                var setting = _settingsList[position];

                viewholder.SettingName.Text = setting.Description;

                // Takes the first option whose SettingDataValueId equals the setting's
                // UserSelectedValue; when none matches, ValueName is not written on this bind.
                var currentValue = _settingsList[position].SettingOptions.Where(x => x.SettingDataValueId == _settingsList[position].UserSelectedValue).FirstOrDefault();
                if (currentValue != null)
                {
                    viewholder.ValueName.Text = currentValue.DataValue;
                }

                // Detaches the delegate from this holder's previous bind before attaching the new
                // one.
                if (_settingClickHandlers.TryGetValue(viewholder, out var previousHandler))
                {
                    viewholder.ActionViewSettings.Click -= previousHandler;
                }
                // The list is read again when the tap happens, so the delegate reports whatever
                // setting sits at the captured index in _settingsList at that moment.
                System.EventHandler settingClickHandler = delegate {
                    var setting = this._settingsList[position];
                    this._viewManager.OnSettingRowSelected(setting);

                };
                _settingClickHandlers[viewholder] = settingClickHandler;
                viewholder.ActionViewSettings.Click += settingClickHandler;
            }

        }

        private void OnPolicyClick(object sender, System.EventArgs e)
        {
            _viewManager.OnPrivacyPolicyTapped();
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // viewType is the layout id that GetItemViewType returned, so it can be inflated
            // directly.
            View itemView = LayoutInflater.From(parent.Context).Inflate(viewType, parent, false);

            PrivacySettingsViewHolder privacySettingsViewHolder = new PrivacySettingsViewHolder(itemView);
            WELTERENPolicyVieHolder welterenPolicyVieHolder = new WELTERENPolicyVieHolder(itemView);

            // Both holders are built over the same inflated view and only one is returned. Any
            // view type other than the settings layout, which here means the policy layout, gets
            // the policy holder.
            if (viewType == Resource.Layout.layout_privacy_settings_main)
            {
                return privacySettingsViewHolder;
            }
            else
            {
                return welterenPolicyVieHolder;
            }

        }

        /// <summary>
        /// Position 0 is the only policy row; every later position uses the settings row layout.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            if (position == 0)
            {
                return Resource.Layout.layout_privacy_settings_privacy_policy;
            }
            else
            {
                return Resource.Layout.layout_privacy_settings_main;
            }
        }
    }
}
