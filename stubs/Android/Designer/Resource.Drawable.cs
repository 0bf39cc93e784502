// Stands in for the build-generated _Microsoft.Android.Resource.Designer.Resource.Drawable: one drawable resource
// id per name the parts' code or res files use; the stand-in's Resources maps ids back to names.
namespace _Microsoft.Android.Resource.Designer
{
    public partial class Resource
    {
        public partial class Drawable
        {
            public const int ic_back_arrow_white = 0x7f070000;
            public const int ic_close = 0x7f070001;
            public const int ic_close_white_24dp = 0x7f070002;
            public const int ic_friend_add_mark = 0x7f070003;
            public const int ic_friend_check_mark = 0x7f070004;
            public const int ic_friend_group = 0x7f070005;
            public const int ic_gn_search = 0x7f070006;
            public const int ic_invite_accepted = 0x7f070007;
            public const int ic_invite_add = 0x7f070008;
            public const int ic_invite_canceled = 0x7f070009;
            public const int ic_invite_pending = 0x7f07000a;
            public const int ic_keyboard_arrow_right_black_24dp = 0x7f07000b;
            public const int ic_notifications_off = 0x7f07000c;
            public const int ic_search_black_24dp = 0x7f07000d;
            public const int ic_step_one = 0x7f07000e;
            public const int ic_step_three = 0x7f07000f;
            public const int ic_step_two = 0x7f070010;
            public const int play_style_option_normal = 0x7f070011;
            public const int play_style_option_selected = 0x7f070012;
            public const int sh_add_email_edittext_background = 0x7f070013;
            public const int sh_add_email_edittext_background_error = 0x7f070014;
            public const int sh_friend_status_blue_background = 0x7f070015;
            public const int sh_friend_status_green_background = 0x7f070016;
            public const int sh_friend_status_red_background = 0x7f070017;
            public const int sh_primary_button_disable = 0x7f070018;
            public const int sh_primary_button_disable_without_radius = 0x7f070019;
            public const int sh_primary_button_effect = 0x7f07001a;
            public const int sh_primary_button_effect_red = 0x7f07001b;
            public const int sh_primary_button_effect_without_radius = 0x7f07001c;
        }
    }
}
