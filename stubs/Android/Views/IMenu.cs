// Stands in for Android.Views.IMenu (Mono.Android): an options menu's items.
using Android.Runtime;

namespace Android.Views
{
    [Register("android/view/Menu", DoNotGenerateAcw = true)]
    public interface IMenu
    {
        void Clear();

        IMenuItem Add(int groupId, int itemId, int order, string title);
    }
}
