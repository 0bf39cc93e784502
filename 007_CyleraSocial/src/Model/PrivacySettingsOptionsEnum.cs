namespace Cylera.Social.Model
{
	/// <summary>
	/// Option value ids as the server numbers them (PrivacySettingOption.SettingDataValueId).
	/// </summary>
	public enum PrivacySettingsOptionsEnum
	{
		On = 1,
		Off = 2,
		Public = 3,
		Private = 4,
		Friends = 5,
		None = 6,
		Everyone = 7,
		FriendsOnly = 8,
		/// <summary>Scorecard visibility's strictest option; Compete removes it from the choices.</summary>
		Strict = 9
	}
}
