/*
 * Lets a developer crash the app on purpose. Initialize shows a confirmation alert on the UI
 * thread. "Back" asks the view manager to navigate back, and "Kill it" throws an exception from
 * inside the alert's action handler.
 */
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Alerts.Util;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Util;
using System;

namespace CyleRa.Compete.Features.DeveloperMode
{
    public class SimulatedCrashViewModel
    {
        #region Properties

        public ISimulatedCrashViewManager ViewManager { get; set; }

        #endregion

        #region Constructor

        public SimulatedCrashViewModel(ISimulatedCrashViewManager viewManager)
        {
            ViewManager = viewManager;
        }


        #endregion

        #region Public Methods

        public virtual void Initialize()
        {
            ThreadingUtil.RunOnUiThread(() =>
            {
                // The destructive action throws a plain Exception with the message "Simulated
                // Crash"; nothing here catches it.
                var alert = new Alert.Builder()
                    .SetStyle(AlertStyle.Default)
                    .SetTitle("Are you sure you want to crash the app?")
                    .AddAction("Back", AlertActionStyle.Cancel,
                               x =>
                               {
                                   ViewManager.NavigateBack();
                               })
                    .AddAction("Kill it", AlertActionStyle.Destructive,
                               x => throw new Exception("Simulated Crash"))
                    .Build();

                AlertUtil.PresentAlert(alert);
            });
        }

        #endregion
    }
}
