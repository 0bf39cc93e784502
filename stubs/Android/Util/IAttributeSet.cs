// Stands in for Android.Util.IAttributeSet (Mono.Android): the attributes a layout gives a view.
namespace Android.Util
{
    public interface IAttributeSet
    {
        /// <summary>The attribute's raw value ("@string/x", "gone", "16dp"), null when it is not set.</summary>
        string GetAttributeValue(string namespaceURI, string name);
    }
}
