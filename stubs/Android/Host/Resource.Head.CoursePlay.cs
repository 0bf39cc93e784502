// Stands in for the build-generated _Microsoft.Android.Resource.Designer.Resource: the ids of the app
// head's course-play setup screens (CyleRa.Compete.Droid/Resources, Screens/CoursePlay), in that area's ranges.
namespace _Microsoft.Android.Resource.Designer
{
    public partial class Resource
    {
        public partial class Id
        {
            /// <summary>
            /// These numbers are fixed here, while in a real build aapt2 assigns each resource id,
            /// so the values can differ from build to build; code should rely on the constant names
            /// only.
            /// </summary>
            public const int play_busy = 0x7f08d000;
            public const int play_resume = 0x7f08d001;
            public const int play_setup_round = 0x7f08d002;
            public const int play_setup_competition = 0x7f08d003;
            public const int play_course_select = 0x7f08d004;
            public const int play_wager = 0x7f08d005;
            public const int play_search_text = 0x7f08d006;
            public const int play_search_heading = 0x7f08d007;
            public const int play_search_results = 0x7f08d008;
            public const int play_course_row = 0x7f08d009;
            public const int play_search_empty = 0x7f08d00a;
            public const int play_setup_course = 0x7f08d00b;
            public const int play_setup_holes = 0x7f08d00c;
            public const int play_setup_starting_hole = 0x7f08d00d;
            public const int play_setup_tees = 0x7f08d00e;
            public const int play_setup_handicap = 0x7f08d00f;
            public const int play_setup_looking_for = 0x7f08d010;
            public const int play_setup_picker = 0x7f08d011;
            public const int play_setup_pick = 0x7f08d012;
            public const int play_setup_games = 0x7f08d013;
            public const int play_setup_start = 0x7f08d014;
            public const int play_list_header = 0x7f08d015;
            public const int play_games_list = 0x7f08d016;
            public const int play_game_row = 0x7f08d017;
            public const int play_games_selected = 0x7f08d018;
            public const int play_games_primary = 0x7f08d019;
            public const int play_games_secondary = 0x7f08d01a;
            public const int play_detail_name = 0x7f08d01b;
            public const int play_detail_description = 0x7f08d01c;
            public const int play_detail_details = 0x7f08d01d;
            public const int play_detail_variants = 0x7f08d01e;
            public const int play_detail_variant = 0x7f08d01f;
            public const int play_detail_add = 0x7f08d020;
            public const int play_wager_amount = 0x7f08d021;
            public const int play_wager_total = 0x7f08d022;
            public const int play_challenges_list = 0x7f08d023;
            public const int play_challenge_row = 0x7f08d024;
            public const int play_challenges_selected = 0x7f08d025;
            public const int play_challenges_start = 0x7f08d026;
            public const int play_create_type = 0x7f08d027;
            public const int play_create_game = 0x7f08d028;
            public const int play_create_stages = 0x7f08d029;
            public const int play_create_golfers = 0x7f08d02a;
            public const int play_create_amount = 0x7f08d02b;
            public const int play_create_less = 0x7f08d02c;
            public const int play_create_more = 0x7f08d02d;
            public const int play_create_total = 0x7f08d02e;
            public const int play_create_save = 0x7f08d02f;
            public const int play_create_variant = 0x7f08d030;
        }

        public partial class Layout
        {
            /// <summary>
            /// The layout ids are also fixed here; a real build has aapt2 number them.
            /// </summary>
            public const int screen_feature_play = 0x7f0bd000;
            public const int screen_course_search = 0x7f0bd001;
            public const int screen_round_setup = 0x7f0bd002;
            public const int screen_select_side_games = 0x7f0bd003;
            public const int screen_select_side_game_detail = 0x7f0bd004;
            public const int screen_side_game_detail_challenge = 0x7f0bd005;
            public const int screen_select_challenges = 0x7f0bd006;
            public const int screen_create_side_game_challenge = 0x7f0bd007;
        }

        public partial class String
        {
            /// <summary>
            /// The string ids are fixed here too, and a real app's string ids need not match them.
            /// </summary>
            public const int screen_course_search = 0x7f0fd000;
            public const int screen_select_side_games = 0x7f0fd001;
            public const int screen_select_side_game_detail = 0x7f0fd002;
            public const int screen_side_game_detail_challenge = 0x7f0fd003;
            public const int screen_select_challenges = 0x7f0fd004;
            public const int screen_create_side_game_challenge = 0x7f0fd005;
        }
    }
}
