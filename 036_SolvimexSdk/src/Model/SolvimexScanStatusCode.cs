/*
 * Lists the outcomes of scan jobs and of scan ticket validation as success or failure.
 */
using Solvimex.Sdk.Scan;

namespace Solvimex.Sdk.Model
{
    public enum SolvimexScanStatusCode
    {
        ScanJobSuccess,
        ScanJobFail,
        ScanTicketValidationFail,
        ScanTicketValidationSuccess,
    }
}
