/*
 * Declares an asynchronous source for the AppVersion configuration.
 */
using System.Threading.Tasks;

namespace Cylera.Mobile.Force.Upgrade.Model
{
	public interface IAppVersionApiProvider
	{
        Task<AppVersion> GetAppVersionConfiguration();
	}
}
