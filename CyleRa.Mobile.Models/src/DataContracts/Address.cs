/*
 * Postal address data contract made of settable string properties with no validation, so any of
 * them may be null or empty.
 */
namespace CyleRa.Mobile.Models.DataContracts
{
    public class Address
    {
        public string Line1 { get; set; }
        public string Line2 { get; set; }
        public string City { get; set; }
        /// <summary>
        /// StateProvince and StateProvinceCode are separate fields, with no check that they agree.
        /// </summary>
        public string StateProvince { get; set; }
        public string StateProvinceCode { get; set; }
        public string PostalCode { get; set; }
        /// <summary>
        /// Country code, e.g. "US".
        /// </summary>
        public string Country { get; set; }
    }
}
