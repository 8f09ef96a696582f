/*
 * Owns an auth browser server that callers start and stop, and dispose when finished.
 */
using System;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade;

namespace Mps.Client.Mfp.Km.OpenApiService.Interface
{
    public interface IAuthenticationBrowserService : IDisposable
    {
        AuthBrowserServer AuthenticationBrowserServer { get; }
        void Start();
        void Stop();
    }
}
