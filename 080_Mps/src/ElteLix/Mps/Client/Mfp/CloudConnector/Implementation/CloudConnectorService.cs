/*
 * Exposes the cloud connector as a child service and passes Start, Stop and Dispose through to it.
 * On a cloud-based site service no connector exists, so all three calls do nothing.
 */
using System;
using Mps.Client.Mfp.CloudConnector.Interfaces;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace ElteLix.Mps.Client.Mfp.CloudConnector.Implementation
{
    internal sealed class CloudConnectorService : IChildService, IDisposable
    {
        public readonly ICloudConnector _cloudConnector;        

        public CloudConnectorService(ISecurePullPrintEnvironment securePullPrintEnvironment,
            Func<ICloudConnector> cloudConnectorFactory)
        {
            // The factory runs only for non-cloud sites; otherwise the field stays null.
            _cloudConnector = securePullPrintEnvironment.IsCloudBasedSiteService ? null : cloudConnectorFactory();  
        }

        public void Dispose()
        {
            _cloudConnector?.Dispose();
        }

        public void Start()
        {
            _cloudConnector?.Start();
        }

        public void Stop()
        {            
            _cloudConnector?.Stop();
        }
    }
}
