/*
 * A disposable service that callers start and stop as a whole.
 */
using System;

namespace Mps.Client.Mfp.Km.OpenApiService.Interface
{
    public interface IPullPrintService : IDisposable
    {
        void Start();
        void Stop();
    }
}
