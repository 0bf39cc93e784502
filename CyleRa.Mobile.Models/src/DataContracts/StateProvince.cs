/*
 * A state or province, tied to its country through CountryCode.
 */
namespace CyleRa.Mobile.Models.DataContracts
{
    public class StateProvince
    {
        public string CountryCode { get; set; }
        public string StateProvinceCode { get; set; }
        public string StateProvinceName { get; set; }
    }
}
