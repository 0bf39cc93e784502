// Part of the Android stand-in (no Mono.Android counterpart): the app's default shared preferences.
// What writes them on a device is Java code (an SDK keeping its values); none runs here, so every
// key answers its default.
using System;

namespace Android.Content
{
    internal sealed class DefaultSharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        static readonly Lazy<DefaultSharedPreferences> instance = new Lazy<DefaultSharedPreferences>(() => new DefaultSharedPreferences());

        DefaultSharedPreferences()
        {
        }

        public static DefaultSharedPreferences Instance => instance.Value;

        public string GetString(string key, string defValue) => defValue;
    }
}
