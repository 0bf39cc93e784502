/*
 * Switches the data service, movement manager and location manager between two usage profiles in
 * one call. Course play uses a 0.05-second update interval with BestForNavigation location
 * accuracy. Every other usage level uses a 1-second interval with Kilometer accuracy.
 */
using System;
using CyleRa.Compete.Device.Data.Interfaces;
using CyleRa.Compete.Device.Services.Interfaces;

namespace CyleRa.Compete.Device.Services.Managers
{
	public class DeviceHardwareCoordinator
	{
		#region Constants

		private const int SamplingRateLow = 1; // Times/Second
		private const int SamplingRateHigh = 20; // Times/Second

		#endregion

		#region Dependencies

		protected IDeviceDataService DeviceDataService { get; }

		protected IDeviceLocationManager LocationManager { get; }

		protected IDeviceMovementManager MovementManager { get; }

		#endregion

		#region Constructors

		public DeviceHardwareCoordinator(IDeviceDataService deviceDataService,
			IDeviceLocationManager locationManager,
			IDeviceMovementManager movementManager)
		{
			DeviceDataService = deviceDataService ?? throw new ArgumentNullException(nameof(deviceDataService));
			LocationManager = locationManager ?? throw new ArgumentNullException(nameof(locationManager));
			MovementManager = movementManager ?? throw new ArgumentNullException(nameof(movementManager));
		}

		#endregion

		#region Public

		public void SetUsageLevel(HardwareUsageType usageLevel)
		{
			if (usageLevel == HardwareUsageType.CoursePlay)
			{
				// Interval in seconds: 1 / 20 samples per second = 0.05.
				var rate = 0.05; //20/1
				// The DeviceDataService implementation reads UpdateInterval only when it starts,
				// so a running service keeps its heartbeat period until restarted, while the
				// movement manager gets the new interval directly here.
				DeviceDataService.UpdateInterval = rate;
				MovementManager.UpdateInterval = rate;
				LocationManager.DesiredAccuracy = DeviceLocationAccuracy.BestForNavigation;
			}
			else //Low
			{
				var rate = 1.0;
				DeviceDataService.UpdateInterval = rate;
				MovementManager.UpdateInterval = rate;
				LocationManager.DesiredAccuracy = DeviceLocationAccuracy.Kilometer;
			}
		}

		#endregion
	}
}
