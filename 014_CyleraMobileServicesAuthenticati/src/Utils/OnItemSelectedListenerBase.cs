/*
 * Turns Android item-selection events into a plain callback that takes the selected position.
 */
using Android.Views;
using Android.Widget;

namespace Cylera.Mobile.Services.Authentication.Droid.Utils;

public class OnItemSelectedListenerBase : Java.Lang.Object, AdapterView.IOnItemSelectedListener
{
    public Action<int> ItemSelected { get; set; }

    public OnItemSelectedListenerBase(Action<int> ItemSelected)
    {
        this.ItemSelected = ItemSelected;
    }

    public virtual void OnItemSelected(AdapterView? parent, View? view, int position, long id)
    {
        ItemSelected?.Invoke(position);
    }

    public virtual void OnNothingSelected(AdapterView? parent)
    {
        // The callback gets -1 when the selection is cleared, since there is no valid position to
        // report.
        ItemSelected?.Invoke(-1);
    }
}
