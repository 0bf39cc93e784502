using System.Runtime.Serialization;

namespace CyleRa.Compete.Services.Facilities.Model
{
	/// <summary>
	/// Contains address information for a specific Facility
	/// </summary>
	[DataContract]
	public class Address
	{
		/// <summary>
		/// Gets the first line of the address value-string
		/// </summary>
		[DataMember]
		public string Line1 { get; set; }

		/// <summary>
		/// Gets the second line of the address value-string
		/// </summary>
		[DataMember]
		public string Line2 { get; set; }

		/// <summary>
		/// Gets the city of the address value-string
		/// </summary>
		[DataMember]
		public string City { get; set; }

		/// <summary>
		/// Gets the state/province abbreviation code value-string
		/// </summary>
		[DataMember]
		public string StateProvinceCode { get; set; }

		/// <summary>
		/// Gets the postal code of the address value-string
		/// </summary>
		[DataMember]
		public string PostalCode { get; set; }

		/// <summary>
		/// Gets the country of the address value-string
		/// </summary>
		[DataMember]
		public string Country { get; set; }
	}

	/// <summary>
	/// Defines extension methods on the <see cref="Address" /> class
	/// </summary>
	public static class AddressWrapper
	{
		/// <summary>
		/// Gets the full address
		/// </summary>
		/// <param name="address">the address</param>
		/// <returns>a full address</returns>
		public static string FullAddress( this Address address )
		{
			// Line2 is left out. Null parts give empty text between the separators, e.g. "1 Main
			// St,  , X, 123" when City and state are null. A null address throws
			// NullReferenceException.
			return $"{address.Line1}, {address.City} {address.StateProvinceCode}, {address.Country}, {address.PostalCode}";
		}
	}
}
