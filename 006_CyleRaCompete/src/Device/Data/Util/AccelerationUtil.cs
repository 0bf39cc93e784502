/*
 * Computes the Euclidean length of an acceleration vector from its three axis components.
 */
using System;
using CyleRa.Compete.Library;

namespace CyleRa.Compete.Device.Data.Util
{
	public static class AccelerationUtil
	{
		#region Action

		public static double GetMagnitude(this Acceleration a)
			=> Math.Sqrt(a.X * a.X + a.Y * a.Y + a.Z * a.Z);

		#endregion
	}
}
