/*
 * Checks for an app version upgrade each time an Android activity resumes, and shows a forced or
 * optional upgrade alert on that activity. Initialize stores the upgrade service on the shared
 * instance and registers it for activity lifecycle callbacks. OnActivityResumed records the
 * activity and starts a background check; OnActivityPaused dismisses any open alert and clears the
 * record. The check runs off the UI thread, then ShowMessage moves back onto the recorded
 * activity's UI thread. The on-demand members let callers fetch a message and present it
 * themselves.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Cylera.Mobile.Force.Upgrade.Model;

namespace Cylera.Mobile.Force.Upgrade.Droid
{
    public class ForceUpgrade : Java.Lang.Object, Application.IActivityLifecycleCallbacks, IForceUpgrade
    {
        public Activity LastActivityResumedRef { get; set; }
        private IAppVersionUpgradeService upgradeService;
        private Application app;
        protected static ForceUpgrade instance;
        private AlertDialog alert;

        public static ForceUpgrade Instance
        {
            get
            {
                if (instance == null)
                    instance = new ForceUpgrade();

                return instance;
            }
        }

        public EventHandler VersionUpgradeDismissed { get; set; }

        private ForceUpgrade() { }

        public void Initialize(Application app, IAppVersionUpgradeService upgradeService)
        {
            // A null service throws here, before the lifecycle callbacks are registered, so later
            // checks never start without a service.
            ForceUpgrade.instance.upgradeService = upgradeService ?? throw new ArgumentException("upgradeService cannot be null");
            ForceUpgrade.instance.app = app;

            app.RegisterActivityLifecycleCallbacks(ForceUpgrade.instance);
        }

        // IActivityLifeCycle interface methods
        public void OnActivityCreated(Activity activity, Bundle savedInstanceState){}
        public void OnActivityDestroyed(Activity activity) {}
        public void OnActivityPaused(Activity activity)
        { 
            // The alert is tied to the paused activity, so it is closed here; the next resume runs
            // a new check and shows it again if still needed.
            alert?.Dismiss();
            // Clearing the reference makes IsContextActive fail, so a check that finishes while no
            // activity is resumed shows nothing.
            LastActivityResumedRef = null;
        }
        public void OnActivityResumed(Activity activity)
        {
            LastActivityResumedRef = activity;
            CheckForUpdate();
        }
        public void OnActivitySaveInstanceState(Activity activity, Bundle outState){}
        public void OnActivityStarted(Activity activity) { }
        public void OnActivityStopped(Activity activity) {}

        public string AppVersion => Util.GetAppVersion(app.ApplicationContext);

        protected virtual void CheckForUpdate()
        {
             // The task is not awaited, so the lifecycle callback returns at once;
             // CheckForUpdateAsync catches its own exceptions.
             _ = Task.Run(CheckForUpdateAsync);
        }

        protected virtual async Task CheckForUpdateAsync()
        {
            try
            {
                if (upgradeService != null)
                {
                    var message = await upgradeService.CheckForVersionUpgradeAsync(AppVersion);
                    // A null message means no upgrade is needed, so nothing is shown.
                    if (message != null)
                        ShowMessage(message);
                }
            }
            catch (Exception)
            {
            }
        }

        protected virtual void ShowMessage(BaseUpgradeMessage message)
        {
            // The activity is checked once before posting and again when the action runs, because
            // it may finish in between.
            RunActionOnUiThread(LastActivityResumedRef, ()=>
                {
                    if (!IsContextActive(LastActivityResumedRef))
                        return;
                    if (message is ForceUpgradeMessage)
                    {
                        // A ForceUpgradeMessage gets no cancel text or callback, so no cancel
                        // action is attached.
                        alert = Util.LaunchAppUpgradeAlert(LastActivityResumedRef, message.Title, message.Description, message.UpdateBtnTxt, message.DirectAppStoreUrl, message.AppStoreUrl);
                    }
                    else
                    {
                        var softUpgrdMsg = message as UpgradeMessage;
                        Action onCancel = () =>
                        {
                            softUpgrdMsg?.CancelBtnAction?.Invoke();
                            // The event is raised with a null sender and null arguments.
                            VersionUpgradeDismissed?.Invoke(null, null);
                        };
                        alert = Util.LaunchAppUpgradeAlert(
                                LastActivityResumedRef, 
                                message.Title, 
                                message.Description, 
                                message.UpdateBtnTxt, 
                                message.DirectAppStoreUrl, 
                                message.AppStoreUrl, 
                                softUpgrdMsg.CancelBtnTxt, 
                                onCancel);
                    }
                }
            );
        }

        protected void RunActionOnUiThread(Activity activity, Action action, Action<Exception> onActionError = null)
        {
            if (IsContextActive(activity))
            {
                try
                {
                    activity.RunOnUiThread(action);
                }
                catch (Exception ex)
                {
                    // Only exceptions thrown by the RunOnUiThread call reach the handler; an
                    // inactive activity skips the action without reporting anything.
                    onActionError?.Invoke(ex);
                }
            }
        }

        protected bool IsContextActive(Activity context) => context != null && !context.IsFinishing && !context.IsDestroyed;

        #region on-demand
        public virtual async Task<BaseUpgradeMessage> GetVersionUpgradeAsync()
        {
            try
            {
                // Any failure here, such as a service that was never initialized, is caught and
                // returns null, the same result as no upgrade.
                return await upgradeService.CheckForVersionUpgradeAsync(AppVersion);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public virtual bool PresentVersionUpgrade(BaseUpgradeMessage upgradeMessage)
        {
            if (upgradeMessage == null)
                return false;

            try
            {
                ShowMessage(upgradeMessage);
                // True means the display was requested; the alert is still skipped if no active
                // activity is recorded when it runs.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion
    }
}
