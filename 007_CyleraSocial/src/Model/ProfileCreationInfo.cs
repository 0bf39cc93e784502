/*
 * Carries exactly the ProfileBase fields under a separate data contract type.
 */
using System.Runtime.Serialization;

namespace Cylera.Social.Model
{
	[DataContract]
	public class ProfileCreationInfo : ProfileBase
	{
	}
}
