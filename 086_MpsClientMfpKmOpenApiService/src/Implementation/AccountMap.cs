using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade;

namespace Mps.Client.Mfp.Km.OpenApiService.Implementation
{
    /// <summary>
    /// The charge setting answered to the device's charge setting request.
    /// </summary>
    public class AccountMap
    {
        public ChargeSettingInfo ChargeSetting { get; set; }
    }
}
