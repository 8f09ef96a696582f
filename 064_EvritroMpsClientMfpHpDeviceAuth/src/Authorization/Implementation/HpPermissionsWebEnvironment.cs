/*
 * Builds the address of the vendor's permissions web endpoint once, when constructed, from the
 * shared web base URL.
 */
using Evritro.MpsClientMfpHpDeviceAuth.Authorization.Interface;
using ElteLix.Mps.Client.Mfp;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Evritro.MpsClientMfpHpDeviceAuth.Authorization.Implementation
{
    public class HpPermissionsWebEnvironment : IHpPermissionsWebEnvironment
    {
        public string WebAddress { get; }
        
        public HpPermissionsWebEnvironment(IWebServiceEnvironment environmentService)
        {
            // No separator is added after BaseUrl. With BaseUrl "X/" and vendor "V" the result is
            // "X/V/permissions/", so BaseUrl needs its own trailing slash.
            WebAddress = $"{environmentService.BaseUrl}{Vendor.HP}/{"permissions"}/";
        }
    }
}
