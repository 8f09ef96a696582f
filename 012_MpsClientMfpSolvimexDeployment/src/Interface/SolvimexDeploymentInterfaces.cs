using mps.client.mfp.deployment.common.Interface;
using Mps.Client.Mfp.Solvimex.Deployment.Implementation;
using Solvimex.Sdk.Interfaces;

namespace Mps.Client.Mfp.Solvimex.Deployment.Interface
{
    /// <summary>
    /// The Solvimex device setup handler the provider hands out.
    /// </summary>
    public interface ISolvimexDeviceSetupHandler : IDeviceSetupHandler, IDeviceSetupChecker
    {
    }

    /// <summary>
    /// Setup details of one Solvimex device.
    /// </summary>
    public interface ISolvimexDeviceSetupDetails : IDeviceSetupDetails
    {
    }

    /// <summary>
    /// Site service addresses the device calls back.
    /// </summary>
    public interface ISolvimexEnvironment
    {
        string EventServiceAddress { get; }
    }

    /// <summary>
    /// Registers the solution on one device, or removes it, with the administrator account set first.
    /// </summary>
    public interface ISolvimexProvisioner
    {
        void SetNewUsernamePassword(string username, string password);

        GenericResult RegisterApplication();

        GenericResult UnRegisterApplication();
    }

    /// <summary>
    /// The Secure Print root certificate in the device's CA store.
    /// </summary>
    public interface ISolvimexCertificateManagementService
    {
        void ImportCertificate(ISolvimexSdkService solvimexSdkService, string adminName, string adminPassword);

        void DeleteCertificate(ISolvimexSdkService solvimexSdkService, string adminName, string adminPassword);

        bool IsCertificateAlreadyOnDevice(ISolvimexSdkService solvimexSdkService, string adminName, string adminPassword);
    }

    /// <summary>
    /// The device's user and job-log event subscriptions to the site's event receiver.
    /// </summary>
    public interface ISolvimexSubscriptionService
    {
        void Subscribe(ISolvimexSdkService solvimexSdkService, string adminName, string adminPassword, string eventReceiverUrl);

        void UnSubscribe(ISolvimexSdkService solvimexSdkService, string adminName, string adminPassword, string eventReceiverUrl);
    }
}
