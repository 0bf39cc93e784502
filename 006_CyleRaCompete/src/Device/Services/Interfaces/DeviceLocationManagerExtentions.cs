/*
 * Lets callers change a location manager's desired accuracy for a while and later undo the change.
 * Each replace pushes the current accuracy onto a stack kept for that manager, and each restore
 * pops it back, so nested replace and restore pairs unwind last-in-first-out. All stacks live in
 * one static dictionary keyed by manager.
 */
using System;
using System.Collections.Generic;

namespace CyleRa.Compete.Device.Services.Interfaces
{
	public static class DeviceLocationManagerExtentions
	{
		private static IDictionary<IDeviceLocationManager, Stack<DeviceLocationAccuracy>> DesiredAccuracyStack { get; set; }

		static DeviceLocationManagerExtentions()
		{
			DesiredAccuracyStack = new Dictionary<IDeviceLocationManager, Stack<DeviceLocationAccuracy>>();
		}

		public static void ReplaceDesiredAccuracy(this IDeviceLocationManager locationManager, DeviceLocationAccuracy desiredAccuracy)
		{
			try {
				var stack = GetOrCreateDesiredAccuracyStack(locationManager);
				stack.Push(locationManager.DesiredAccuracy);
				locationManager.DesiredAccuracy = desiredAccuracy;
			} catch (InvalidOperationException) {
			}

		}

		public static void RestoreDesiredAccuracy(this IDeviceLocationManager locationManager)
		{
			try {
				var stack = GetOrCreateDesiredAccuracyStack(locationManager);
				// Popping an empty stack throws InvalidOperationException, which is swallowed, so
				// a restore with no matching replace leaves the accuracy unchanged.
				var accuracy = stack.Pop();
				locationManager.DesiredAccuracy = accuracy;
			} catch (InvalidOperationException) {
			}
		}

		private static Stack<DeviceLocationAccuracy> GetOrCreateDesiredAccuracyStack(IDeviceLocationManager locationManager)
		{
			if (!DesiredAccuracyStack.TryGetValue(locationManager, out var stack))
			{
				stack = new Stack<DeviceLocationAccuracy>();
				DesiredAccuracyStack[locationManager] = stack;
			}

			return stack;
		}
	}
}
