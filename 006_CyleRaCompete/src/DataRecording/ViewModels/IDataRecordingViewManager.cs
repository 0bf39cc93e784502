/*
 * Recording screen callbacks: refresh controls, recording started and stopped, each new DeviceData
 * sample with its timestamp, a record created, and a double tap detected.
 */
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.DataRecording.Models;
using CyleRa.Compete.Device.Data.Models;

namespace CyleRa.Compete.DataRecording.ViewModels
{
    public interface IDataRecordingViewManager : IBaseViewManager
    {
        void UpdateUiControls();

        void OnDataRecordingStarted();

        void OnDataRecordingStopped();

        void OnDataUpdated(double timestamp, DeviceData deviceData);

        void OnDataRecordCreated(DataRecord dataRecord);

        void OnDoubleTapDetected();
    }
}
