using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Cylera.Social.Model
{
	/// <summary>
	/// One page of a server list; Page is 1 based.
	/// </summary>
	[DataContract]
	public class PaginationWrapper<T>
	{
		[DataMember]
		public IList<T> Items { get; set; }

		[DataMember]
		public int Page { get; set; }

		[DataMember]
		public int TotalPages { get; set; }

		[DataMember]
		public int TotalResults { get; set; }
	}
}
