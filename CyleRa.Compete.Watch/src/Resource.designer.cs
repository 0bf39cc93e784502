namespace CyleRa.Compete.Watch
{
    /// <summary>
    /// The watch head's view of the app's resource ids (the designer class every part shares).
    /// </summary>
    public class Resource : _Microsoft.Android.Resource.Designer.Resource
    {
    }
}
