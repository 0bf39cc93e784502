using System.Collections.Generic;
using System.Threading.Tasks;
using Cylera.Mobile.Services.Common.Models;

namespace Cylera.Social.Model
{
	/// <summary>
	/// The privacy settings the server offers and the values one profile chose.
	/// </summary>
	public interface ISocialPrivacySettingsApiProvider
	{
		Task<HttpQueryResponse<IList<PrivacySetting>>> GetPrivacySettingsAsync();

		Task<HttpQueryResponse<IList<ProfilePrivacySetting>>> GetPrivacySettingsForProfileAsync(long profileId);

		Task<HttpQueryResponse> UpdatePrivacySettingsForProfileAsync(long profileId, IList<ProfilePrivacySettingForUpdate> settings);
	}
}
