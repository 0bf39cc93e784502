/*
 * Exposes the generated resource designer class under this namespace.
 */
namespace CyleRa.Mobile.AppStyle.Droid
{
    public class Resource : _Microsoft.Android.Resource.Designer.Resource
    {
        
    }
}
