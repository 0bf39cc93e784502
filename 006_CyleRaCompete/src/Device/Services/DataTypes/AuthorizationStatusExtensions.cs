/*
 * Treats Authorized and AuthorizedAlways as granted; every other authorization status counts as
 * not authorized.
 */
namespace CyleRa.Compete.Device.Services.DataTypes
{
	public static class AuthorizationStatusExtensions
	{
		#region Extensions

		public static bool IsAuthorized(this AuthorizationStatus authorizationStatus)
			=> authorizationStatus == AuthorizationStatus.Authorized
				|| authorizationStatus == AuthorizationStatus.AuthorizedAlways;

		#endregion
	}
}
