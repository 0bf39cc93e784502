/*
 * Three SimpleTextAdapter subclasses for the account views each give the display text for a
 * position in Data: genders through a resource lookup, countries and states through their Name
 * property.
 */
using Android.Content;
using CyleRa.Mobile.Models.Enumerations;
using CyleRa.Mobile.GeoData.Model;
using Cylera.Mobile.Services.Authentication.ViewModels;
using CyleRa.Mobile.AppStyle.Droid;

namespace Cylera.Mobile.Services.Authentication.Droid.Views.Account;

public class GenderAdapter : SimpleTextAdapter<Gender>
{
    /// <summary>
    /// Passes null as the data, unlike the other two adapters, which take an optional list.
    /// </summary>
    public GenderAdapter(Context context, int spinnerViewResId, int itemViewResId)
        : base(context, spinnerViewResId, itemViewResId, null)
    {
    }

    /// <summary>
    /// AuthenticationModuleResource turns the gender value at the position into a display string.
    /// </summary>
    protected override string GetItemText(int position) => AuthenticationModuleResource.GetGenderString(Data[position]);
}

public class CountryAdapter : SimpleTextAdapter<Country>
{
    public CountryAdapter(Context context, int spinnerViewResId, int itemViewResId, IList<Country> data = default)
        : base(context, spinnerViewResId, itemViewResId, data)
    {
    }

    protected override string GetItemText(int position) => Data[position].Name;
}

public class StateProvinceAdapter : SimpleTextAdapter<StateProvince>
{
    public StateProvinceAdapter(Context context, int spinnerViewResId, int itemViewResId, IList<StateProvince> data = default)
        : base(context, spinnerViewResId, itemViewResId, data)
    {
    }
    protected override string GetItemText(int position) => Data[position].Name;
}
