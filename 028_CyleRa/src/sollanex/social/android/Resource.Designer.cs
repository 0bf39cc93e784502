#pragma warning disable 1591

namespace sollanex.social.android {
    
    
    /// <summary>
    ///  Fake class to allow for intellisense
    /// </summary>
    public class Resource : global::_Microsoft.Android.Resource.Designer.Resource {
    }
}
#pragma warning restore 1591
