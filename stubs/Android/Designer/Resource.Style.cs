// Stands in for the build-generated _Microsoft.Android.Resource.Designer.Resource.Style: one style resource
// id per name the parts' code or res files use; the stand-in's Resources maps ids back to names.
namespace _Microsoft.Android.Resource.Designer
{
    public partial class Resource
    {
        public partial class Style
        {
            public const int CyleRa3DialogTheme = 0x7f100000;
        }
    }
}
