/*
 * A country's code and display name; StateProvince links back through CountryCode.
 */
namespace CyleRa.Mobile.Models.DataContracts
{
    public class Country
    {
        public string CountryCode { get; set; }
        public string CountryName { get; set; }
    }
}
