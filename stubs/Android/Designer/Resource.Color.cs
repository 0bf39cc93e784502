// Stands in for the build-generated _Microsoft.Android.Resource.Designer.Resource.Color: one colour resource
// id per name the parts' code or res files use; the stand-in's Resources maps ids back to names.
namespace _Microsoft.Android.Resource.Designer
{
    public partial class Resource
    {
        public partial class Color
        {
            public const int LinkBlue = 0x7f050000;
            public const int control_normal = 0x7f050001;
            public const int cylera_blue = 0x7f050002;
            public const int golf_new_blue = 0x7f050003;
            public const int grey_200 = 0x7f050004;
            public const int grey_400 = 0x7f050005;
            public const int grey_600 = 0x7f050006;
            public const int grey_800 = 0x7f050007;
            public const int grey_900 = 0x7f050008;
            public const int primary = 0x7f050009;
            public const int primary_text_white = 0x7f05000a;
            public const int swipe_refresh_indicator_1 = 0x7f05000b;
            public const int swipe_refresh_indicator_2 = 0x7f05000c;
        }
    }
}
