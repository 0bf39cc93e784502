/*
 * Marks a reservation booked or cancelled; zero names neither.
 */
namespace Cylera.Social.Model
{
	public enum ReservationStatus
	{
		Booked = 1,
		Cancelled = 2
	}
}
