/*
 * Holds a print jobs summary: document count, page total and cost text.
 */
namespace Mps.Client.Mfp.WebHost.Model
{
    public class PrintJobsSummaryModel
    {
        public int DocumentCount { get; set; }
        public int TotalPageCount { get; set; }
        public string TotalCost { get; set; }
    }
}
