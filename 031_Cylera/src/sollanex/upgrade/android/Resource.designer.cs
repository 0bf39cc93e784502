namespace sollanex.upgrade.android
{
    public class Resource : _Microsoft.Android.Resource.Designer.Resource
    {
        public Resource() 
        {
        }
    }
}
