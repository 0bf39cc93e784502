// Stands in for the build-generated _Microsoft.Android.Resource.Designer.Resource: the base of
// every part's Resource class. Ids are added (partial) where the code names them.
namespace _Microsoft.Android.Resource.Designer
{
    public partial class Resource
    {
    }
}
