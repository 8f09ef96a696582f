namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
    /// <summary>
    /// How a fax is addressed through the e-mail gateway.
    /// </summary>
    public enum EmailToFaxGatewayOptions
    {
        NoGateway,
        E360Fax,
        DedicatedFaxEmailAddress
    }
}
