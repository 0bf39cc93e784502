/*
 * Two editing modes; Default is 0, the type's default value.
 */
namespace Cylera.Mobile.Services.Authentication.ViewModels
{
	public enum AccountEditingMode
	{
		Default = 0,
		GPSScoring
	}
}
