/*
 * Collects timing checkpoints per device in memory and, on flush, writes them to the timing log as
 * per-step durations and a total. Each public method validates its arguments, then asks whether
 * profiling is enabled for the device's asset, and only then takes the instance lock to append to,
 * or log and empty, that device's list. Checkpoints arriving while profiling is disabled or
 * undeterminable are dropped. Lists are created on first use and emptied after each flush, but
 * their dictionary entries stay.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mps.Client.Mfp.Service.Commons.Exceptions;
using Mps.Client.Mfp.Service.Commons.Extensions;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.Profiling.Interfaces;
using Mps.Client.Mfp.Service.Commons.Utilities.Implementation;
using ElteLix.Mps.Client.Mfp.Constants;
using Microsoft.Extensions.Caching.Memory;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Service.Commons.Profiling.Implementation
{
	public class ProfilingService : IProfilingService
	{
		private readonly ILogProvider _logger;
		private readonly ISppSettingsService _sppSettingsService;
		private readonly ICustomerIdResolver _customerIdResolver;
		private readonly ICustomerContextHelper _customerContextHelper;
		/// <summary>
		/// Builds data points for the category/vendor/message overloads, so the injected factory
		/// decides how each timestamp is set.
		/// </summary>
		private readonly Func<Category, Vendor, string, IProfilingDataPoint> _CreateCheckpoint;
		/// <summary>
		/// Per instance and assigned once in the constructor, guarding this instance's data.
		/// </summary>
		private readonly object _lock;

		/// <summary>
		/// Keyed by the device id string exactly as passed, with ordinal comparison, so ids
		/// differing only in case get separate lists although they parse to the same Guid.
		/// </summary>
		private Dictionary<string, List<IProfilingDataPoint>> _profilingData = new Dictionary<string, List<IProfilingDataPoint>>();

		public ProfilingService(ILogProvider logger, ISppSettingsService sppSettingsService, ICustomerIdResolver customerIdResolver, 
			ICustomerContextHelper customerContextHelper, Func<Category, Vendor, string, IProfilingDataPoint> createCheckpoint )
		{
			_sppSettingsService = sppSettingsService;
			_lock = new object();
			_logger = logger;
			_customerIdResolver = customerIdResolver;
			_customerContextHelper = customerContextHelper;
			_CreateCheckpoint = createCheckpoint;
		}
		public bool IsProfilingEnabled(string deviceId)
		{
			var method = "[ProfilingService.IsProfilingEnabled]";
			try
			{
                // A device id that is not a Guid throws here. The catch turns that, and any
                // resolver or settings failure, into false. Both lookups block the calling thread
                // and run on every record or flush call.
                var assetId = Guid.Parse(deviceId);
                var customerId = _customerIdResolver.CustomerIdFromAssetIdAsync(assetId).GetAwaiter().GetResult();
                return _sppSettingsService.GetProfilingEnabledForAssetAsync(customerId, assetId).GetAwaiter().GetResult();
            }
			catch (Exception exception)
			{
				_logger.Runtime.LogError(Vendor.None,exception, method + " Error retrieving settings value.");
                return false;
            }
		}

		public void RecordCheckpoint(string deviceId, Category category, Vendor vendor, string message)
		{
			deviceId.NotNullOrEmpty(nameof(deviceId));
			category.NotNull(nameof(category));
			category.Value.NotNullOrEmpty(nameof(category.Value));
			message.NotNullOrEmpty(nameof(message));
			if (!IsProfilingEnabled(deviceId))
				return;

			// Dictionary and List are not thread-safe, so every read or write of _profilingData
			// happens under this lock.
			lock (_lock)
			{
				SaveDataPoint(deviceId, _CreateCheckpoint(category, vendor, message));
			}
		}

		public void RecordCheckpoint(string deviceId, IProfilingDataPoint dataPoint)
		{
			deviceId.NotNullOrEmpty(nameof(deviceId));
			dataPoint.NotNull(nameof(dataPoint));

			if (!IsProfilingEnabled(deviceId))
				return;

			lock (_lock)
			{
				SaveDataPoint(deviceId, dataPoint);
			}
		}

		public void RecordCheckpointAndFlush(string deviceId, Category category, Vendor vendor, string message)
		{
			deviceId.NotNullOrEmpty(nameof(deviceId));
			category.NotNull(nameof(category));
			category.Value.NotNullOrEmpty(nameof(category.Value));
			message.NotNullOrEmpty(nameof(message));

			if (!IsProfilingEnabled(deviceId))
				return;

			lock (_lock)
			{
				SaveDataPoint(deviceId, _CreateCheckpoint(category, vendor, message));
				// Saving and flushing under one lock keeps other threads from adding checkpoints
				// between the two steps.
				WriteAllDataAndClear(deviceId);
			}
		}

		public void RecordCheckpointAndFlush(string deviceId, IProfilingDataPoint lastDataPoint)
		{
			deviceId.NotNullOrEmpty(nameof(deviceId));
			lastDataPoint.NotNull(nameof(lastDataPoint));

			if (!IsProfilingEnabled(deviceId))
				return;

			lock (_lock)
			{
				SaveDataPoint(deviceId, lastDataPoint);
				WriteAllDataAndClear(deviceId);
			}
		}

		public void Flush(string deviceId)
		{
			deviceId.NotNullOrEmpty(nameof(deviceId));
			if (!IsProfilingEnabled(deviceId))
				return;

			lock (_lock)
			{
				WriteAllDataAndClear(deviceId);
			}
		}

		public void BulkRecordCheckpoints(string deviceId, IBulkProfilingData data)
		{
			deviceId.NotNullOrEmpty(nameof(deviceId));
			data.NotNull(nameof(data));

			if (!IsProfilingEnabled(deviceId))
				return;

			lock (_lock)
			{
				// Bulk input is always flushed immediately, together with anything already queued
				// for the device.
				SaveDataPoints(deviceId, data);
				WriteAllDataAndClear(deviceId);
			}
		}

		/// <summary>
		/// Callers must hold _lock.
		/// </summary>
		private IList<IProfilingDataPoint> GetOrInitializeProfileList(string deviceId)
		{
			if (!_profilingData.ContainsKey(deviceId))
				_profilingData[deviceId] = new List<IProfilingDataPoint>();

			return _profilingData[deviceId];
		}

		private void SaveDataPoint(string deviceId, IProfilingDataPoint dataPoint)
		{
			GetOrInitializeProfileList(deviceId).Add(dataPoint);
		}

		private void SaveDataPoints(string deviceId, IBulkProfilingData data)
		{
			var profileList = GetOrInitializeProfileList(deviceId);
			foreach (var checkpoint in data.Checkpoints)
			{
				profileList.Add(checkpoint);
			}
		}

		/// <summary>
		/// Example: checkpoints at 0, 2, 5 and 9 ms. The loop logs the 2 ms step as taking 2 ms and
		/// the 5 ms step as taking 3 ms. The last checkpoint is logged only with the 9 ms total, so
		/// its own 4 ms step is not shown. With a single checkpoint, first and last coincide, the
		/// loop does not run, and the total is zero.
		/// </summary>
		private void WriteAllDataAndClear(string deviceId)
		{
			var profileList = GetOrInitializeProfileList(deviceId);
			if (profileList.Count == 0)
				return;

			// OrderBy is stable, so checkpoints with equal timestamps keep their insertion order.
			var sortedCheckpoints = profileList.OrderBy(o => o.TimeStamp).ToList();

			var first = sortedCheckpoints[0];
			var last = sortedCheckpoints[sortedCheckpoints.Count - 1];
			var total = last.TimeStamp.Subtract(first.TimeStamp);

			// Parsing cannot fail here, because IsProfilingEnabled already parsed the id. A
			// resolver exception escapes the flush and skips Clear, so the data is kept for the
			// next flush.
			var customerId = _customerIdResolver.CustomerIdFromAssetIdAsync(Guid.Parse(deviceId)).GetAwaiter().GetResult();
			using (_customerContextHelper.BeginCustomerContext(customerId))
			{
				_logger.Timing.Log(first.Vendor.ToVendor(), "--------------------->");
				_logger.Timing.Log(first.Vendor.ToVendor(), "[" + deviceId + "][" + first.Category + "]" + "Timing started for operation: " + first.Message + " ");

				for (int i = 1; i < sortedCheckpoints.Count - 1; i++)
				{
					var cp1 = sortedCheckpoints[i - 1];
					var cp2 = sortedCheckpoints[i];

					var elapsed = cp2.TimeStamp.Subtract(cp1.TimeStamp);
					// The "g" format gives the short general form; for example, 2 ms prints as
					// 0:00:00.002.
					_logger.Timing.Log(cp2.Vendor.ToVendor(), $"[{deviceId}][{cp2.Category}]{cp2.Message} took {elapsed:g}");
				}
				_logger.Timing.Log(last.Vendor.ToVendor(), $"[{deviceId}][{last.Category}]Operation Complete: {last.Message}, total time: {total:g}");
				_logger.Timing.Log(first.Vendor.ToVendor(), "<--------------------");
			}

			// Empties the list in place rather than removing the dictionary entry.
			profileList.Clear();
		}

		private string GetFormattedTime(TimeSpan timeSpan)
		{
			return timeSpan.ToString("G");
		}
	}
}
