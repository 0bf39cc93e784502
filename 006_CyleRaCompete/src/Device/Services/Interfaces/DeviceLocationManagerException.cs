/*
 * Exception type for location manager failures, with an optional message and no extra data.
 */
using System;

namespace CyleRa.Compete.Device.Services.Interfaces
{
	public class DeviceLocationManagerException : Exception
	{
		#region Constructors

		public DeviceLocationManagerException() : base()
		{
		}

		public DeviceLocationManagerException(string message) : base(message)
		{
		}

		#endregion
	}
}
