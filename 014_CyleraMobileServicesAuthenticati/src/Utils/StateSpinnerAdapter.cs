/*
 * Shows StateProvince entries in a spinner: the hint text for the placeholder row the base adapter
 * puts at position 0, and the state's name for every other row.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using CyleRa.Mobile.Models.DataContracts;

namespace Cylera.Mobile.Services.Authentication.Droid.Utils;

public class StateSpinnerAdapter : SpinnerDefaultAdapter<StateProvince, TextView>
{
    public StateSpinnerAdapter(Activity context, int resourceId, int dropDownResourceId, string hint) : base(context, resourceId, dropDownResourceId, hint)
    {

    }

    public override View GetView(string hint, TextView convertView)
    {
        convertView.Text = hint;
        return convertView;
    }

    /// <summary>
    /// The base adapter calls this only for non-null items, so item is never null here.
    /// </summary>
    public override View GetView(int position, StateProvince item, TextView convertView)
    {
        convertView.Text = item.StateProvinceName;
        return convertView;
    }
}
