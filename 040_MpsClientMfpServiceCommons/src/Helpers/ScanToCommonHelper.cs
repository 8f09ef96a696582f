/*
 * Inserts a zero-padded count before the last dot, so "scan.pdf" with 7 becomes "scan-007.pdf".
 */
#nullable enable
namespace Mps.Client.Mfp.Service.Commons.Helpers
{
    public static class ScanToCommonHelper
    {
        public static string GetFileNameWithCount(string fileName, int count)
        {
            return fileName.Insert(fileName.LastIndexOf("."), "-" + count.ToString("000")) ?? "";
        }
    }
}
