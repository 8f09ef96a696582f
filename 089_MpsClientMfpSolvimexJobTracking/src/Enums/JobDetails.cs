/*
 * Numeric codes for sided and colour job details, numbered from one.
 */
namespace Mps.Client.Mfp.Solvimex.JobTracking.Enums
{
    public enum JobDetails : int
    {
        Simplex = 1,
        Duplex = 2,
        Color = 3,
        Mono = 4
    }
}
