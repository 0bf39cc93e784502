// The account, social, handicap, pools and settings screens' resource ids (issue 22's range), beside
// the head's own (Resource.Head.cs): the build-generated designer's ids for CyleRa.Compete.Droid/Resources.
namespace _Microsoft.Android.Resource.Designer
{
    public partial class Resource
    {
        public partial class Id
        {
            public const int acct_my_busy = 0x7f08a001;
            public const int acct_my_name = 0x7f08a002;
            public const int acct_my_handicap = 0x7f08a003;
            public const int acct_my_stats = 0x7f08a004;
            public const int acct_my_rounds = 0x7f08a005;
            public const int acct_card_busy = 0x7f08a007;
            public const int acct_card_name = 0x7f08a008;
            public const int acct_card_place = 0x7f08a009;
            public const int acct_card_request = 0x7f08a00a;
            public const int acct_card_cancel = 0x7f08a00b;
            public const int acct_card_tab = 0x7f08a00c;
            public const int acct_account_title = 0x7f08a00d;
            public const int acct_account_detail = 0x7f08a00e;
            public const int acct_account_switch = 0x7f08a00f;
            public const int acct_account_home = 0x7f08a010;
            public const int acct_feed_title = 0x7f08a011;
            public const int acct_feed_body = 0x7f08a012;
            public const int acct_feed_date = 0x7f08a013;
            public const int acct_feed_delete = 0x7f08a014;
            public const int acct_notice_text = 0x7f08a015;
            public const int acct_notice_delete = 0x7f08a016;
            public const int acct_suggest_name = 0x7f08a017;
            public const int acct_suggest_address = 0x7f08a018;
            public const int acct_suggest_add = 0x7f08a019;
            public const int acct_suggest_dismiss = 0x7f08a01a;
            public const int acct_feed_busy = 0x7f08a01b;
            public const int acct_feed_empty = 0x7f08a01c;
            public const int acct_feed_error = 0x7f08a01d;
            public const int acct_feed_list = 0x7f08a01e;
            public const int acct_feed_more = 0x7f08a01f;
            public const int acct_intro_title = 0x7f08a020;
            public const int acct_intro_body = 0x7f08a021;
            public const int acct_intro_allow = 0x7f08a022;
            public const int acct_intro_busy = 0x7f08a023;
            public const int acct_accounts_busy = 0x7f08a024;
            public const int acct_accounts_list = 0x7f08a025;
            public const int acct_settings_list = 0x7f08a026;
            public const int acct_auth_header = 0x7f08a027;
            public const int acct_auth_subheader = 0x7f08a028;
            public const int acct_auth_email = 0x7f08a029;
            public const int acct_auth_first_name = 0x7f08a02a;
            public const int acct_auth_last_name = 0x7f08a02b;
            public const int acct_auth_password = 0x7f08a02c;
            public const int acct_auth_strength = 0x7f08a02d;
            public const int acct_auth_checklist = 0x7f08a02e;
            public const int acct_auth_error = 0x7f08a02f;
            public const int acct_auth_opt_in = 0x7f08a030;
            public const int acct_auth_terms = 0x7f08a031;
            public const int acct_auth_forgot = 0x7f08a032;
            public const int acct_auth_login_prompt = 0x7f08a033;
            public const int acct_auth_continue = 0x7f08a034;
            public const int acct_auth_back = 0x7f08a035;
            public const int acct_auth_busy = 0x7f08a036;
            public const int acct_link_title = 0x7f08a037;
            public const int acct_link_subtitle = 0x7f08a038;
            public const int acct_link_id = 0x7f08a039;
            public const int acct_link_email = 0x7f08a03a;
            public const int acct_link_email_help = 0x7f08a03b;
            public const int acct_link_error = 0x7f08a03c;
            public const int acct_link_submit = 0x7f08a03d;
            public const int acct_link_purchase = 0x7f08a03e;
            public const int acct_link_confirmation = 0x7f08a03f;
            public const int acct_link_busy = 0x7f08a040;
            public const int acct_home_busy = 0x7f08a041;
            public const int acct_home_golfer = 0x7f08a042;
            public const int acct_home_id = 0x7f08a043;
            public const int acct_home_index = 0x7f08a044;
            public const int acct_home_history = 0x7f08a045;
            public const int acct_home_items = 0x7f08a046;
            public const int acct_home_start = 0x7f08a047;
            public const int acct_more_suggested_friends = 0x7f08a048;
            public const int acct_more_activity = 0x7f08a049;
            public const int acct_more_notifications = 0x7f08a04a;
            public const int acct_more_review = 0x7f08a04b;
            public const int acct_notice_busy = 0x7f08a04c;
            public const int acct_notice_empty = 0x7f08a04d;
            public const int acct_notice_recent_title = 0x7f08a04e;
            public const int acct_notice_recent = 0x7f08a04f;
            public const int acct_notice_earlier_title = 0x7f08a050;
            public const int acct_notice_earlier = 0x7f08a051;
            public const int acct_notice_more = 0x7f08a052;
            public const int acct_pools_busy = 0x7f08a053;
            public const int acct_pools_app_login = 0x7f08a054;
            public const int acct_pools_terms = 0x7f08a055;
            public const int acct_pools_terms_header = 0x7f08a056;
            public const int acct_pools_terms_text = 0x7f08a057;
            public const int acct_pools_melronix_privacy = 0x7f08a058;
            public const int acct_pools_accept = 0x7f08a059;
            public const int acct_pools_actions = 0x7f08a05a;
            public const int acct_pools_description = 0x7f08a05b;
            public const int acct_pools_sign_up = 0x7f08a05c;
            public const int acct_pools_log_in = 0x7f08a05d;
            public const int acct_pools_terms_of_use = 0x7f08a05e;
            public const int acct_pools_privacy = 0x7f08a05f;
            public const int acct_pools_gamble = 0x7f08a060;
            public const int acct_review_busy = 0x7f08a061;
            public const int acct_review_home = 0x7f08a062;
            public const int acct_review_rate = 0x7f08a064;
            public const int acct_review_feedback = 0x7f08a065;
            public const int acct_review_form = 0x7f08a066;
            public const int acct_review_text = 0x7f08a067;
            public const int acct_review_send = 0x7f08a068;
            public const int acct_review_back = 0x7f08a069;
            public const int acct_review_success = 0x7f08a06a;
            public const int acct_review_thanks = 0x7f08a06b;
            public const int acct_review_done = 0x7f08a06c;
            public const int acct_suggest_busy = 0x7f08a06d;
            public const int acct_suggest_empty = 0x7f08a06e;
            public const int acct_suggest_list = 0x7f08a06f;
            public const int acct_web_view = 0x7f08a070;
            public const int acct_login_email_first = 0x7f08a071;
            public const int acct_home_item = 0x7f08a072;
            public const int acct_home_revision = 0x7f08a073;
            public const int acct_setting = 0x7f08a074;
            public const int acct_auth_rule = 0x7f08a075;
            public const int acct_my_round = 0x7f08a076;
            // The more menu's rows of the account area's features (MoreMenuScreen names a row "more_<item>").
            public const int more_linkedaccounts = 0x7f08a077;
            public const int more_myhandicapindex = 0x7f08a078;
        }

        public partial class Layout
        {
            public const int screen_golf_id_auth = 0x7f0ba000;
            public const int screen_app_intro = 0x7f0ba001;
            public const int screen_suggested_friends = 0x7f0ba002;
            public const int acct_row_suggested_friend = 0x7f0ba003;
            public const int screen_activity_feed = 0x7f0ba004;
            public const int acct_row_activity = 0x7f0ba005;
            public const int screen_notification_feed = 0x7f0ba006;
            public const int acct_row_notification = 0x7f0ba007;
            public const int acct_public_profile_card = 0x7f0ba008;
            public const int acct_personal_profile_card = 0x7f0ba009;
            public const int screen_general_settings = 0x7f0ba00a;
            public const int screen_web_view = 0x7f0ba00b;
            public const int screen_connected_accounts = 0x7f0ba00c;
            public const int acct_row_account = 0x7f0ba00d;
            public const int screen_link_handicap_init = 0x7f0ba00e;
            public const int screen_linked_handicap_home = 0x7f0ba00f;
            public const int screen_pools_login = 0x7f0ba010;
            public const int screen_review_app = 0x7f0ba011;
        }

        public partial class String
        {
            public const int screen_golf_id_auth = 0x7f0fa000;
            public const int screen_suggested_friends = 0x7f0fa001;
            public const int screen_activity_feed = 0x7f0fa002;
            public const int screen_notification_feed = 0x7f0fa003;
            public const int screen_link_handicap_init = 0x7f0fa004;
            public const int screen_feature_myhandicapindex = 0x7f0fa005;
            public const int screen_feature_linkedaccounts = 0x7f0fa006;
            public const int screen_feature_privacy = 0x7f0fa007;
            public const int screen_general_settings = 0x7f0fa008;
            public const int screen_pools_login = 0x7f0fa009;
            public const int screen_pools_web_view = 0x7f0fa00a;
            public const int screen_web_view = 0x7f0fa00b;
            public const int screen_app_intro_gps = 0x7f0fa00c;
            public const int screen_app_intro_notifications = 0x7f0fa00d;
            public const int screen_review_app = 0x7f0fa00e;
            public const int acct_back = 0x7f0fa00f;
            public const int acct_delete = 0x7f0fa010;
            public const int acct_load_more = 0x7f0fa011;
            public const int acct_login_email_first = 0x7f0fa012;
            public const int acct_suggest_empty = 0x7f0fa013;
            public const int acct_feed_empty = 0x7f0fa014;
            public const int acct_notice_empty = 0x7f0fa015;
            public const int acct_notice_recent = 0x7f0fa016;
            public const int acct_notice_earlier = 0x7f0fa017;
            public const int acct_card_request = 0x7f0fa018;
            public const int acct_card_cancel = 0x7f0fa019;
            public const int acct_card_friends = 0x7f0fa01a;
            public const int acct_my_no_rounds = 0x7f0fa01b;
            public const int acct_my_stats = 0x7f0fa01c;
            public const int acct_intro_allow = 0x7f0fa01d;
            public const int acct_account_pools = 0x7f0fa01e;
            public const int acct_link_id_missing = 0x7f0fa01f;
            public const int acct_pools_app_login = 0x7f0fa020;
            public const int acct_review_question = 0x7f0fa021;
            public const int acct_review_rate = 0x7f0fa022;
            public const int acct_review_feedback = 0x7f0fa023;
            public const int acct_review_hint = 0x7f0fa024;
            public const int acct_review_send = 0x7f0fa025;
            public const int acct_review_thanks = 0x7f0fa026;
            public const int acct_review_done = 0x7f0fa027;
            public const int acct_suggest_dismiss = 0x7f0fa028;
        }
    }
}
