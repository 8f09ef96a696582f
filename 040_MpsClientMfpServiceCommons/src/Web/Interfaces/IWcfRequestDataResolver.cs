namespace Mps.Client.Mfp.Service.Commons.Web.Interfaces
{
    public interface IWcfRequestDataResolver
    {
        string GetIpAddress();

        string GetQueryString();
    }
}
