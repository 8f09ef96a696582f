namespace Mps.Client.Mfp.Service.Commons.Web.Interfaces
{
    public interface IOwinWebApiIpAddressResolver
    {
        string GetIpAddress();
    }
}
