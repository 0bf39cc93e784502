// Stands in for the build-generated _Microsoft.Android.Resource.Designer.Resource.String: one string resource
// id per name the parts' code or res files use; the stand-in's Resources maps ids back to names.
namespace _Microsoft.Android.Resource.Designer
{
    public partial class Resource
    {
        public partial class String
        {
            public const int account_creation_title = 0x7f0f0000;
            public const int close_error = 0x7f0f0001;
            public const int error_btn = 0x7f0f0002;
            public const int error_message_api = 0x7f0f0003;
            public const int error_title = 0x7f0f0004;
            public const int friend_status_accepted = 0x7f0f0005;
            public const int friend_status_new_invite = 0x7f0f0006;
            public const int friend_status_pending = 0x7f0f0007;
            public const int friend_status_rejected = 0x7f0f0008;
            public const int general_error_message = 0x7f0f0009;
            public const int invalid_email = 0x7f0f000a;
            public const int invalid_phonenumber = 0x7f0f000b;
            public const int select_spinner = 0x7f0f000c;
            public const int validation_error_title = 0x7f0f000d;
        }
    }
}
