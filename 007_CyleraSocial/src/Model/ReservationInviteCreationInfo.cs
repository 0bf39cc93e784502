/*
 * Request to invite people to a reservation, listing Friends as long IDs and others as email
 * addresses, along with the requestor and reservation IDs.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Cylera.Social.Model
{
	[DataContract]
	public class ReservationInviteCreationInfo
	{
		[DataMember]
		public IList<long> Friends { get; set; }

		[DataMember]
		public long RequestorId { get; set; }

		[DataMember]
		public long ReservationId { get; set; }

		[DataMember]
		public IList<string> EmailAddresses { get; set; }
	}
}
