// Stands in for Microsoft.Maui.Devices.DeviceIdiom: the kind of device (phone, tablet, ...), named.
using System;

namespace Microsoft.Maui.Devices
{
    public readonly struct DeviceIdiom
    {
        private readonly string name;

        private DeviceIdiom(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Only Phone exists here; MAUI also has Tablet and others.
        /// </summary>
        public static DeviceIdiom Phone { get; } = new DeviceIdiom("Phone");

        public static DeviceIdiom Create(string deviceIdiom)
        {
            ArgumentException.ThrowIfNullOrEmpty(deviceIdiom);
            return new DeviceIdiom(deviceIdiom);
        }

        public override string ToString() => name ?? string.Empty;
    }
}
