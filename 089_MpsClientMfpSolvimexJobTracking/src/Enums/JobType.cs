/*
 * Job categories matched against a page event's numeric count type.
 */
namespace Mps.Client.Mfp.Solvimex.JobTracking.Enums
{
    public enum JobType : int
    {
        Copy = 0,
        Scan = 1,
        Print = 2,
        FaxSend = 3,
        FaxReceive = 4,
        Staple = 5
    }
}
