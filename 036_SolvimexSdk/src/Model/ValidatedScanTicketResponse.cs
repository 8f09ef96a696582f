/*
 * Pairs an integer validation status with a list of InvalidScanOption entries; the list stays null
 * until assigned.
 */
using System.Collections.Generic;

namespace Solvimex.Sdk.Model
{
    public class ValidatedScanTicketResponse
    {
        #region Properties

        public int scanOptionValidationStatus { get; set; }
        public List<InvalidScanOption> invalidScanOptions { get; set; }
        #endregion
    }
}
