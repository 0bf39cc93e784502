/*
 * Base for platform navigation services: it stores the listener passed to Initialize, tracks
 * whether the platform UI has loaded and raises DidLoad, and leaves NavigateToPlayTab to
 * subclasses.
 */
using System;
using System.Reactive.Concurrency;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices.Sensors;
using CyleRa.Compete.Util;
using CyleRa.Compete.Bootstrapping;

namespace CyleRa.Compete.Services.Common
{
    public abstract class BasePlatformService : IPlatformNavigationService
    {
        #region Protected

        protected INavigationListener navigationListener;
        #endregion

        #region IPlatformNavigationService

        public virtual void Initialize(INavigationListener navigationListener)
        {
            this.navigationListener = navigationListener;
        }

        private bool _isLoaded;
        public event EventHandler DidLoad;

        public virtual bool IsLoaded
        {
            get => _isLoaded;
            // Only the first set takes effect. While not yet loaded, any assignment is stored and
            // DidLoad fires, even for false. Once the value is true, further sets are ignored and
            // fire nothing.
            set
            {
                if (!_isLoaded)
                {
                    _isLoaded = value;
                    DidLoad?.Invoke(this, new EventArgs());
                }
            }
        }

        public virtual bool IsLoginViewShowing { get; set; }

        public abstract void NavigateToPlayTab();

        #endregion
    }
}
