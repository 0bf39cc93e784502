// Stands in for Android.Hardware.SensorManager (Mono.Android): the device's accelerometer and gyroscope.
// The device moves as a recording in the form the app's data recordings keep (a JSON object whose "SensorData"
// frames carry "Timestamp" in seconds, "AccelerationX/Y/Z" in g and "RotationX/Y/Z" in rad/s): the file
// CYLERA_DEVICE_MOTION names, else the "MOTION" entry of the JSON file CYLERA_DEVICE_SETTINGS names (a path
// relative to that file). It plays once, from when the app first listens to a motion sensor, or from a
// PlayMotion call (the host's "motion" command); after and without one the device lies still at its last position
// (flat: 1 g up the z axis). A listener hears on the UI thread, one reading per sampling period, the frames one
// after another (skipping ahead when it listens slower than the recording's pace), then the last position; the
// gyroscope's reading comes before the accelerometer's.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading;
using Android.App;
using Android.Runtime;

namespace Android.Hardware
{
    [Register("android/hardware/SensorManager", DoNotGenerateAcw = true)]
    public sealed class SensorManager : Java.Lang.Object
    {
        public const float StandardGravity = 9.80665f;

        readonly Sensor accelerometer = new Sensor(SensorType.Accelerometer);
        readonly Sensor gyroscope = new Sensor(SensorType.Gyroscope);
        readonly Dictionary<ISensorEventListener, Listening> listeners = new Dictionary<ISensorEventListener, Listening>();
        Motion motion;

        SensorManager()
        {
        }

        /// <summary>The device's sensors.</summary>
        internal static SensorManager Device { get; } = new SensorManager();

        public Sensor GetDefaultSensor(SensorType type) => type == SensorType.Accelerometer ? accelerometer : type == SensorType.Gyroscope ? gyroscope : null;

        public bool RegisterListener(ISensorEventListener listener, Sensor sensor, SensorDelay samplingPeriodUs)
        {
            lock (listeners)
            {
                // The golfer starts moving as the setting's recording once the app first listens.
                motion ??= Motion.Load(SettingPath());
                if (!listeners.TryGetValue(listener, out var listening))
                {
                    listeners[listener] = listening = new Listening(this, listener);
                }

                listening.Add(sensor, (int)samplingPeriodUs > (int)SensorDelay.Normal ? (int)samplingPeriodUs : new[] { 0, 20000, 66667, 200000 }[(int)samplingPeriodUs]);
            }

            return true;
        }

        public void UnregisterListener(ISensorEventListener listener)
        {
            lock (listeners)
            {
                if (listeners.Remove(listener, out var listening))
                {
                    listening.Stop();
                }
            }
        }

        /// <summary>
        /// The stand-in's way in for the golfer: the device moves from now as the recording at that path describes (the
        /// setting's recording when none is given).
        /// </summary>
        public static void PlayMotion(string recordingPath = null)
        {
            var sensors = Device;
            var played = Motion.Load(recordingPath ?? SettingPath());
            lock (sensors.listeners)
            {
                sensors.motion = played;
            }
        }

        static string SettingPath()
        {
            var path = Environment.GetEnvironmentVariable("CYLERA_DEVICE_MOTION");
            if (!string.IsNullOrEmpty(path))
            {
                return path;
            }

            var settings = Environment.GetEnvironmentVariable("CYLERA_DEVICE_SETTINGS");
            if (string.IsNullOrEmpty(settings) || !File.Exists(settings))
            {
                return null;
            }

            using var document = JsonDocument.Parse(File.ReadAllText(settings));
            return document.RootElement.TryGetProperty("MOTION", out var value) && value.ValueKind == JsonValueKind.String
                ? Path.Combine(Path.GetDirectoryName(Path.GetFullPath(settings)), value.GetString())
                : null;
        }

        /// <summary>A recording as the device plays it: each frame's offset from the first (s) and its six values.</summary>
        sealed class Motion
        {
            static readonly float[] Flat = { 0, 0, 1, 0, 0, 0 };
            readonly (double Offset, float[] Values)[] frames;
            readonly Stopwatch clock = Stopwatch.StartNew();

            Motion((double, float[])[] frames)
            {
                this.frames = frames;
            }

            public static Motion Load(string path)
            {
                if (string.IsNullOrEmpty(path))
                {
                    return new Motion(new (double, float[])[0]);
                }

                using var document = JsonDocument.Parse(File.ReadAllText(path));
                var data = document.RootElement.GetProperty("SensorData").EnumerateArray().ToList();
                var start = data.Count > 0 ? data[0].GetProperty("Timestamp").GetDouble() : 0;
                return new Motion(data.Select(f => (f.GetProperty("Timestamp").GetDouble() - start,
                    new[] { "AccelerationX", "AccelerationY", "AccelerationZ", "RotationX", "RotationY", "RotationZ" }.Select(n => (float)f.GetProperty(n).GetDouble()).ToArray())).ToArray());
            }

            /// <summary>How many frames have been played by now.</summary>
            public int Due()
            {
                var now = clock.Elapsed.TotalSeconds;
                var due = 0;
                while (due < frames.Length && frames[due].Offset <= now)
                {
                    due++;
                }

                return due;
            }

            /// <summary>The device's position at a frame: past the last, where the last left it.</summary>
            public float[] At(int frame) => frames.Length == 0 ? Flat : frames[Math.Min(frame, frames.Length - 1)].Values;
        }

        /// <summary>One listener's sensors, its rate, and how far into the motion it has heard.</summary>
        sealed class Listening
        {
            readonly SensorManager sensors;
            readonly ISensorEventListener listener;
            List<Sensor> heard = new List<Sensor>();
            Timer timer;
            int periodUs = int.MaxValue;
            Motion seen;
            int next;
            int busy;

            public Listening(SensorManager sensors, ISensorEventListener listener)
            {
                this.sensors = sensors;
                this.listener = listener;
                seen = sensors.motion;
                next = Math.Max(0, seen.Due() - 1);
            }

            public void Add(Sensor sensor, int samplingPeriodUs)
            {
                if (!heard.Contains(sensor))
                {
                    heard = heard.Append(sensor).OrderBy(s => s.Type == SensorType.Accelerometer).ToList();
                }

                if (samplingPeriodUs < periodUs)
                {
                    periodUs = samplingPeriodUs;
                    timer?.Dispose();
                    var period = TimeSpan.FromMilliseconds(Math.Max(1, periodUs / 1000));
                    timer = new Timer(_ => Tick(), null, period, period);
                }
            }

            public void Stop() => timer?.Dispose();

            void Tick()
            {
                if (Interlocked.Exchange(ref busy, 1) == 1)
                {
                    return;
                }

                try
                {
                    float[] values;
                    lock (sensors.listeners)
                    {
                        if (sensors.motion != seen)
                        {
                            seen = sensors.motion;
                            next = 0;
                        }

                        // The next frame, unless the listener fell behind the recording's pace (a slower rate).
                        var frame = Math.Max(next, seen.Due() - 3);
                        values = seen.At(frame);
                        next = frame + 1;
                    }

                    Instrumentation.RunOnUi(() =>
                    {
                        foreach (var sensor in heard)
                        {
                            lock (sensors.listeners)
                            {
                                if (!sensors.listeners.TryGetValue(listener, out var current) || current != this)
                                {
                                    return;
                                }
                            }

                            listener.OnSensorChanged(new SensorEvent(sensor, sensor.Type == SensorType.Accelerometer
                                ? new[] { values[0] * StandardGravity, values[1] * StandardGravity, values[2] * StandardGravity }
                                : new[] { values[3], values[4], values[5] }));
                        }
                    });
                }
                finally
                {
                    Volatile.Write(ref busy, 0);
                }
            }
        }
    }
}
