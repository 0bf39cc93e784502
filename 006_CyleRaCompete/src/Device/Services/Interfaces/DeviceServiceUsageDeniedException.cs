/*
 * Thrown when a device service operation is attempted after authorization was denied.
 */
using System;

namespace CyleRa.Compete.Device.Services.Interfaces
{
	public class DeviceServiceUsageDeniedException : Exception
	{
		#region Constructors

		public DeviceServiceUsageDeniedException() : base()
		{
		}

		#endregion
	}
}
