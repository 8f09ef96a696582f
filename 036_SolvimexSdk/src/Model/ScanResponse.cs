/*
 * Holds a scan job's status and ID as plain integers, both 0 until set.
 */
namespace Solvimex.Sdk.Model
{
    public class ScanResponse
    {
        #region Properties

        public int JobStatus { get; set; }
        public int JobId { get; set; }
        #endregion
    }
}
