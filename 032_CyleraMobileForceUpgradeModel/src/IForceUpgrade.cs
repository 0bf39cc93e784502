/*
 * Declares fetching an upgrade message, presenting it with a boolean result, and a dismissal
 * handler property.
 */
using System;
using System.Threading.Tasks;

namespace Cylera.Mobile.Force.Upgrade.Model
{
    public interface IForceUpgrade
    {
        Task<BaseUpgradeMessage> GetVersionUpgradeAsync();
        bool PresentVersionUpgrade(BaseUpgradeMessage upgradeMessage);
        EventHandler VersionUpgradeDismissed { get; set; }
    }
}
