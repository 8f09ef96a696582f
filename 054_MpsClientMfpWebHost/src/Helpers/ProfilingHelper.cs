/*
 * Shifts client-recorded profiling timestamps onto the server clock by measuring how far the
 * client time lags the server's.
 */
using Mps.Client.Mfp.Service.Commons.Profiling.Interfaces;
using System;
using System.Collections.Generic;

namespace Mps.Client.Mfp.WebHost.Helpers
{
    public static class ProfilingHelper
    {
        public static TimeSpan CalculateClientTimeOffset(long clientTime, DateTime? currentServerTime = null)
        {
            DateTime clientTimeAsDateTime;
            DateTime now = currentServerTime ?? DateTime.Now;
            // clientTime is milliseconds since the Unix epoch. If the server clock reads 3,000 ms
            // past that point, the result is +3 s.
            clientTimeAsDateTime = (new DateTime(1970, 1, 1)).AddMilliseconds(clientTime);
            return now - clientTimeAsDateTime;
        }

        public static IEnumerable<IProfilingDataPoint> CorrectLogDateTimesGivenOffset(TimeSpan offset, IEnumerable<IProfilingDataPoint> logs)
        {
            foreach (IProfilingDataPoint dataP in logs)
            {
                // Each point is changed in place, and the same sequence is returned.
                dataP.TimeStamp = dataP.TimeStamp.Add(offset);
            }
            return logs;
        }
    }
}
