namespace Mps.Client.Mfp.Service.Commons.WebDav.Interfaces
{
    public interface IWebDavService
    {
    }
}
