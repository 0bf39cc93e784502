// Stands in for the build-generated _Microsoft.Android.Resource.Designer.Resource: the ids of the app
// head's theme resources (CyleRa.Compete.Droid/Resources/values/colors_theme.xml), in the head
// services' range.
namespace _Microsoft.Android.Resource.Designer
{
    public partial class Resource
    {
        public partial class Color
        {
            public const int theme_brand_primary = 0x7f057200;
            public const int theme_accent_light = 0x7f057201;
            public const int theme_control_disabled = 0x7f057202;
        }
    }
}
