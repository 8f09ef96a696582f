namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
    /// <summary>
    /// Settings for reaching further device functions; passed on to the device UI as a whole, no
    /// member is read on this side.
    /// </summary>
    public class AccessToMoreDeviceFunction
    {
    }
}
