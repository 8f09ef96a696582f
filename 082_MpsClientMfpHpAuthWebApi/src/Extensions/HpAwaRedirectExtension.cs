/*
 * Builds redirect data from the request and session data, using the asset id as SessionId and
 * copying only UI, Other, Vendor and Profile. Fields such as DeviceId are not carried over.
 */
using System.Net.Http;
using Mps.Client.Mfp.Hp.Auth.WebApi.Interfaces;
using Mps.Client.Mfp.Service.Commons.Web.Implementation;
using Mps.Client.Mfp.Service.Commons.Web.Interfaces;

namespace Mps.Client.Mfp.Hp.Auth.WebApi.Extensions
{
    public static class HpAwaRedirectExtension
    {
        public static IAwaRedirectData ToAwaRedirectData(
            this IHpAuthSessionData ipqfsData, HttpRequestMessage request, System.Guid assetId)
        {
            return new AwaRedirectData(request)
            {
                SessionId = assetId.ToString(),
                UI = ipqfsData.UI,
                Other = ipqfsData.Other,
                Vendor = ipqfsData.Vendor,
                Profile = ipqfsData.Profile
            };
        }
    }
}
