/*
 * Empty data contract used as the payload type of ProfileDetails.ProductMemberships.
 */
using System.Runtime.Serialization;

namespace Cylera.Social.Model
{
	[DataContract]
	public class ProductMemberships
	{

	}
}
