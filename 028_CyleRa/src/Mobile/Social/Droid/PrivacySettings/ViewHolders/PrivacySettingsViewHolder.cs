/*
 * Two holders for the settings list: one for a setting row (its name, current value and tap
 * target) and one for the privacy-policy row (its description and tap target). Each finds its
 * views once in the constructor from ids in the inflated layout. Both pass Resource.Id.selectable
 * to BaseClickableViewHolder.
 */
using Android.Views;
using Android.Widget;
using CyleRa.Mobile.Social.Droid.SearchFriend;
using _Microsoft.Android.Resource.Designer;

namespace CyleRa.Mobile.Social.Droid.PrivacySettings.ViewHolders
{
    public class PrivacySettingsViewHolder : BaseClickableViewHolder
    {
        public TextView SettingName
        {
            get;
            private set;
        }

        public TextView ValueName
        {
            get;
            private set;
        }

        public View ActionViewSettings
        {
            get;
            private set;
        }

        public PrivacySettingsViewHolder(View itemView) : base(Resource.Id.selectable, itemView)
        {
            this.SettingName = itemView.FindViewById<TextView>(Resource.Id.privacy_settings_description);
            this.ValueName = itemView.FindViewById<TextView>(Resource.Id.privacy_settings_value);
            // PrivacySettingsAdapter attaches the row's click handler to this view.
            this.ActionViewSettings = itemView.FindViewById<View>(Resource.Id.action_view);

        }
    }

    /// <summary>
    /// Holder for the policy row at position 0. PolicyActionView carries the tap handler;
    /// Description is only looked up here.
    /// </summary>
    public class WELTERENPolicyVieHolder : BaseClickableViewHolder
    {
        public TextView Description
        {
            get;
            private set;
        }

        public View PolicyActionView
        {
            get;
            private set;
        }

        public WELTERENPolicyVieHolder(View itemView) : base(Resource.Id.selectable, itemView)
        {
            this.Description = itemView.FindViewById<TextView>(Resource.Id.welteren_privacy_policy_description);
            this.PolicyActionView = itemView.FindViewById<View>(Resource.Id.action_view_welteren_policy);
        }
    }
}
