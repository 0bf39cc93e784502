/*
 * Reports pressure altitude on a repeating timer. Starting first waits for authorization. It then
 * begins subclass altimeter updates when IsAvailable is true, and starts a 15-second timer that
 * also fires once immediately. Each tick runs at most one update. When IsAvailable is false, the
 * update reports the location's own altitude. Otherwise it refreshes sea-level pressure from
 * location and weather at most every 30 seconds, then combines that with LastAltimeterPressure,
 * which this class only reads. Results go out through PressureAltitudeUpdated.
 */
using CyleRa.Compete.Device.Data.Models;
using CyleRa.Compete.Device.Services.DataTypes;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.Library;
using CyleRa.Compete.Services.Weather.Interfaces;
using System;
using System.Threading.Tasks;
using System.Timers;

namespace CyleRa.Compete.Device.Services.Managers
{
	public abstract class BaseDeviceAltimeterManager : BaseDeviceServiceManager, IDeviceAltimeterManager
	{
		#region Constants

		/// <summary>
		/// Fallback used when the weather service returns no conditions or no sea-level value.
		/// </summary>
		private const double MeanSealevelPressure = 1013.25; //hPA

		/// <summary>
		/// Minimum seconds between location and weather fetches for sea-level pressure.
		/// </summary>
		private const float LocationUpdateInterval = 30; //seconds
		/// <summary>
		/// Timer period in seconds; multiplied by 1000 because System.Timers.Timer takes
		/// milliseconds.
		/// </summary>
		private const float AltitudeUpdateInterval = 15; //seconds

		#endregion

		#region Properties

		public abstract override bool IsAvailable { get; }

		public abstract override AuthorizationStatus AuthorizationStatus { get; }

		protected Timer AltitudeUpdateTimer { get; set; }

		/// <summary>
		/// Sea-level pressure is stored after HectopascalToMillibar; both values feed
		/// PressureAltitude.GetPressureAltitude.
		/// </summary>
		protected double? LastSealevelPressure { get; set; }
		protected double? LastAltimeterPressure { get; set; }

		/// <summary>
		/// Null until the first successful location fetch; read as MinValue, so the first update
		/// with IsAvailable true always fetches.
		/// </summary>
		protected DateTime? LastLocationFetchDate { get; set; }

		protected Task AltimeterUpdateTask { get; set; }

		#endregion

		#region Dependencies

		protected IWeatherService WeatherService { get; }

		protected IDeviceLocationManager LocationManager { get; }

		#endregion

		#region Constructors

		public BaseDeviceAltimeterManager(IWeatherService weatherService, IDeviceLocationManager locationManager)
		{
			WeatherService = weatherService ?? throw new ArgumentNullException(nameof(weatherService));
			LocationManager = locationManager ?? throw new ArgumentNullException(nameof(locationManager));
		}

		#endregion

		#region BaseDeviceServiceManager

		/// <summary>
		/// RequestAuthorization passes this to RequestServiceAuthorization, so altitude tracking
		/// asks for the Always level.
		/// </summary>
		public override AuthorizationType PreferredAuthorization
			=> AuthorizationType.Always;

		protected abstract override void RequestServiceAuthorization(AuthorizationType authorizationType);

		#endregion

		#region IDeviceAltimeterManager

		public event EventHandler<double> PressureAltitudeUpdated;

		public bool IsUpdatingPressureAltitude { get; protected set; }

		public void StartUpdatingPressureAltitude()
		{
			// Returns at once; the body runs on a background task only after authorization is
			// granted, so IsUpdatingPressureAltitude turns true later than this call returns.
			PerformOperation(() =>
			{
				if (!IsUpdatingPressureAltitude)
				{
					if (IsAvailable) {
						StartAltimeterUpdates();
					}

					// The timer runs even when IsAvailable is false, because each tick then falls
					// back to the location's altitude.
					StartAltitudeUpdateTimer();

					IsUpdatingPressureAltitude = true;
				}
			});
		}

		protected abstract void StartAltimeterUpdates();

		/// <summary>
		/// Unlike starting, stopping runs synchronously and does not wait for authorization.
		/// </summary>
		public void StopUpdatingPressureAltitude()
		{
			if (IsUpdatingPressureAltitude)
			{
				if (IsAvailable) {
					StopAltimeterUpdates();
				}

				StopAltitudeUpdateTimer();

				IsUpdatingPressureAltitude = false;
			}
		}

		protected abstract void StopAltimeterUpdates();

		#endregion

		#region Action Helpers 

		protected void StartAltitudeUpdateTimer()
		{
			// Stopping discards the timer, so each start after a stop builds a fresh one and
			// subscribes the handler exactly once.
			if (AltitudeUpdateTimer == null)
			{
				AltitudeUpdateTimer = new Timer
				{
					Enabled = false,
					AutoReset = true
				};

				AltitudeUpdateTimer.Elapsed += OnAltitudeUpdateTimerElapsed;
				AltitudeUpdateTimer.Interval = AltitudeUpdateInterval * 1000; //milliseconds
			}

			AltitudeUpdateTimer?.Start();

			// The null arguments are harmless because the handler never reads them.
			OnAltitudeUpdateTimerElapsed(null, null);//Want to report one immediately
		}

		protected void StopAltitudeUpdateTimer()
		{
			if (AltitudeUpdateTimer != null)
			{
				AltitudeUpdateTimer.Stop();
				AltitudeUpdateTimer.Elapsed -= OnAltitudeUpdateTimerElapsed;
				AltitudeUpdateTimer = null;
			}
		}

		protected void OnAltitudeUpdateTimerElapsed(object sender, ElapsedEventArgs e)
		{
			// Skips the tick while an update is in flight, so slow location or weather calls never
			// overlap; the continuation clears the slot even when the update faults. The slot is
			// taken before the continuation is attached: an update that ends at once could
			// otherwise clear it first, and the slot would stay taken for good.
			if (AltimeterUpdateTask == null)
			{
				var update = AltimeterUpdateTask = UpdatePressureAltitude();
				update.ContinueWith((task) =>
				{
					AltimeterUpdateTask = null;
				});
			}
		}

		protected async Task UpdatePressureAltitude()
		{
			// Without IsAvailable, the location altitude is reported only when VerticalAccuracy is
			// above zero.
			if (!IsAvailable)
			{
				// get location altitude
				var location = await LocationManager.RequestLocation();
				if (location != null && location.VerticalAccuracy > 0)
				{
					PressureAltitudeUpdated?.Invoke(this, location.Altitude);
				}

				return;
			}

			// Example: a fetch at 10:00:00 means the next one happens on the first tick after
			// 10:00:30, so with 15-second ticks roughly every other tick.
			if ((LastLocationFetchDate ?? DateTime.MinValue).AddSeconds(LocationUpdateInterval) < DateTime.Now)
			{
				//Fetch Location and weather for SealevelPressure
				var location = await LocationManager.RequestLocation();

				// A null location leaves LastLocationFetchDate unchanged, so the next tick tries
				// again.
				if (location != null)
				{
					// Stamped before the weather call, so a weather failure also waits a full
					// interval before retrying.
					LastLocationFetchDate = DateTime.Now;

					// If weather data is unavailable, any earlier sea-level pressure stays in use.
					try
					{
						var pressure = (await WeatherService.GetCurrentConditions(location.Coordinate))?.SealevelPressure ?? MeanSealevelPressure;
						LastSealevelPressure = pressure.HectopascalToMillibar();
					}
					catch (WeatherDataNotAvailableException)
					{
					}
				}
			}

			if (LastAltimeterPressure.HasValue)
			{
				if (LastSealevelPressure.HasValue)
				{
					var altitude = PressureAltitude.GetPressureAltitude(LastAltimeterPressure.Value, LastSealevelPressure.Value);

					PressureAltitudeUpdated?.Invoke(this, altitude);
				}
				else { /* We'll have to wait for a pressure reading*/ }
			}
			else { /* We're a timer going off, we don't do anything until we have a pressure */ }
		}

		#endregion
	}
}
