#nullable enable
namespace Mps.Client.Mfp.Service.Commons.Interfaces
{
    /// <summary>
    /// Interface for handling any HP Home device authentication environment configuration.
    /// </summary>
    public interface IHpHomeDeviceAuthEnvironment
    {
        /// <summary>
        /// Determines if the system should be forcing the use of the OXPd QR code assisted authentication.  This is done regardless of the QR code authentication setting in the site service.
        /// </summary>
        bool? ForceOnPremiseHpHomeDeviceAuthViaOxpd { get; }
    }
}
