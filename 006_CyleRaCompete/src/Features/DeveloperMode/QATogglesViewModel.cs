/*
 * Stores one boolean, the push-notification-alerts flag, in the Akavache blob cache and mirrors it
 * on a view toggle. Initialize resolves the cache from the Locator and then reads the flag; if the
 * key is missing, the toggle shows true and true is written. Toggling reads the flag, writes its
 * inverse and updates the view. Initialize must run first, because Cache is set only there.
 */
using Akavache;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace CyleRa.Compete.Features.DeveloperMode
{
    public class QATogglesViewModel
    {

        #region Constants

        public const string PUSH_NOTIFICATION_ALERTS_KEY = "PUSH_NOTIFICATION_ALERTS_KEY";

        #endregion

        #region Properties

        protected virtual IBlobCache Cache { get; set; }

        public virtual IQATogglesViewManager ViewManager { get; private set; }

        #endregion

        #region Constructor

        public QATogglesViewModel(IQATogglesViewManager viewManager)
        {
            ViewManager = viewManager;
        }

        #endregion

        #region Public Methods

        public virtual void Initialize()
        {
            // Set before the read starts, because InitializeAsync and the toggle methods both use
            // Cache.
            Cache = Bootstrapping.Locator.Get<IBlobCache>();
            // Not awaited; the view toggle updates when the cache read completes.
            InitializeAsync();
            
        }

        public async Task InitializeAsync()
        {
            try
            {
                // Akavache reports a missing key by throwing KeyNotFoundException, which the catch
                // below handles.
                var isPushNotificationEnabled = await Cache.GetObject<bool>(PUSH_NOTIFICATION_ALERTS_KEY);
                ViewManager.UpdateNotificationAlertToggle(isPushNotificationEnabled);
            }
            catch (KeyNotFoundException)
            {
                // First run defaults to enabled, and the default is persisted so later reads find
                // the key.
                ViewManager.UpdateNotificationAlertToggle(true);
                await Cache.InsertObject(PUSH_NOTIFICATION_ALERTS_KEY, true);
            }
        }


        public virtual void TogglePushNotifcationAlerts()
        {
            TogglePushNotificationAlertsAsync();
        }

        public virtual async Task TogglePushNotificationAlertsAsync()
        {
            try
            {
                var isPushNotificationEnabled = await Cache.GetObject<bool>(PUSH_NOTIFICATION_ALERTS_KEY);
                await Cache.InsertObject(PUSH_NOTIFICATION_ALERTS_KEY, !isPushNotificationEnabled);
                ViewManager.UpdateNotificationAlertToggle(!isPushNotificationEnabled);
            }
            catch (KeyNotFoundException)
            {
                // A missing key counts as the default true, so toggling it yields false, which is
                // stored and shown.
                ViewManager.UpdateNotificationAlertToggle(false);
                await Cache.InsertObject(PUSH_NOTIFICATION_ALERTS_KEY, false);
            }
        }

        #endregion
    }
}
