/*
 * Base spinner adapter that keeps a placeholder row at position 0. The Items setter puts a default
 * item at the front, and any row whose item is null shows the hint instead of data. The closed
 * spinner and its drop-down both go through one method, which inflates the right layout and passes
 * a typed view to the abstract overloads.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using System.Collections.ObjectModel;

namespace Cylera.Mobile.Services.Authentication.Droid.Utils;

public abstract class SpinnerDefaultAdapter<T, V> : ArrayAdapter<T> where V : View
{
    protected Activity mContext;

    protected int resourceId;
    protected int dropDownResourceId;
    protected string hint;

    public new ObservableCollection<T> Items
    {
        get
        {
            return null;
        }

        set
        {
            var items = new ObservableCollection<T>();
            if (value != null)
            {
                items = new ObservableCollection<T>(value);
            }
            // The default entry at index 0 is the hint row, so real items start at position 1. A
            // null or empty input still leaves the hint row in place.
            items.Insert(0, default);
            Clear();
            AddAll(items);
        }
    }

    protected LayoutInflater Inflater { get; set; }

    public SpinnerDefaultAdapter(Activity context, int resourceId, int dropDownResourceId, string hint) : base(context, resourceId)
    {
        Inflater = context.LayoutInflater;
        SetDropDownViewResource(dropDownResourceId);
        this.resourceId = resourceId;
        this.dropDownResourceId = dropDownResourceId;
        this.hint = hint;
    }

    public override View GetView(int position, View? convertView, ViewGroup parent)
    {
        return GetCustomView(position, convertView, parent, false);
    }

    public override View GetDropDownView(int position, View? convertView, ViewGroup parent)
    {
        return GetCustomView(position, convertView, parent, true);
    }

    private View GetCustomView(int position, View convertView, ViewGroup parent, bool dropDown)
    {
        var data = GetItem(position);
        if (convertView == null)
            convertView = Inflater.Inflate(dropDown ? dropDownResourceId : resourceId, parent, false);
        // The cast needs the root of the inflated layout to be a V, for example a TextView.
        convertView = data != null ? GetView(position, data, (V)convertView) : GetView(hint, (V)convertView);
        return convertView;

    }

    public abstract View GetView(int position, T item, V convertView);
    public abstract View GetView(string hint, V convertView);
}
