/*
 * Holds a batch of profiling data points and a TimeOffset value; assigning Checkpoints copies the
 * given sequence into a private list, and assigning null is ignored, so the earlier points stay in
 * place.
 */
using Mps.Client.Mfp.Service.Commons.Profiling.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace Mps.Client.Mfp.Service.Commons.Profiling.Implementation
{
    public class BulkProfilingData : IBulkProfilingData
    {
        private List<IProfilingDataPoint> _dataPoints = new List<IProfilingDataPoint>();
        public IEnumerable<IProfilingDataPoint> Checkpoints
        {
            get { return _dataPoints; }
            set
            {
                if (value != null)
                {
                    _dataPoints = value.ToList();
                }
            }
        }
        public long TimeOffset { get; set; }
    }
}
