/*
 * Marks a profile active or inactive; zero names neither.
 */
namespace Cylera.Social.Model
{
	public enum ProfileStatus
	{
		Active = 1,
		Inactive = 2
	}
}
