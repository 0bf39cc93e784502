/*
 * JSON body for an ingest event, where the DataMember names set the camelCase keys. Parameters
 * holds the swing record, which Newtonsoft serializes by its runtime type.
 */
using System.Runtime.Serialization;
using CyleRa.Compete.Device.Data.Interfaces;
using Newtonsoft.Json;

namespace CyleRa.Compete.DataRecording.Services
{
	[DataContract]
	public class EventRequestData
	{
		/// <summary>
		/// Set by the uploader to Unix time in seconds.
		/// </summary>
		[DataMember(Name = "eventTimestamp")]
		public long EventTimestamp { get; set; }

		[DataMember(Name = "eventType")]
		public string EventType { get; set; }

		[DataMember(Name = "customerId")]
		public string CustomerId { get; set; }

		[DataMember(Name = "deviceId")]
		public string DeviceId { get; set; }

		[DataMember(Name = "parameters")]
        public IGolferSwingDataFrame Parameters { get; set; }    // Kept to interface for serialization
	}
}
