/*
 * Carries the outcome of a device information lookup: a success flag with an optional error
 * message and caught exception.
 */
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Interface;
using System;

namespace ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Implementation
{
   public class DeviceInfoProviderResult : IDeviceInfoProviderResult
    {
        public bool Success {get; set;}
        public string ErrorMessage {get; set; }
        public Exception Exception {get; set; }
    }
}
