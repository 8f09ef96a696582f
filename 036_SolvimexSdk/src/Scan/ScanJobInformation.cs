/*
 * Records one scan job: its numeric job ID, held in the service's IntOneExtType wrapper, and a
 * file extension taken from the format name the device reports. ScannerUnit creates one record per
 * job after CreateScanJob returns, calls SetJobID and then SetExtension, and stores the record by
 * job ID.
 */
namespace Solvimex.Sdk.Scan
{
    public class ScanJobInformation
    {
        private Solvimex.Sdk.ScanService.IntOneExtType _jobID = null;
        private string _extension = null;

        protected internal bool IsJobEnd { get; set; }
        
        /// <summary>
        /// Creates the wrapper on the first call and afterwards only overwrites its Value, so
        /// repeated calls keep the same wrapper object.
        /// </summary>
        public void SetJobID(int jobID) {
            if (_jobID == null) {
                _jobID = new Solvimex.Sdk.ScanService.IntOneExtType();
            }

            _jobID.Value = jobID;
        }

        /// <summary>
        /// Maps a format name to an extension. jfif gives jpg, every tiff variant gives tiff, and
        /// every pdf variant gives pdf, while dib, xps, docx, xlsx and pptx keep their names. Any
        /// other name, including null, falls to the default and gives pdf. The local variable
        /// shadows the field, so the result reaches the field only through the assignment at the
        /// end.
        /// </summary>
        public void SetExtension(string extension) {

            string _extension = null;
            switch(extension) {
                case "jfif":
                    _extension = "jpg";
                    break;

                case "dib":
                    _extension = "dib";
                    break;

                case "tiff-single-g4":
                    _extension = "tiff";
                    break;

                case "tiff-single-jpeg-tn2":
                    _extension = "tiff";
                    break;

                case "tiff-multi-g4":
                    _extension = "tiff";
                    break;

                case "tiff-multi-jpeg-tn2":
                    _extension = "tiff";
                    break;

                case "xps":
                    _extension = "xps";
                    break;

                case "pdf":
                    _extension = "pdf";
                    break;

                case "slim-pdf":
                    _extension = "pdf";
                    break;

                case "pdf-a":
                    _extension = "pdf";
                    break;

                case "searchable-pdf":
                    _extension = "pdf";
                    break;

                case "searchable-slim-pdf":
                    _extension = "pdf";
                    break;

                case "searchable-pdf-a":
                    _extension = "pdf";
                    break;

                case "docx":
                    _extension = "docx";
                    break;

                case "xlsx":
                    _extension = "xlsx";
                    break;

                case "pptx":
                    _extension = "pptx";
                    break;

                default:
                    _extension = "pdf";
                    break;
            }

            this._extension = _extension;
        }

        private Solvimex.Sdk.ScanService.DateTimeExtType _jobCreatedTime = new Solvimex.Sdk.ScanService.DateTimeExtType();

    }
}
