/*
 * Holds the views of one option row: its text, its check image and the view that receives taps.
 * All three are looked up once in the constructor, so binds don't search the layout again.
 */
using Android.Views;
using Android.Widget;
using CyleRa.Mobile.Social.Droid.SearchFriend;
using _Microsoft.Android.Resource.Designer;


namespace CyleRa.Mobile.Social.Droid.PrivacySettings.ViewHolders
{
    public class PrivacySettingsValueViewHolder : BaseClickableViewHolder
    {
        public TextView ValueName
        {
          get;
          private set;
        }

        public ImageView CheckImage
        {
            get;
            private set;
        }
        public View ActionView
        {
            get;
            private set;
        }

        public PrivacySettingsValueViewHolder(View itemView) : base(Resource.Id.selectable, itemView)
        {
            this.ValueName = itemView.FindViewById<TextView>(Resource.Id.privacy_settings_value_description); 
            this.CheckImage = itemView.FindViewById<ImageView>(Resource.Id.privacy_green_check);
            // The adapter attaches its click handler to this view, not to the whole row.
            this.ActionView = itemView.FindViewById<View>(Resource.Id.action_view_values);

        }
    }
}
