/*
 * A profiling payload with its own typed Checkpoints list that can be turned back into a plain
 * BulkProfilingData.
 */
using Mps.Client.Mfp.Service.Commons.Profiling.Implementation;
using Mps.Client.Mfp.Service.Commons.Profiling.Interfaces;
using System.Collections.Generic;

namespace Mps.Client.Mfp.WebHost.Implementation
{
    public class WebBulkProfilingData : BulkProfilingData
    {
        public List<ProfilingDataPoint> Checkpoints { get; set; }

        public BulkProfilingData ToBulkProfilingData()
        {
            // The new object shares the same list reference; the points are not copied.
            return new BulkProfilingData
            {
                Checkpoints = this.Checkpoints,
                TimeOffset = this.TimeOffset
            };
        }
    }
}
