// Stands in for the build-generated _Microsoft.Android.Resource.Designer.Resource: the ids of the head's results,
// sharing and stats screens (CyleRa.Compete.Droid/Resources, prefix res_), in the ranges of their own.
namespace _Microsoft.Android.Resource.Designer
{
    public partial class Resource
    {
        public partial class Id
        {
            /// <summary>
            /// Each id here is a fixed number, whereas a real build has aapt2 assign resource ids,
            /// which can change between builds; refer to these ids only through their constant
            /// names.
            /// </summary>
            public const int res_stats_busy = 0x7f08b000;
            public const int res_stats_signin = 0x7f08b001;
            public const int res_stats_signin_title = 0x7f08b002;
            public const int res_stats_signin_message = 0x7f08b003;
            public const int res_stats_signin_action = 0x7f08b004;
            public const int res_stats_list = 0x7f08b005;
            public const int res_gl_busy = 0x7f08b006;
            public const int res_gl_list = 0x7f08b007;
            public const int res_post_busy = 0x7f08b008;
            public const int res_post_name = 0x7f08b009;
            public const int res_post_course = 0x7f08b00a;
            public const int res_post_tee = 0x7f08b00b;
            public const int res_post_scores = 0x7f08b00c;
            public const int res_post_submit = 0x7f08b00d;
            public const int res_sg_title = 0x7f08b00e;
            public const int res_sg_busy = 0x7f08b00f;
            public const int res_sg_tab_scorecard = 0x7f08b010;
            public const int res_sg_tab_games = 0x7f08b011;
            public const int res_sg_scorecard = 0x7f08b012;
            public const int res_sg_games = 0x7f08b013;
            public const int res_sg_results = 0x7f08b014;
            public const int res_sg_payouts = 0x7f08b015;
            public const int res_sg_confirm = 0x7f08b016;
            public const int res_sg_post = 0x7f08b017;
            public const int res_sg_keep = 0x7f08b018;
            public const int res_sg_delete = 0x7f08b019;
            public const int res_po_list = 0x7f08b01a;
            public const int res_pr_notice = 0x7f08b01b;
            public const int res_pr_list = 0x7f08b01c;
            public const int res_hist_busy = 0x7f08b01d;
            public const int res_hist_signin = 0x7f08b01e;
            public const int res_hist_empty = 0x7f08b01f;
            public const int res_hist_list = 0x7f08b020;
            public const int res_confirm_course = 0x7f08b021;
            public const int res_confirm_players = 0x7f08b022;
            public const int res_confirm_posted = 0x7f08b023;
            public const int res_confirm_scorecard = 0x7f08b024;
            public const int res_confirm_post = 0x7f08b025;
            public const int res_summary_players = 0x7f08b026;
            public const int res_summary_no_games = 0x7f08b027;
            public const int res_summary_games = 0x7f08b028;
            public const int res_share_busy = 0x7f08b029;
            public const int res_share_description = 0x7f08b02a;
            public const int res_share_link_text = 0x7f08b02b;
            public const int res_share_qr = 0x7f08b02c;
            public const int res_share_private_header = 0x7f08b02d;
            public const int res_share_private_description = 0x7f08b02e;
            public const int res_share_privacy = 0x7f08b02f;
            public const int res_share_send = 0x7f08b030;
            public const int res_stats_header = 0x7f08b031;
            public const int res_stats_history = 0x7f08b032;
            public const int res_stats_chart = 0x7f08b033;
            public const int res_stats_value = 0x7f08b034;
            public const int res_gl_stage = 0x7f08b035;
            public const int res_gl_header = 0x7f08b036;
            public const int res_gl_golfer = 0x7f08b037;
            public const int res_po_header = 0x7f08b038;
            public const int res_po_row = 0x7f08b039;
            public const int res_pr_player = 0x7f08b03a;
            public const int res_pr_stage = 0x7f08b03b;
            public const int res_hist_row = 0x7f08b03c;
            public const int res_confirm_player = 0x7f08b03d;
            public const int res_summary_game = 0x7f08b03e;
            public const int res_sg_player = 0x7f08b03f;
        }

        public partial class Layout
        {
            /// <summary>
            /// The layout ids are fixed here as well; in a real build aapt2 numbers them, so the
            /// values need not match.
            /// </summary>
            public const int screen_feature_stats = 0x7f0bb000;
            public const int screen_games_leaderboard = 0x7f0bb001;
            public const int screen_link_handicap_post_score = 0x7f0bb002;
            public const int screen_past_scores_games = 0x7f0bb003;
            public const int screen_payouts = 0x7f0bb004;
            public const int screen_pending_results = 0x7f0bb005;
            public const int screen_round_history = 0x7f0bb006;
            public const int screen_round_scorecard_confirmation = 0x7f0bb007;
            public const int screen_round_summary_setup = 0x7f0bb008;
            public const int screen_scores_games = 0x7f0bb009;
            public const int screen_share_round = 0x7f0bb00a;
        }

        public partial class String
        {
            /// <summary>
            /// The string ids are fixed here too; a real build's string ids come from aapt2 and
            /// need not equal these.
            /// </summary>
            public const int screen_round_scorecard_confirmation = 0x7f0fb000;
            public const int screen_link_handicap_post_score = 0x7f0fb001;
            public const int screen_share_round = 0x7f0fb002;
            public const int screen_scores_games = 0x7f0fb003;
            public const int screen_past_scores_games = 0x7f0fb004;
            public const int screen_games_leaderboard = 0x7f0fb005;
            public const int screen_pending_results = 0x7f0fb006;
            public const int screen_payouts = 0x7f0fb007;
            public const int screen_feature_stats = 0x7f0fb008;
            public const int screen_round_history = 0x7f0fb009;
            public const int screen_round_summary_setup = 0x7f0fb00a;
            public const int res_view_scorecard = 0x7f0fb00b;
            public const int res_post_score = 0x7f0fb00c;
            public const int res_share_link = 0x7f0fb00d;
            public const int res_tab_scorecard = 0x7f0fb00e;
            public const int res_tab_games = 0x7f0fb00f;
            public const int res_confirm_scorecard = 0x7f0fb010;
            public const int res_keep_scorecard = 0x7f0fb011;
            public const int res_delete_scorecard = 0x7f0fb012;
            public const int res_sign_in = 0x7f0fb013;
            public const int res_hist_empty = 0x7f0fb014;
            public const int res_hist_posted = 0x7f0fb015;
            public const int res_summary_players = 0x7f0fb016;
            public const int res_summary_no_games = 0x7f0fb017;
            public const int res_summary_player = 0x7f0fb018;
        }
    }
}
