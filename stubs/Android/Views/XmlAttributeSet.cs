// Part of the Android stand-in (no Android counterpart): the attributes of one element of a
// layout XML file, handed to the view the inflater makes for it.
using System.Xml.Linq;
using Android.Util;

namespace Android.Views
{
    internal sealed class XmlAttributeSet : IAttributeSet
    {
        public const string AndroidNamespace = "http://schemas.android.com/apk/res/android";

        readonly XElement element;

        public XmlAttributeSet(XElement element)
        {
            this.element = element;
        }

        public string GetAttributeValue(string namespaceURI, string name)
        {
            return (string)element.Attribute(XNamespace.Get(namespaceURI ?? "") + name);
        }

        /// <summary>A text attribute: a "@string/x" reference resolved, else the literal text.</summary>
        public static string Text(IAttributeSet attrs, string name, Content.Res.Resources resources)
        {
            var value = attrs.GetAttributeValue(AndroidNamespace, name);
            return value != null && value.StartsWith("@string/", System.StringComparison.Ordinal) || value?.StartsWith("@android:string/", System.StringComparison.Ordinal) == true
                ? resources.GetString(Content.Res.ResourceTable.Reference(value))
                : value;
        }
    }
}
