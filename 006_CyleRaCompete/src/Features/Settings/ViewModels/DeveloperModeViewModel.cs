/*
 * Gives the developer-mode menu a fixed set of features. Initialize hands the view manager nine
 * FeatureItem values in display order, with NetworkLog last. ActivateFeatureItem passes the user's
 * choice to the feature service and does nothing more.
 */
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.Navigation.Models;
using CyleRa.Compete.Services.Feature;
using System.Collections.Generic;

namespace CyleRa.Compete.Features.Settings.ViewModels
{
    public class DeveloperModeViewModel : BaseViewModel
    {
        #region Properties

        public IDeveloperModeViewManager ViewManager { get; set; }
        public IFeatureService FeatureService { get; set; }

        #endregion

        #region Constructor

        public DeveloperModeViewModel(IDeveloperModeViewManager viewManager, IFeatureService featureService)
            : base(viewManager)
        {
            // The same view manager is passed to the base constructor and also kept here under its
            // specific interface type.
            ViewManager = viewManager;
            FeatureService = featureService;
        }


        #endregion

        #region Public Methods

        public virtual void Initialize()
        {
            // The order of Add calls sets the order in which the menu shows the features.
            var features = new List<FeatureItem>();
            features.Add(FeatureItem.DataRecording);
            features.Add(FeatureItem.GolfSwingTester);
            features.Add(FeatureItem.AnalyticsLogs);
            features.Add(FeatureItem.Debug);
            features.Add(FeatureItem.QAToggles);
            features.Add(FeatureItem.SimulatedCrash);
            features.Add(FeatureItem.DeviceLogs);
            features.Add(FeatureItem.DeepLinkTesting);

            features.Add(FeatureItem.NetworkLog);

            ViewManager.SetFeatureItems(features);
        }

        public virtual void ActivateFeatureItem(FeatureItem item)
        {
            FeatureService.ActivateFeatureItem(item);
        }

        #endregion
    }
}
