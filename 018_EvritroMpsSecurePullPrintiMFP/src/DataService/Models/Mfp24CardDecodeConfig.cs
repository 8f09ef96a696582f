namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
    /// <summary>
    /// A card decoding configuration for the card readers; passed on as a whole, no member is read
    /// on this side.
    /// </summary>
    public class Mfp24CardDecodeConfig
    {
    }
}
