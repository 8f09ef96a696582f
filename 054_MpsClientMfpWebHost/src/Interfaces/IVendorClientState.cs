namespace Mps.Client.Mfp.WebHost.Interfaces
{
    /// <summary>
    /// Vendor-specific part of the client state sent to the device browser.
    /// </summary>
    public interface IVendorClientState
    {
    }
}
