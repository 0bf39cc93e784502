/*
 * Exception type for movement manager failures, with an optional message and no extra data.
 */
using System;

namespace CyleRa.Compete.Device.Services.Interfaces
{
	public class DeviceMovementManagerException : Exception
	{
		#region Constructors

		public DeviceMovementManagerException() : base()
		{
		}

		public DeviceMovementManagerException(string message) : base(message)
		{
		}

		#endregion
	}
}
