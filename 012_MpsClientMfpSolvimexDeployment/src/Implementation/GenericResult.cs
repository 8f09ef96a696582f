/*
 * Carries a success flag and a message; Message starts empty, not null.
 */
namespace Mps.Client.Mfp.Solvimex.Deployment.Implementation
{
    public class GenericResult
    {
        public bool Success { get; set; }
        public string Message { get; set; } = string.Empty;
    }
}
