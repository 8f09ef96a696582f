namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
    /// <summary>
    /// Details of a user's account balance and purses
    /// </summary>
    public record UserBalance
    {
        /// <summary>
        /// Returned account balance
        /// </summary>
        public string Amount { get; set; } = null!;

        /// <summary>
        /// Indicates whether the balance has been returned from a cached value
        /// </summary>
        public bool IsOffline { get; set; }

        /// <summary>
        /// List of purses which made-up the Amount
        /// </summary>
        public UserBalancePurse[]? Purses { get; set; }
    }
}
