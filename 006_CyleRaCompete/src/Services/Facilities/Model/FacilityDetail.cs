using System.Runtime.Serialization;

namespace CyleRa.Compete.Services.Facilities.Model
{
	/// <summary>
	/// Property information for a specific Facility
	/// </summary>
	[DataContract]
	public class FacilityDetail
	{
		/// <summary>
		/// Gets the primary key
		/// </summary>
		[DataMember]
		public int ID { get; set; }

		/// <summary>
		/// Gets the name of the facility value-string
		/// </summary>
		[DataMember]
		public string Name { get; set; }

		/// <summary>
		/// Gets the description of the facility value-string
		/// </summary>
		[DataMember]
		public string Description { get; set; }

		/// <summary>
		/// Gets the physical address of the facility
		/// </summary>
		[DataMember]
		public Address Address { get; set; }

		/// <summary>
		/// Gets the pathName (relative path) that can be used to build a cdn path to the large image
		/// </summary>
		/// <returns>a value-string that can be used to create a full path to a large image asset</returns>
		[DataMember]
		public string ThumbnailImagePath { get; set; }

		/// <summary>
		/// Gets the pathName (relative path) that can be used to build a cdn path to the big image
		/// </summary>
		[DataMember]
		public string FullSizeImagePath { get; set; }
	}
}
