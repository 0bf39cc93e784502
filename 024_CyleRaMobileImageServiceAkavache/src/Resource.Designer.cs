namespace CyleRa.Mobile.ImageServiceAkavache.Droid
{
	public class Resource : _Microsoft.Android.Resource.Designer.Resource
	{
	}
}
