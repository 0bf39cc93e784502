namespace Cylera.Mobile.Services.AuthenticationService
{
    /// <summary>
    /// The country codes listed ahead of the rest when choosing a country on account creation.
    /// </summary>
    public interface IDefaultCountryService
    {
        string[] FirstCountries { get; }
    }
}
