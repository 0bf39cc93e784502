// Stands in for AndroidX.Core.View.IMenuProvider (Xamarin.AndroidX.Core): fills and answers an activity's options menu.
using Android.Views;

namespace AndroidX.Core.View
{
    public interface IMenuProvider
    {
        void OnCreateMenu(IMenu menu, MenuInflater menuInflater);

        bool OnMenuItemSelected(IMenuItem menuItem);

        void OnPrepareMenu(IMenu menu);
    }
}
