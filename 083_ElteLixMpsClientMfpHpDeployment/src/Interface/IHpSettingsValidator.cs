/*
 * Contract for checking a device's HP deployment state. Read-only flags report whether the
 * top-level button, statistics, authentication, authorization and callback agent are in place.
 * Validation methods take the setup details and return a bool, with LastError and Exception
 * describing failures.
 */
using mps.client.mfp.deployment.common.Interface;
using System;

namespace ElteLix.Mps.Client.Mfp.Hp.Deployment.Interface
{
    public interface IHpSettingsValidator
    {
        bool IsTopLevelButtonInstalled { get; }
        bool IsStatisticsRegistered { get; }
        bool IsAuthenticationRegistered { get; }
        bool IsAuthorizationRegistered { get; }
        bool IsCallbackAgentRegistered { get; }
        string LastError { get; set; }
        Exception Exception { get; set; }
        bool ValidateDeviceSettings(IHpDeviceSetupDetails details);
        bool IsSolutionInstalled(IHpDeviceSetupDetails details);
        bool ValidateDeviceHasNeededCertificates(IHpDeviceSetupDetails details);
        bool ValidateServerSettings(IHpDeviceSetupDetails details);
        /// <summary>
        /// The out parameter returns the minimum firmware version that was checked against.
        /// </summary>
        bool IsDeviceFirmwareVersionOk(IHpDeviceSetupDetails details, out string minFirmwareRequired);
    }
}
