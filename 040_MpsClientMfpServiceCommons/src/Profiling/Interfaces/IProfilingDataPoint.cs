using System;

namespace Mps.Client.Mfp.Service.Commons.Profiling.Interfaces
{
    public interface IProfilingDataPoint
    {
        string Category { get; set; }

        string Vendor { get; set; }

        string Message { get; set; }

        DateTime TimeStamp { get; set; }

        long RawTimeStamp { get; set; }
    }
}
