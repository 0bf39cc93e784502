// Stands in for Microsoft.Maui.Devices.DevicePlatform: an operating system, compared by name.
using System;

namespace Microsoft.Maui.Devices
{
    public readonly struct DevicePlatform : IEquatable<DevicePlatform>
    {
        private readonly string name;

        private DevicePlatform(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Only Android and iOS exist here; MAUI also has WinUI, MacCatalyst and other platforms.
        /// </summary>
        public static DevicePlatform Android { get; } = new DevicePlatform("Android");

        public static DevicePlatform iOS { get; } = new DevicePlatform("iOS");

        public static DevicePlatform Create(string platform)
        {
            ArgumentException.ThrowIfNullOrEmpty(platform);
            return new DevicePlatform(platform);
        }

        public bool Equals(DevicePlatform other) => string.Equals(name, other.name, StringComparison.OrdinalIgnoreCase);

        public override bool Equals(object obj) => obj is DevicePlatform other && Equals(other);

        public override int GetHashCode() => name == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(name);

        public override string ToString() => name ?? string.Empty;

        public static bool operator ==(DevicePlatform left, DevicePlatform right) => left.Equals(right);

        public static bool operator !=(DevicePlatform left, DevicePlatform right) => !left.Equals(right);
    }
}
