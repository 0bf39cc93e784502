// The developer tools' resource ids (prefix dev_; Id 0x7f089000-, Layout 0x7f0b9000-, String 0x7f0f9000-),
// beside Resource.Head.cs; more_developermode is the more menu's row for the developer tools (MoreMenuScreen names rows more_<item>).
namespace _Microsoft.Android.Resource.Designer
{
    public partial class Resource
    {
        public partial class Id
        {
            /// <summary>
            /// Every value here is fixed, unlike a real build, where aapt2 gives each resource its
            /// id; compare ids by constant name, not by number.
            /// </summary>
            public const int more_developermode = 0x7f089000;
            public const int dev_items = 0x7f089001;
            public const int dev_datarecording = 0x7f089002;
            public const int dev_golfswingtester = 0x7f089003;
            public const int dev_analyticslogs = 0x7f089004;
            public const int dev_debug = 0x7f089005;
            public const int dev_qatoggles = 0x7f089006;
            public const int dev_simulatedcrash = 0x7f089007;
            public const int dev_devicelogs = 0x7f089008;
            public const int dev_deeplinktesting = 0x7f089009;
            public const int dev_networklog = 0x7f08900a;
            public const int dev_qa_push_alerts = 0x7f08900b;
            public const int dev_logs_busy = 0x7f08900c;
            public const int dev_logs_message = 0x7f08900d;
            public const int dev_logs_items = 0x7f08900e;
            public const int dev_log_row = 0x7f08900f;
            public const int dev_rec_toggle = 0x7f089010;
            public const int dev_rec_sample = 0x7f089011;
            public const int dev_rec_double_taps = 0x7f089012;
            public const int dev_rec_name = 0x7f089013;
            public const int dev_rec_template = 0x7f089014;
            public const int dev_rec_position = 0x7f089015;
            public const int dev_rec_save = 0x7f089016;
            public const int dev_rec_saved = 0x7f089017;
            public const int dev_rec_records = 0x7f089018;
            public const int dev_records_title = 0x7f089019;
            public const int dev_records_items = 0x7f08901a;
            public const int dev_record_row = 0x7f08901b;
            public const int dev_record_name = 0x7f08901c;
            public const int dev_record_details = 0x7f08901d;
            public const int dev_record_status = 0x7f08901e;
            public const int dev_record_upload = 0x7f08901f;
            public const int dev_record_delete = 0x7f089020;
            public const int dev_gps_console = 0x7f089021;
            public const int dev_gps_save = 0x7f089022;
            public const int dev_gps_items = 0x7f089023;
            public const int dev_gps_log = 0x7f089024;
            public const int dev_gps_log_delete = 0x7f089025;
            public const int dev_gps_name = 0x7f089026;
            public const int dev_gps_contents = 0x7f089027;
            public const int dev_swing_count = 0x7f089028;
            public const int dev_swing_last = 0x7f089029;
            public const int dev_link_url = 0x7f08902a;
            public const int dev_link_open = 0x7f08902b;
            public const int dev_log_lines = 0x7f08902c;
            public const int dev_log_line = 0x7f08902d;
        }

        public partial class Layout
        {
            /// <summary>
            /// These layout ids are fixed, while a real build's layout ids come from aapt2 and need
            /// not fall in this range.
            /// </summary>
            public const int screen_developer_mode = 0x7f0b9000;
            public const int screen_qa_toggles = 0x7f0b9001;
            public const int screen_device_logs = 0x7f0b9002;
            public const int screen_simulated_crash = 0x7f0b9003;
            public const int screen_data_recording = 0x7f0b9004;
            public const int screen_saved_data_records = 0x7f0b9005;
            public const int screen_saved_data_record_detail = 0x7f0b9006;
            public const int screen_gps_log_reader = 0x7f0b9007;
            public const int row_gps_log = 0x7f0b9008;
            public const int screen_golf_swing_tester = 0x7f0b9009;
            public const int screen_deep_link_testing = 0x7f0b900a;
            public const int screen_developer_log = 0x7f0b900b;
        }

        public partial class String
        {
            /// <summary>
            /// These string ids are fixed too, and in a real build aapt2 numbers them, so they need
            /// not match these.
            /// </summary>
            public const int screen_feature_developermode = 0x7f0f9000;
            public const int screen_feature_qatoggles = 0x7f0f9001;
            public const int screen_feature_devicelogs = 0x7f0f9002;
            public const int screen_feature_simulatedcrash = 0x7f0f9003;
            public const int screen_feature_datarecording = 0x7f0f9004;
            public const int screen_saved_data_records = 0x7f0f9005;
            public const int screen_saved_data_record_detail = 0x7f0f9006;
            public const int screen_feature_debug = 0x7f0f9007;
            public const int screen_feature_golfswingtester = 0x7f0f9008;
            public const int screen_feature_deeplinktesting = 0x7f0f9009;
            public const int dev_push_alerts = 0x7f0f900a;
            public const int dev_recording_name = 0x7f0f900b;
            public const int dev_save_recording = 0x7f0f900c;
            public const int dev_saved_recordings = 0x7f0f900d;
            public const int dev_upload = 0x7f0f900e;
            public const int dev_delete = 0x7f0f900f;
            public const int dev_save_gps_log = 0x7f0f9011;
            public const int dev_open_link = 0x7f0f9012;
            public const int screen_feature_analyticslogs = 0x7f0f9013;
            public const int screen_feature_networklog = 0x7f0f9014;
        }
    }
}
