/*
 * Holds one timing checkpoint with its category, vendor name, message and timestamp, and exposes
 * that timestamp as a millisecond count.
 */
using System;
using Mps.Client.Mfp.Service.Commons.Profiling.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;

namespace Mps.Client.Mfp.Service.Commons.Profiling.Implementation
{
public class ProfilingDataPoint : IProfilingDataPoint
	{
		public string Category { get; set; }
		public string Vendor { get; set; }
		public string Message { get; set; }
		public DateTime TimeStamp { get; set; }

		public long RawTimeStamp
		{
			get
			{
				// Counts whole milliseconds from midnight 1970-01-01 with no time-zone conversion,
				// truncating fractions; for example, 1970-01-01 00:00:01.5 gives 1500.
				return (long) TimeStamp.Subtract(new DateTime(1970, 1, 1)).TotalMilliseconds;
			}
			set
			{
				TimeStamp = new DateTime(1970, 1, 1).AddMilliseconds(value);
			}
		}

		public ProfilingDataPoint()
		{
			
		}

		public ProfilingDataPoint(Category category, Vendor vendor, string message)
		{
			Vendor = vendor.ToString();
			Category = category.Value;
			Message = message;
			// Local clock time at construction.
			TimeStamp = DateTime.Now;
		}
	}	
}
