using System;
using System.Collections.Generic;
using CyleRa.Compete.Device.Data.Models;

namespace CyleRa.Compete.Device.Services.Interfaces
{
    #region Compete implementation
    /// <summary>
    /// Callback alternative to the movement manager events, with one method for updates and one for
    /// failures.
    /// </summary>
    public interface IDeviceMovementListener
    {
        /// <summary>
        /// Receives the sending manager so one listener can serve several managers.
        /// </summary>
        void MovementUpdated(IDeviceMovementManager movementManager, MovementData movement);
        /// <summary>
        /// Failure counterpart of the movement update callback, carrying the error raised.
        /// </summary>
        void MovementUpdateFailed(IDeviceMovementManager movementManager, Exception error);
    }
    #endregion Compete implementation

    /// <summary>
    /// Movement capability; the update interval is in seconds and the listed transformers are
    /// applied to movement data.
    /// </summary>
    public interface IDeviceMovementManager : IBaseDeviceServiceManager
    {
        /// <summary>
        /// The preferred movement data update interval specified by seconds
        /// </summary>
        Double UpdateInterval { get; set; }
        
        /// <summary>
        /// Transformer to be applied to movement
        /// </summary>
        IList<IDeviceDataTransformer<MovementData>> DataTransformers { get; set; }

        /// <summary>
        /// Event triggered when the movement is updated
        /// </summary>
        event EventHandler<MovementData> MovementUpdated;

        /// <summary>
        /// Event triggered when movement fails to be updated
        /// </summary>
        event EventHandler<Exception> MovementUpdateFailed;

        #region Compete implementaion

        /// <summary>
        /// Listener receives the same updates and failures as the events; only one can be set at a
        /// time.
        /// </summary>
        IDeviceMovementListener Listener { get; set; }

        #endregion Compete implementaion

        //-------------------------------
        /// Movement Updates
        //-------------------------------
        bool IsUpdatingMovement { get; }

        /// <summary>
        /// Movement updates and failures go to the events and listener until stopped.
        /// </summary>
        void StartUpdatingMovement();

        /// <summary>
        /// Ends the update stream started by the start call.
        /// </summary>
        void StopUpdatingMovement();
    }
}
