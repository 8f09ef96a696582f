/*
 * Holds three strings that name a scan option together with a valid value and the current value;
 * these are the list items of ValidatedScanTicketResponse.
 */
namespace Solvimex.Sdk.Model
{
    public class InvalidScanOption
    {
        #region Properties

        public string ScanOption { get; set; }
        public string validOption { get; set; }
        public string currentOption { get; set; }
        #endregion
    }
}
