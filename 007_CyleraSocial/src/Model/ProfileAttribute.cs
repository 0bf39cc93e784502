/*
 * Name-value pair stored on a profile; Name travels as "Description".
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace Cylera.Social.Model
{
	[DataContract]
	public class ProfileAttribute
	{
		[DataMember( Name = "Description" )]
		[JsonPropertyName( "Description" )]
		public string Name { get; set; }

		[DataMember]
		public string Value { get; set; }

		/// <summary>
		/// Copies Name and Value into a new T, so later changes to the copy do not reach this
		/// object.
		/// </summary>
		public virtual T Downcast<T>() where T : ProfileAttribute, new()
		{
			return new T() { Name = Name, Value = Value };
		}
	}
}
