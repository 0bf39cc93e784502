// Stands in for Google.Android.Material.Tabs.TabItem (Xamarin.Google.Android.Material): a tab declared in a TabLayout's XML.
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Google.Android.Material.Tabs
{
    [Register("com/google/android/material/tabs/TabItem", DoNotGenerateAcw = true)]
    public class TabItem : TextView
    {
        public TabItem(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}
