/*
 * Filters device records to an inclusive time window with an optional cap on their count. Queries
 * are built only through the nested Builder. The Builder starts from an unbounded range and no
 * limit, ignores an invalid range or limit, and copies its settings into a query whose values
 * outside code cannot set.
 */
using System;
using System.Collections.Generic;
using CyleRa.Compete.Device.Data.Interfaces;
using CyleRa.Compete.Device.Data.Models;

namespace CyleRa.Compete.Device.Services.Services
{
	public class DeviceRecordQuery
	{
		#region Properties

		public DateTime TimeRangeStart { get; protected set; }

		public DateTime TimeRangeEnd { get; protected set; }

		public int Limit { get; protected set; }

		#endregion

		#region Constructor

		protected DeviceRecordQuery() 
		{
		}

		#endregion

		#region Action

		/// <summary>
		/// Keeps records in provider order and stops once Limit matches are collected; a Limit of 0
		/// means no cap, and a null provider yields an empty list.
		/// </summary>
		public IEnumerable<DeviceData> ExecuteQuery(IDeviceDataProvider? dataRecordProvider)
		{
			var records = new List<DeviceData>();

			foreach (var record in dataRecordProvider?.Data ?? new List<DeviceData>())
			{
				if (Limit > 0 && records.Count >= Limit) {
					break;
				}

				if (record.Time >= TimeRangeStart && record.Time <= TimeRangeEnd)
				{
					records.Add(record);
				}
			}

			return records;
		}

		#endregion

		#region DeviceRecordQuery.Builder Nested Class

		public class Builder
		{
			protected DateTime timeRangeStart = DateTime.MinValue;
			protected DateTime timeRangeEnd = DateTime.MaxValue;

			protected int limit = 0;

			public DeviceRecordQuery Build()
				=> new DeviceRecordQuery
				{
					TimeRangeStart = timeRangeStart,
					TimeRangeEnd = timeRangeEnd,
					Limit = limit
				};

			/// <summary>
			/// A start later than the end is ignored, leaving the previous range in place.
			/// </summary>
			public Builder SetTimeRange(DateTime start, DateTime end)
			{
				if(start <= end)
				{
					timeRangeStart = start;
					timeRangeEnd = end;
				}

				return this;
			}

			/// <summary>
			/// A negative span puts the end before the start, so the query then matches no records.
			/// </summary>
			public Builder SetTimeRange(DateTime startTime, TimeSpan spanAfter)
			{
				timeRangeStart = startTime;
				timeRangeEnd = startTime.Add(spanAfter);

				return this;
			}

			public Builder SetTimeRange(TimeSpan spanBefore, DateTime endTime)
			{
				timeRangeEnd = endTime;
				timeRangeStart = endTime.Subtract(spanBefore);

				return this;
			}

			/// <summary>
			/// Negative limits are ignored; 0 removes the cap.
			/// </summary>
			public Builder SetLimit(int limit)
			{
				if (limit >= 0) {
					this.limit = limit;
				}

				return this;
			}
		}

		#endregion
	}
}
