// Stands in for the build-generated _Microsoft.Android.Resource.Designer.Resource: the ids of the app
// head's own resources (CyleRa.Compete.Droid/Resources), kept in ranges of their own.
namespace _Microsoft.Android.Resource.Designer
{
    public partial class Resource
    {
        public partial class Id
        {
            /// <summary>
            /// This stub sets the values by hand. A real build assigns them from the head's
            /// resource files, so callers may rely only on the names, never on the numbers or their
            /// ranges.
            /// </summary>
            public const int main_root = 0x7f08f000;
            public const int main_screen_title = 0x7f08f001;
            public const int main_content = 0x7f08f002;
            public const int main_invites_badge = 0x7f08f003;
            public const int main_tabs = 0x7f08f004;
            public const int tab_competitions = 0x7f08f005;
            public const int tab_invites = 0x7f08f006;
            public const int tab_play = 0x7f08f007;
            public const int tab_stats = 0x7f08f008;
            public const int tab_account = 0x7f08f009;
            public const int screen_content = 0x7f08f00a;
            public const int more_title = 0x7f08f00b;
            public const int more_account = 0x7f08f00c;
            public const int more_create_account = 0x7f08f00d;
            public const int more_items = 0x7f08f00e;
            public const int more_log_in_out = 0x7f08f00f;
            public const int more_findfriends = 0x7f08f010;
            public const int more_privacy = 0x7f08f011;
            public const int more_about = 0x7f08f012;
        }

        public partial class Layout
        {
            public const int activity_main = 0x7f0bf000;
            public const int activity_screen = 0x7f0bf001;
            public const int screen_more_menu = 0x7f0bf002;
        }

        public partial class String
        {
            public const int app_name = 0x7f0ff000;
            public const int feature_competitions = 0x7f0ff001;
            public const int feature_invites = 0x7f0ff002;
            public const int feature_play = 0x7f0ff003;
            public const int feature_stats = 0x7f0ff004;
            public const int feature_account = 0x7f0ff005;
            public const int screen_login = 0x7f0ff006;
            public const int screen_round_setup = 0x7f0ff007;
            public const int screen_round_scoring = 0x7f0ff008;
        }
    }
}
