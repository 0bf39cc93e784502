// Stands in for the build-generated _Microsoft.Android.Resource.Designer.Resource.Animation: one animation resource
// id per name the parts' code or res files use; the stand-in's Resources maps ids back to names.
namespace _Microsoft.Android.Resource.Designer
{
    public partial class Resource
    {
        public partial class Animation
        {
            public const int slide_in_right = 0x7f010000;
            public const int slide_out_left = 0x7f010001;
        }
    }
}
