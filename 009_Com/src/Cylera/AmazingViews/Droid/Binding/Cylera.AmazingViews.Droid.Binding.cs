/*
 * Gives this binding's namespace a Resource class that adds nothing to its base.
 */
namespace Cylera.AmazingViews.Droid.Binding {
	public class Resource : global::_Microsoft.Android.Resource.Designer.Resource
	{
        public Resource()
        {
        }
    }
}
