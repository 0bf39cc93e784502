/*
 * Collects location and movement samples into an aggregator and publishes combined records on a
 * heartbeat. Starting makes this object the listener of both managers and copies UpdateInterval to
 * the movement manager and the timer. It then starts both managers, then the timer. Each tick asks
 * the aggregator for a combined record and raises DataUpdated when one is produced. Manager errors
 * are forwarded through DataUpdateError, and a manager that was running is restarted. Dispose
 * stops updates and detaches the listeners and the timer handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using CyleRa.Compete.Device.Data.Interfaces;
using CyleRa.Compete.Device.Data.Models;
using CyleRa.Compete.Device.Services.Interfaces;

namespace CyleRa.Compete.Device.Services.Services
{
	public class DeviceDataService : IDeviceDataService, IDeviceLocationListener, IDeviceMovementListener, IDisposable
	{
		#region Constants

		private const double DefaultUpdateInterval = 1; //seconds

		#endregion

		#region Properties

		/// <summary>
		/// Seconds; read only by StartUpdatingData, so a change takes effect on the next start.
		/// </summary>
		public double UpdateInterval { get; set; } = DefaultUpdateInterval;

		#endregion

		#region Dependencies

		protected ISensorDataAggregator DataAggregator { get; }

		protected IDeviceLocationManager LocationManager { get; }

		protected IDeviceMovementManager MovementManager { get; }

		#endregion

		#region Constructors

		public DeviceDataService(ISensorDataAggregator dataAggregator, IDeviceLocationManager locationManager, IDeviceMovementManager movementManager)
		{
			DataAggregator = dataAggregator ?? throw new ArgumentNullException(nameof(dataAggregator));
			LocationManager = locationManager ?? throw new ArgumentNullException(nameof(locationManager));
			MovementManager = movementManager ?? throw new ArgumentNullException(nameof(movementManager));

			// Created once here and reused across start and stop cycles.
			HeartbeatTimer = new Timer
			{
				Enabled = false,
				AutoReset = true
			};

			HeartbeatTimer.Elapsed += OnHeartbeatTimerElapsed;
		}

		#endregion

		#region IDisposable

		public void Dispose()
		{
			StopUpdatingData();

			LocationManager.Listener = null;
			MovementManager.Listener = null;

			HeartbeatTimer.Elapsed -= OnHeartbeatTimerElapsed;
		}

		#endregion

		#region IDeviceDataProvider

		public IList<DeviceData> Data => DataAggregator.Data;

		public void ClearData() 
			=> DataAggregator.ClearData();

		#endregion

		#region IDeviceDataService

		public event EventHandler<DeviceData>? DataUpdated;

		public event EventHandler<Exception>? DataUpdateError;

		/// <summary>
		/// Null when the aggregator holds no records.
		/// </summary>
		public DeviceData? LatestData => Data?.LastOrDefault();

		public bool IsUpdatingData { get; protected set; }

		public void StartUpdatingData()
		{
			if (!IsUpdatingData)
			{
				// Configuration runs before the managers start, so the listener and interval are
				// in place for the first sample.
				ConfigureLocationManager();
				ConfigureMovementManager();
				ConfigureHeartbeatTimer();

				LocationManager.StartUpdatingLocation();
				MovementManager.StartUpdatingMovement();

				HeartbeatTimer.Start();

				IsUpdatingData = true;
			}
		}

		public void StopUpdatingData()
		{
			if (IsUpdatingData)
			{
				// Stops in the reverse order of starting: timer first, then the managers.
				HeartbeatTimer.Stop();

				MovementManager.StopUpdatingMovement();
				LocationManager.StopUpdatingLocation();

				IsUpdatingData = false;
			}
		}

		#endregion

		#region Schedulertimer

		protected Timer HeartbeatTimer { get; }

		protected void ConfigureHeartbeatTimer()
		{
			// Example: UpdateInterval 0.05 gives a 50 ms period.
			HeartbeatTimer.Interval = UpdateInterval * 1000; //milliseconds
		}

		#endregion

		#region Device Managers

		protected void ConfigureLocationManager()
		{
			LocationManager.MinimumDisplacement = 0;
			LocationManager.Listener = this;
		}

		protected void ConfigureMovementManager()
		{
			MovementManager.UpdateInterval = UpdateInterval;
			MovementManager.Listener = this;
		}

		#endregion

		#region Timer Events

		/// <summary>
		/// System.Timers.Timer raises this on a thread-pool thread, so DataUpdated handlers run off
		/// the thread that started updates.
		/// </summary>
		protected void OnHeartbeatTimerElapsed(object sender, ElapsedEventArgs args)
		{
			if (DataAggregator.TryAggregateSensorData(out var deviceData))
			{
				DataUpdated?.Invoke(this, deviceData);
			}
		}

		#endregion

		#region IDeviceLocationListener

		/// <summary>
		/// Samples only enter the aggregator; subscribers see them on a later heartbeat that
		/// succeeds in aggregating.
		/// </summary>
		public void LocationUpdated(IDeviceLocationManager locationManager, Data.Models.LocationData location)
			=> DataAggregator.PutSensorData(location);

		public void LocationUpdateFailed(IDeviceLocationManager locationManager, Exception error)
		{
			DataUpdateError?.Invoke(this, error);

			// Restarts only a manager that was running, so a stopped manager stays stopped after
			// an error.
			if (locationManager.IsUpdatingLocation)
			{
				locationManager.StopUpdatingLocation();
				locationManager.StartUpdatingLocation();
			}
		}

		#endregion

		#region IDeviceMovementListener

		public void MovementUpdated(IDeviceMovementManager movementManager, MovementData movement)
			=> DataAggregator.PutSensorData(movement);

		public void MovementUpdateFailed(IDeviceMovementManager movementManager, Exception error)
		{
			DataUpdateError?.Invoke(this, error);

			// Same restart rule as for location failures.
			if (movementManager.IsUpdatingMovement)
			{
				movementManager.StopUpdatingMovement();
				movementManager.StartUpdatingMovement();
			}
		}

		#endregion
	}
}
