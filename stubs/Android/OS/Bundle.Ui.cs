// Stands in for Android.OS.Bundle (Mono.Android), the UI half: a map of keys to values.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Provider;

namespace Android.OS
{
    public sealed partial class Bundle
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public Bundle()
        {
        }

        public ICollection<string> KeySet() => values.Keys.ToList();

        public void PutString(string key, string value) => values[key] = value;

        public void PutInt(string key, int value) => values[key] = value;

        public void PutLong(string key, long value) => values[key] = value;

        public void PutBoolean(string key, bool value) => values[key] = value;

        public string GetString(string key) => Get<string>(key, null);

        public string GetString(string key, string defaultValue) => Get(key, defaultValue);

        public int GetInt(string key) => Get(key, 0);

        public int GetInt(string key, int defaultValue) => Get(key, defaultValue);

        public long GetLong(string key) => Get(key, 0L);

        public long GetLong(string key, long defaultValue) => Get(key, defaultValue);

        public bool GetBoolean(string key) => Get(key, false);

        public bool GetBoolean(string key, bool defaultValue) => Get(key, defaultValue);

        /// <summary>The value under a key when it has the asked type (a missing or other-typed key gives the default, as in Android).</summary>
        T Get<T>(string key, T defaultValue) => key != null && values.TryGetValue(key, out var value) && value is T typed ? typed : defaultValue;

        /// <summary>The value under a key as the device shows it: a calendar event's begin and end time (ms since 1970) as the local time.</summary>
        internal string Shown(string key) => values[key] is long ms && (key == CalendarContract.ExtraEventBeginTime || key == CalendarContract.ExtraEventEndTime)
            ? DateTimeOffset.FromUnixTimeMilliseconds(ms).LocalDateTime.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture) : values[key]?.ToString();

        public override string ToString() => "Bundle[{" + string.Join(", ", values.Select(p => p.Key + "=" + p.Value)) + "}]";
    }
}
