namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
    /// <summary>
    /// Detail of an individual purse on the UserBalance
    /// </summary>
    public class UserBalancePurse
    {
        /// <summary>
        /// Name of the individual purse
        /// </summary>
        public string Name { get; set; } = null!;

        /// <summary>
        /// Amount held in the individual purse
        /// </summary>
        public string Amount { get; set; } = null!;
    }
}
