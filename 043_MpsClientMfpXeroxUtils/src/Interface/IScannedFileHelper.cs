using System.Collections.Generic;
using System.Threading.Tasks;
using Mps.Client.Mfp.Service.Commons.Scan.Implementation;

namespace Mps.Client.Mfp.Xerox.Utils.Interface
{
    /// <summary>
    /// Delivers the files of one scan from the scan folder.
    /// </summary>
    public interface IScannedFileHelper
    {
        Task ProcessScannedFiles(ScanConfiguration scanConfiguration, List<string> scannedFileList, string directoryPath, string fileformat);

        Task ProcessScannedFilesWithStreaming(ScanConfiguration scanConfiguration, List<string> scannedFileList, string directoryPath, string fileformat);
    }
}
