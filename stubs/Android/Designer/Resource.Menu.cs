// Stands in for the build-generated _Microsoft.Android.Resource.Designer.Resource.Menu: one menu resource
// id per name the parts' code or res files use; the stand-in's Resources maps ids back to names.
namespace _Microsoft.Android.Resource.Designer
{
    public partial class Resource
    {
        public partial class Menu
        {
            public const int ucrop_menu_activity = 0x7f0c0000;
        }
    }
}
