using System.Collections.Generic;

namespace Mps.Client.Mfp.Service.Commons.Profiling.Interfaces
{
    public interface IBulkProfilingData
    {
        IEnumerable<IProfilingDataPoint> Checkpoints { get; set; }

        long TimeOffset { get; set; }
    }
}
