/*
 * Raises Detected when six-axis motion frames from a device data service match any of seven
 * recorded front-right-pocket swing templates by continuous dynamic time warp. The constructor
 * loads and labels the templates and configures smoothing, normalization and centering. Frames
 * arrive only after StartMonitoringActivity subscribes to DataUpdated, and StopMonitoringActivity
 * and Dispose unsubscribe. On a match the event is raised first and the matcher is flushed
 * afterwards.
 */
using CyleRa.Compete.Library.DataProcessing;
using CyleRa.Compete.Device.Data;
using CyleRa.Compete.Device.Data.Interfaces;
using CyleRa.Compete.Device.Data.Models;
using CyleRa.Compete.Device.Data.Util;
using CyleRa.Compete.Library;
using System;

namespace CyleRa.Compete.DataProcessing.Detectors
{
    public class GolfSwingDetector : IDisposable
    {
        public event EventHandler Detected;

        public bool IsMonitoringActivity { get; protected set; } = false;

        protected IDeviceDataService DeviceDataService { get; }

        /// <summary>
        /// Public, so callers can read or adjust matcher settings after construction.
        /// </summary>
        public ContinuousDynamicTimeWarp ContinuousDTW { get; }

        public GolfSwingDetector(IDeviceDataService deviceDataService)
        {
            DeviceDataService = deviceDataService ?? throw new ArgumentNullException(nameof(deviceDataService));
            
            // prepare dynamic time warp
            TimeSeries driverData = TimeSeriesFactory.CreateTimeSeriesFromDataFile("01-SwingData-FrontRightPocket-Driver.txt");
            TimeSeries midIronData = TimeSeriesFactory.CreateTimeSeriesFromDataFile("02-SwingData-FrontRightPocket-MidIron.txt");
            TimeSeries halfWedgeData = TimeSeriesFactory.CreateTimeSeriesFromDataFile("03-SwingData-FrontRightPocket-HalfWedge.txt");
            TimeSeries longPuttData = TimeSeriesFactory.CreateTimeSeriesFromDataFile("04-SwingData-FrontRightPocket-LongPutt.txt");
            TimeSeries chipData = TimeSeriesFactory.CreateTimeSeriesFromDataFile("05-SwingData-FrontRightPocket-Chip.txt");
            TimeSeries sandShotData = TimeSeriesFactory.CreateTimeSeriesFromDataFile("06-SwingData-FrontRightPocket-SandShot.txt");
            TimeSeries longIronData = TimeSeriesFactory.CreateTimeSeriesFromDataFile("07-SwingData-FrontRightPocket-LongIron.txt");
            
            // Tags each template with its SwingTemplate value as Id and with the display name from
            // ResourceUtil, so for example MidIron gets the label "Mid Iron".
            void setSwingTemplate(TimeSeries timeSeries, SwingTemplate swingTemplate)
            {
                timeSeries.Id = (int)swingTemplate;
                timeSeries.Label = ResourceUtil.GetSwingTemplateString(swingTemplate);
            }
            setSwingTemplate(driverData, SwingTemplate.Driver);
            setSwingTemplate(midIronData, SwingTemplate.MidIron);
            setSwingTemplate(halfWedgeData, SwingTemplate.HalfWedge);
            setSwingTemplate(longPuttData, SwingTemplate.LongPutt);
            setSwingTemplate(chipData, SwingTemplate.Chip);
            setSwingTemplate(sandShotData, SwingTemplate.SandShot);
            setSwingTemplate(longIronData, SwingTemplate.LongIron);

            // Lowpass and OIT filters are combined into one composite that becomes the matcher's
            // SmoothingFilter, which applies because UseSmoothing is set below.
            TimeSeriesLowpassFilter timeSeriesLowpassFilter = new TimeSeriesLowpassFilter(20d, 2d);
            TimeSeriesOITFilter oitFilter = new TimeSeriesOITFilter();
            CompositeTimeSeriesFilter filters = new CompositeTimeSeriesFilter(timeSeriesLowpassFilter, oitFilter);

            // Seven of the twelve templates in ResourceUtil.SwingTemplateList have recorded data
            // here, and only these seven can be matched.
            TimeSeries[] swingData = new[] { driverData, midIronData, halfWedgeData, longPuttData, chipData, sandShotData, longIronData };
            ContinuousDTW = new ContinuousDynamicTimeWarp(swingData);
            ContinuousDTW.SmoothingFilter = filters;
            ContinuousDTW.UseNormalization = true;
            ContinuousDTW.UseCentering = true;
            ContinuousDTW.UseSmoothing = true;
            ContinuousDTW.SimilarityRejectionThreshold = 0.78515625;
        }

        public void Dispose()
        {
            StopMonitoringActivity();
        }

        public void StartMonitoringActivity()
        {
            // The flag stops repeated calls from subscribing the handler twice, which would feed
            // each frame to the matcher twice.
            if (!IsMonitoringActivity)
            {
                // register for events
                DeviceDataService.DataUpdated += OnDeviceDataUpdated;

                IsMonitoringActivity = true;
            }
        }

        public void StopMonitoringActivity()
        {
            // Calling this when not monitoring does nothing, so Dispose after an explicit stop
            // changes nothing further.
            if (IsMonitoringActivity)
            {
                DeviceDataService.DataUpdated -= OnDeviceDataUpdated;

                IsMonitoringActivity = false;
            }
        }

        protected void OnDeviceDataUpdated(object sender, DeviceData e)
        {
            // Component order is fixed as acceleration X, Y, Z then rotation X, Y, Z. DeviceData
            // returns 0 for these when Movement is null, so such a frame enters as all zeros.
            Vector dataVector = new Vector(new[]
            {
                e.AccelerationX, e.AccelerationY, e.AccelerationZ,
                e.RotationX, e.RotationY, e.RotationZ
            });

            var dtwResult = ContinuousDTW.ProcessSample(dataVector);

            // The prediction is attempted only after ProcessSample reports true, and subscribers
            // run before Flush.
            if (dtwResult && ContinuousDTW.TryMakePrediction())
            {
                Detected?.Invoke(this, new EventArgs());
                ContinuousDTW.Flush();
            }
        }
    }
}
