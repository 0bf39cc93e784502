/*
 * Lets callers change a device data service's UpdateInterval temporarily and undo the changes in
 * reverse order. Each service gets its own stack in a static dictionary: ReplaceUpdateInterval
 * pushes the current interval before setting the new one, and RestoreUpdateInterval pops and
 * reapplies it. For example, starting from 0.1, replacing with 0.02 then 0.01 and restoring twice
 * goes back to 0.02 and then to 0.1.
 */
using System;
using System.Collections.Generic;

namespace CyleRa.Compete.Device.Data.Interfaces
{
    public static class DeviceDataServiceExtensions
    {
        static DeviceDataServiceExtensions()
        {
            UpdateIntervalStack = new Dictionary<IDeviceDataService, Stack<double>>();
        }

        private static IDictionary<IDeviceDataService, Stack<double>> UpdateIntervalStack { get; set; }

        public static void ReplaceUpdateInterval(this IDeviceDataService deviceDataService, double updateInterval)
        {
            try
            {
                // If setting the interval throws InvalidOperationException after the push, the old
                // value stays on the stack and the next Restore simply reapplies it.
                GetOrCreateUpdateIntervalStack(deviceDataService).Push(deviceDataService.UpdateInterval);
                deviceDataService.UpdateInterval = updateInterval;
            }
            catch (System.InvalidOperationException)
            {
                // ignored
            }
        }

        public static void RestoreUpdateInterval(this IDeviceDataService deviceDataService)
        {
            try
            {
                // Pop on an empty stack throws InvalidOperationException, which is caught, so a
                // Restore with no matching Replace leaves the interval unchanged.
                double old = GetOrCreateUpdateIntervalStack(deviceDataService).Pop();
                deviceDataService.UpdateInterval = old;
            }
            catch (System.InvalidOperationException)
            {
                // ignored
            }
        }

        private static Stack<double> GetOrCreateUpdateIntervalStack(IDeviceDataService deviceDataService)
        {
            if (!UpdateIntervalStack.TryGetValue(deviceDataService, out var intervalStack))
            {
                intervalStack = new Stack<double>();
                UpdateIntervalStack[deviceDataService] = intervalStack;
            }
            return intervalStack;
        }
    }
}
