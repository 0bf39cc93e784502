// Stands in for the build-generated _Microsoft.Android.Resource.Designer.Resource: the ids of the watch
// head's resources (CyleRa.Compete.Watch/Resources), in the watch's ranges.
namespace _Microsoft.Android.Resource.Designer
{
    public partial class Resource
    {
        public partial class Id
        {
            /// <summary>
            /// This stub gives every id a fixed number. In the real generated class, the resource
            /// compiler assigns the numbers when it builds the watch head, so no code should depend
            /// on these values or on their order.
            /// </summary>
            public const int watch_screen_title = 0x7f088000;
            public const int watch_busy = 0x7f088001;
            public const int watch_content = 0x7f088002;
            public const int watch_home_message = 0x7f088003;
            public const int watch_quick_initials = 0x7f088004;
            public const int watch_quick_handicap = 0x7f088005;
            public const int watch_quick_course = 0x7f088006;
            public const int watch_quick_primary = 0x7f088007;
            public const int watch_quick_secondary = 0x7f088008;
            public const int watch_course_rows = 0x7f088009;
            public const int watch_course_row = 0x7f08800a;
            public const int watch_course_empty = 0x7f08800b;
            public const int watch_tee_rows = 0x7f08800c;
            public const int watch_tee_row = 0x7f08800d;
            public const int watch_hole_1 = 0x7f08800e;
            public const int watch_hole_10 = 0x7f08800f;
            public const int watch_round_course = 0x7f088010;
            public const int watch_round_hole = 0x7f088011;
            public const int watch_round_scorecard = 0x7f088012;
            public const int watch_round_leaderboard = 0x7f088013;
            public const int watch_card_rows = 0x7f088014;
            public const int watch_card_totals = 0x7f088015;
            public const int watch_card_hole = 0x7f088016;
            public const int watch_card_end = 0x7f088017;
            public const int watch_input_hole = 0x7f088018;
            public const int watch_input_strokes = 0x7f088019;
            public const int watch_input_putts = 0x7f08801a;
            public const int watch_input_save = 0x7f08801b;
            public const int watch_board_rows = 0x7f08801c;
            public const int watch_board_row = 0x7f08801d;
        }

        public partial class Layout
        {
            /// <summary>
            /// As with the ids above, these layout numbers are set by hand here, not produced by a
            /// build.
            /// </summary>
            public const int activity_watch = 0x7f0b8000;
            public const int screen_watch_home = 0x7f0b8001;
            public const int screen_watch_quick_play = 0x7f0b8002;
            public const int screen_watch_select_course = 0x7f0b8003;
            public const int screen_watch_select_tees = 0x7f0b8004;
            public const int screen_watch_select_hole = 0x7f0b8005;
            public const int screen_watch_round = 0x7f0b8006;
            public const int screen_watch_round_scorecard = 0x7f0b8007;
            public const int screen_watch_round_scoring_input = 0x7f0b8008;
            public const int screen_watch_round_leaderboard = 0x7f0b8009;
        }

        public partial class String
        {
            /// <summary>
            /// The string ids are fixed numbers here too. Compare them only by name.
            /// </summary>
            public const int watch_app_name = 0x7f0f8000;
            public const int screen_watch_home = 0x7f0f8001;
            public const int screen_watch_quick_play = 0x7f0f8002;
            public const int screen_watch_select_course = 0x7f0f8003;
            public const int screen_watch_select_tees = 0x7f0f8004;
            public const int screen_watch_select_hole = 0x7f0f8005;
            public const int screen_watch_round = 0x7f0f8006;
            public const int screen_watch_round_scorecard = 0x7f0f8007;
            public const int screen_watch_round_scoring_input = 0x7f0f8008;
            public const int screen_watch_round_leaderboard = 0x7f0f8009;
            public const int watch_sign_in_on_phone = 0x7f0f800a;
            public const int watch_no_courses = 0x7f0f800b;
            public const int watch_start_hole_1 = 0x7f0f800c;
            public const int watch_start_hole_10 = 0x7f0f800d;
            public const int watch_scorecard = 0x7f0f800e;
            public const int watch_leaderboard = 0x7f0f800f;
            public const int watch_save = 0x7f0f8010;
            public const int watch_hole = 0x7f0f8011;
        }
    }
}
