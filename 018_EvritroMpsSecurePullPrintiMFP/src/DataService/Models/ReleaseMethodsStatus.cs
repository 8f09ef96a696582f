namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
    /// <summary>
    /// Which ways of releasing print jobs a secure printer offers.
    /// </summary>
    public class ReleaseMethodsStatus
    {
        public bool ProximityCardEnabled { get; set; }

        public bool UsernameAndPasswordEnabled { get; set; }

        public bool QrSignInEnabled { get; set; }
    }
}
