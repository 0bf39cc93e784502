#pragma warning disable 1591

namespace Cylera.Mobile.Services.Authentication.Droid
{
	public class Resource : _Microsoft.Android.Resource.Designer.Resource
	{
    }
}
#pragma warning restore 1591
