namespace Cylera.Social.Model
{
	/// <summary>
	/// What a profile's ReferenceId refers to.
	/// </summary>
	public enum ProfileType
	{
		Customer = 1
	}
}
