/*
 * Plain data holders: a request carrying a string customer id and a response carrying a health
 * flag.
 */
namespace Evritro.SecurePrintDashboard
{
    public class StateRequest
    {
        public string CustomerId { get; set; }
    }

    public class StateResponse
    {
        public bool IsHealthy { get; set; }
    }
}
