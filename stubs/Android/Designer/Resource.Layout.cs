// Stands in for the build-generated _Microsoft.Android.Resource.Designer.Resource.Layout: one layout resource
// id per name the parts' code or res files use; the stand-in's Resources maps ids back to names.
namespace _Microsoft.Android.Resource.Designer
{
    public partial class Resource
    {
        public partial class Layout
        {
            public const int fragment_account_creation = 0x7f0b0000;
            public const int fragment_account_edit = 0x7f0b0001;
            public const int fragment_friend_status_include = 0x7f0b0002;
            public const int fragment_friends_list = 0x7f0b0003;
            public const int fragment_html_dialog = 0x7f0b0004;
            public const int fragment_login = 0x7f0b0005;
            public const int fragment_notification_view = 0x7f0b0006;
            public const int fragment_password_recovery = 0x7f0b0007;
            public const int fragment_privacy_settings_view = 0x7f0b0008;
            public const int fragment_profile_edit_view = 0x7f0b0009;
            public const int fragment_profile_screen_view = 0x7f0b000a;
            public const int fragment_search_contacts_view = 0x7f0b000b;
            public const int fragment_search_friend_container_view = 0x7f0b000c;
            public const int fragment_search_gn_friend_view = 0x7f0b000d;
            public const int item_play_style_option = 0x7f0b000e;
            public const int layout_account_edit_spinner = 0x7f0b000f;
            public const int layout_account_edit_spinner_item = 0x7f0b0010;
            public const int layout_blocker_view = 0x7f0b0011;
            public const int layout_friend_add_email_dialog = 0x7f0b0012;
            public const int layout_friend_invite_item = 0x7f0b0013;
            public const int layout_friend_list_item = 0x7f0b0014;
            public const int layout_friend_profile_dialog = 0x7f0b0015;
            public const int layout_friend_status_item = 0x7f0b0016;
            public const int layout_guest_form = 0x7f0b0017;
            public const int layout_handicap_container_view = 0x7f0b0018;
            public const int layout_image_selector_item = 0x7f0b0019;
            public const int layout_notification_error_message = 0x7f0b001a;
            public const int layout_notification_header_item = 0x7f0b001b;
            public const int layout_notification_invite_play_dialog = 0x7f0b001c;
            public const int layout_notification_invite_play_item = 0x7f0b001d;
            public const int layout_notification_no_result = 0x7f0b001e;
            public const int layout_pending_friend_request_item = 0x7f0b001f;
            public const int layout_pending_friend_request_load_more = 0x7f0b0020;
            public const int layout_privacy_settings_main = 0x7f0b0021;
            public const int layout_privacy_settings_privacy_policy = 0x7f0b0022;
            public const int layout_privacy_settings_value_description = 0x7f0b0023;
            public const int layout_privacy_settings_values = 0x7f0b0024;
            public const int layout_profile_customer_editing_view = 0x7f0b0025;
            public const int layout_profile_customer_view = 0x7f0b0026;
            public const int layout_profile_private_view = 0x7f0b0027;
            public const int layout_profile_public_view = 0x7f0b0028;
            public const int layout_profile_section_header_view = 0x7f0b0029;
            public const int layout_profile_social_editing_view = 0x7f0b002a;
            public const int layout_profile_social_view = 0x7f0b002b;
            public const int layout_search_gn_invite = 0x7f0b002c;
            public const int layout_search_gn_load_more = 0x7f0b002d;
            public const int layout_search_gn_profile_summary = 0x7f0b002e;
            public const int layout_search_gn_suggested_friends_panel = 0x7f0b002f;
            public const int layout_spinner_dropdown = 0x7f0b0030;
            public const int layout_spinner_item = 0x7f0b0031;
            public const int layout_spinner_item_contry_state_dropdown = 0x7f0b0032;
            public const int layout_spinner_item_contry_state_white = 0x7f0b0033;
            public const int layout_usga_handicap_view = 0x7f0b0034;
        }
    }
}
