/*
 * Keeps the most recent location and movement samples and, on each TryAggregateSensorData call,
 * combines them into a new DeviceData appended to a bounded history. dataLock guards the two
 * latest-sample fields and listLock guards the history. The two locks are taken one at a time and
 * never nested, so sample writers and history readers don't wait on each other. Data hands out a
 * copy of the history.
 */
using CyleRa.Compete.Device.Data.Interfaces;
using CyleRa.Compete.Device.Data.Models;
using System;
using System.Collections.Generic;
using System.Threading;

namespace CyleRa.Compete.Device.Data.Services
{
    public class DeviceDataAggregator : ISensorDataAggregator, IDeviceDataProvider, IDisposable
    {
        /// <summary>
        /// History cap: adding record 3601 removes the oldest, so at most 3600 are kept.
        /// </summary>
        private const int DataCapacity = 3600;

        protected LocationData locationData;

        protected MovementData movementData;

        protected ReaderWriterLockSlim dataLock = new ReaderWriterLockSlim();

        protected ReaderWriterLockSlim listLock = new ReaderWriterLockSlim();

        protected IList<DeviceData> dataRecords = new List<DeviceData>();

        public DeviceDataAggregator()
        {
            locationData = null;
            movementData = null;
        }

        public virtual void Dispose()
        {
        }

        /// <summary>
        /// The lock covers copying the list; callers get a snapshot and read it outside the
        /// lock.
        /// </summary>
        public IList<DeviceData> Data
        {
            get
            {
                listLock.EnterReadLock();
                try
                {
                    return new List<DeviceData>(dataRecords);
                }
                finally
                {
                    listLock.ExitReadLock();
                }
            }
        }

        public void ClearData()
        {
            listLock.EnterWriteLock();
            try
            {
                dataRecords.Clear();
            }
            finally
            {
                listLock.ExitWriteLock();
            }
        }

        public virtual void PutSensorData(SensorData deviceData)
        {
            if (deviceData == null)
            {
                return;
            }
            dataLock.EnterWriteLock();
            try
            {
                // Null and other SensorData types are ignored, and a newer sample replaces the
                // stored one of its own type.
                if (deviceData is LocationData locationData)
                {
                    this.locationData = locationData;
                }
                if (deviceData is MovementData movementData)
                {
                    this.movementData = movementData;
                }
            }
            finally
            {
                dataLock.ExitWriteLock();
            }
        }

        public bool TryAggregateSensorData(out DeviceData deviceData)
        {
            deviceData = null;
            dataLock.EnterReadLock();
            try
            {
                // The new record references the stored sample objects rather than copies, and its
                // Time is set here when it is created. Either reference may still be null.
                deviceData = new DeviceData()
                {
                    Location = locationData,
                    Movement = movementData
                };
            }
            finally
            {
                dataLock.ExitReadLock();
            }
            listLock.EnterWriteLock();
            try
            {
                if (deviceData != null)
                {
                    dataRecords.Add(deviceData);
                    if (dataRecords.Count > DataCapacity)
                    {
                        // RemoveAt(0) on a List shifts every remaining element down by one.
                        dataRecords.RemoveAt(0);
                    }
                }
            }
            finally
            {
                listLock.ExitWriteLock();
            }
            // The record is always created, so this returns true whenever the call completes.
            return deviceData != null;
        }
    }
}
