/*
 * One recorded swing: the device samples plus labels for template, device type and position. Only
 * members marked DataMember are serialized, so a payload carries Identifier, the three labels and
 * SensorData, but not Uploaded, Name or the raw Data list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using CyleRa.Compete.Device.Data.Interfaces;
using CyleRa.Compete.Device.Data.Models;

namespace CyleRa.Compete.DataRecording.Models
{
    [DataContract]
    public class DataRecord: IGolferSwingDataFrame
    {
        public string Id { get; set; }
        public bool Uploaded { get; set; }
        public string Name { get; set; }
        public IList<DeviceData> Data { get; set; }

        public DeviceData FirstItem => Data?.FirstOrDefault();
        public DeviceData LastItem => Data?.LastOrDefault();

        /// <summary>
        /// Both times are null when Data is null or empty, and they come from the first and last
        /// samples in list order.
        /// </summary>
        public DateTime? StartTime => FirstItem?.Time;
        public DateTime? StopTime => LastItem?.Time;

        [DataMember]
        public string Identifier => Id;

        [DataMember]
        public SwingTemplate SwingTemplate { get; set; }

        [DataMember]
        public DeviceType DeviceType { get; set; }

        [DataMember]
        public DevicePosition DevicePosition { get; set; }

        [DataMember]
        public ISensorDataFrame[] SensorData => Data?.ToArray();        // Copy to array
    }
}
