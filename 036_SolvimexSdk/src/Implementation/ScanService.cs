/*
 * Drives a scan from reading the scanner's capabilities through job creation to collecting the
 * scanned files, using a ScannerServiceTypeClient for the device calls. Each public operation
 * except retrieval first resolves a ScannerUnit for the caller's IP address and stores it in
 * _scannerUnit. CreateScanTicket builds the ticket for both ValidateScanTicket and StartScanJob by
 * deserializing the JSON scan configuration and applying it to the device's default ticket.
 * StartScanJob keeps the job response that RetrieveScannedFile later reads. Retrieval therefore
 * needs a successful StartScanJob on the same instance first, and it ends by terminating the
 * scanner unit. Capabilities are cached for one IP address at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.Text;
using System.Web.Script.Serialization;
using Solvimex.Sdk.Interfaces;
using Solvimex.Sdk.Model;
using Solvimex.Sdk.Scan;
using Solvimex.Sdk.Scan.Subscription;
using Solvimex.Sdk.ScanEventService;
using Solvimex.Sdk.ScanService;

namespace Solvimex.Sdk.Implementation
{
    /// <summary>
    /// Implementing ScanService's operation
    /// </summary>
    public class ScanService : IScanService
    {
        /// <summary>
        /// RetrieveFile treats a fault carrying either this subcode or
        /// FaultExceptionForMultiPageScan as the normal end of its page loop, and returns the pages
        /// read so far instead of throwing.
        /// </summary>
        private const string FaultExceptionForSinglePageScan = "ClientErrorNoImagesAvailable";

        private const string FaultExceptionForMultiPageScan = "ClientErrorJobIdNotFound";

        private const string RetrieveFileMethodFailed = "RetrieveFile method failed";

        /// <summary>
        /// This label and the six below fill InvalidScanOption.ScanOption in GetInvalidScanOption,
        /// one label for each ticket setting the checker can reject.
        /// </summary>
        private const string ColorProcessingScanOption = "Color Mode";

        private const string ResolutionScanOption = "Quality";

        private const string FileFormatScanOption = "File Format";

        private const string ContentTypeScanOption = "Content Type";

        private const string RotationScanOption = "Orientation";

        private const string InputSourceScanOption = "Two Sided";

        private const string InputSizeScanOption = "Page Size";

        /// <summary>
        /// Cached by GetScanCapabilities for the scanner at _scannerConfigurationIpAddress and read
        /// again when capabilities are asked for a scanner at another address.
        /// </summary>
        private ScannerConfigurationType _scannerConfiguration;

        /// <summary>
        /// The IP address _scannerConfiguration was fetched for; GetScanCapabilities compares it
        /// with the caller's address to decide whether the cache can be reused.
        /// </summary>
        private string _scannerConfigurationIpAddress;

        /// <summary>
        /// Set by every public call except RetrieveScannedFile, which uses it as left by the
        /// earlier calls without resolving it again.
        /// </summary>
        private ScannerUnit _scannerUnit;

        /// <summary>
        /// Assigned only when StartScanJob gets a non-null response, and read by RetrieveFile for
        /// JobId and JobToken. A failed start leaves any earlier job's response in place.
        /// </summary>
        private CreateScanJobResponseType _createScanJobResponseType;

        /// <summary>
        /// Get scan capabilities of current MFP.
        /// </summary>
        /// <param name="scannerUnitParameter"></param>
        /// <param name="scannerServiceTypeClient"></param>
        /// <param name="eventSourceClient"></param>
        /// <returns></returns>
        public ScannerConfigurationType GetScanCapabilities(ScannerUnitParameter scannerUnitParameter, ScannerServiceTypeClient scannerServiceTypeClient, EventSourceClient eventSourceClient)
        {
            // The unit is resolved even when the cached configuration is reused, so _scannerUnit
            // always refers to this caller's address afterwards.
            this._scannerUnit = this.GetScannerUnit(scannerUnitParameter, eventSourceClient);
            // Only one address is cached: a call for a second address replaces the entry, and a
            // later call for the first address fetches from the device again.
            if (this._scannerConfiguration == null || this._scannerConfigurationIpAddress != scannerUnitParameter.IpAddress)
            {
                this._scannerConfiguration = this._scannerUnit.GetScannerConfiguration(scannerServiceTypeClient);
                this._scannerConfigurationIpAddress = scannerUnitParameter.IpAddress;
            }
            return _scannerConfiguration;
        }

        /// <summary>
        /// Asks a new ScannerUnitManager for a unit registered under the IP address, and creates
        /// one from the parameters and event source client only when that lookup returns null. The
        /// result is written to _scannerUnit as well as returned.
        /// </summary>
        private ScannerUnit GetScannerUnit(ScannerUnitParameter scannerUnitParameter, EventSourceClient eventSourceClient)
        {
            var scannerUnitManager = new ScannerUnitManager();
            this._scannerUnit = scannerUnitManager.GetScannerUnit(scannerUnitParameter.IpAddress);
            if (this._scannerUnit == null)
            {
                this._scannerUnit = scannerUnitManager.CreateScannerUnit(scannerUnitParameter, eventSourceClient);
            }
            return _scannerUnit;
        }

        /// <summary>
        /// Compares the ticket sent by the caller with the ticket the device returned during
        /// validation, and adds one entry per rejected setting in a fixed order: color, resolution,
        /// format, content type, rotation, input source, input size. Each entry pairs the caller's
        /// value with the device's value. The list is empty when every check passes.
        /// </summary>
        private List<InvalidScanOption> GetInvalidScanOption(ScanTicketType validScanTicket, ScanTicketType currentScanTicket)
        {
            var scanTicketChecker = new ScanTicketChecker(currentScanTicket, validScanTicket);
            var invalidScanOptions = new List<InvalidScanOption>();
            if (!scanTicketChecker.IsValidColorMode())
            {
                var currentOption = currentScanTicket.DocumentParameters.MediaSides.MediaFront.ColorProcessing.Value;
                var validOption = validScanTicket.DocumentParameters.MediaSides.MediaFront.ColorProcessing.Value;
                invalidScanOptions.Add(new InvalidScanOption { ScanOption = ColorProcessingScanOption, currentOption = currentOption, validOption = validOption });
            }
            if (!scanTicketChecker.IsValidResolution())
            {
                // Only the width is reported, because CreateScanTicket sets height and width to
                // the same resolution value.
                var currentOption = currentScanTicket.DocumentParameters.MediaSides.MediaFront.Resolution.Width.Value;
                var validOption = validScanTicket.DocumentParameters.MediaSides.MediaFront.Resolution.Width.Value;
                invalidScanOptions.Add(new InvalidScanOption { ScanOption = ResolutionScanOption, currentOption = currentOption.ToString(), validOption = validOption.ToString() });
            }
            if(!scanTicketChecker.IsValidFileFormat())
            {
                var currentOption = currentScanTicket.DocumentParameters.Format.Value;
                var validOption = validScanTicket.DocumentParameters.Format.Value;
                invalidScanOptions.Add(new InvalidScanOption { ScanOption = FileFormatScanOption, currentOption = currentOption.ToString(), validOption = validOption.ToString() });
            }
            if(!scanTicketChecker.IsValidOriginalMode())
            {
                var currentOption = currentScanTicket.DocumentParameters.ContentType.Value;
                var validOption = validScanTicket.DocumentParameters.ContentType.Value;
                invalidScanOptions.Add(new InvalidScanOption { ScanOption = ContentTypeScanOption, currentOption = currentOption.ToString(), validOption = validOption.ToString() });
            }
            if (!scanTicketChecker.IsValidRotation())
            {
                var currentOption = currentScanTicket.DocumentParameters.Rotation.Value;
                var validOption = validScanTicket.DocumentParameters.Rotation.Value;
                invalidScanOptions.Add(new InvalidScanOption { ScanOption = RotationScanOption, currentOption = currentOption.ToString(), validOption = validOption.ToString() });
            }
            if (!scanTicketChecker.IsValidInputSource())
            {
                var currentOption = currentScanTicket.DocumentParameters.InputSource.Value;
                var validOption = validScanTicket.DocumentParameters.InputSource.Value;
                invalidScanOptions.Add(new InvalidScanOption { ScanOption = InputSourceScanOption, currentOption = currentOption.ToString(), validOption = validOption.ToString() });
            }
            if (!scanTicketChecker.IsValidInputSize())
            {
                // InputSize.Item holds a dimensions object rather than a single value, so both
                // sides are rendered as JSON text through Serialize instead of ToString.
                var currentOption = currentScanTicket.DocumentParameters.InputSize.Item;
                var validOption = validScanTicket.DocumentParameters.InputSize.Item;
                invalidScanOptions.Add(new InvalidScanOption { ScanOption = InputSizeScanOption, currentOption = Serialize(currentOption), validOption = Serialize(validOption) });
            }
            return invalidScanOptions;
        }

        /// <summary>
        /// Validation whether scan option is valid.
        /// </summary>
        /// <param name="scanConfiguration"></param>
        /// <param name="scannerUnitParameter"></param>
        /// <param name="scannerServiceTypeClient"></param>
        /// <param name="eventSourceClient"></param>
        /// <returns></returns>
        public ValidatedScanTicketResponse ValidateScanTicket(string scanConfiguration, ScannerUnitParameter scannerUnitParameter, ScannerServiceTypeClient scannerServiceTypeClient, EventSourceClient eventSourceClient)
        {
            // The ticket is validated by the device. When ValidTicket is false, the
            // ValidScanTicket in the response is what GetInvalidScanOption compares against.
            this._scannerUnit = this.GetScannerUnit(scannerUnitParameter, eventSourceClient);
            var currentScanTicket = this.CreateScanTicket(scanConfiguration, scannerServiceTypeClient);
            var invalidScanTicketList = new List<InvalidScanOption>();
            var validatedScanTicketResponse = new ValidatedScanTicketResponse();
            ValidateScanTicketResponseType validateScanTicketResponse = this._scannerUnit.ValidateScanTicket(scannerServiceTypeClient, currentScanTicket);

            if (!validateScanTicketResponse.ValidationInfo.ValidTicket.Value)
            {
                validatedScanTicketResponse.scanOptionValidationStatus = (int)ScanOptionValidationStatus.INVALID_SCAN_OPTION;
                invalidScanTicketList = GetInvalidScanOption(validateScanTicketResponse.ValidationInfo.ValidScanTicket, currentScanTicket);
                validatedScanTicketResponse.invalidScanOptions = invalidScanTicketList;
            }
            else
            {
                // On this path invalidScanOptions is left unassigned.
                validatedScanTicketResponse.scanOptionValidationStatus = (int)ScanOptionValidationStatus.ALL_SCAN_OPTION_VALID;
            }
            return validatedScanTicketResponse;
        }

        /// <summary>
        /// Request a scan job to current MFP.
        /// </summary>
        /// <param name="scanConfiguration"></param>
        /// <param name="scannerUnitParameter"></param>
        /// <param name="scannerServiceTypeClient"></param>
        /// <param name="eventSourceClient"></param>
        /// <returns></returns>
        public ScanResponse StartScanJob(string scanConfiguration, ScannerUnitParameter scannerUnitParameter, ScannerServiceTypeClient scannerServiceTypeClient, EventSourceClient eventSourceClient)
        {
            var scanResponse = new ScanResponse();
            // Resolves the unit, builds the ticket from the configuration, and asks the device to
            // create the job. The subscription id from ScanSubscriptionManager is passed along
            // with the request.
            this._scannerUnit = this.GetScannerUnit(scannerUnitParameter, eventSourceClient);
            var scanTicket = CreateScanTicket(scanConfiguration, scannerServiceTypeClient);
            var createScanJobResponseType = new CreateScanJobResponseType();
            var scanSubscriptionManager = new ScanSubscriptionManager();
            var notifySubscriptionId = scanSubscriptionManager.GetFromID();
            createScanJobResponseType = this._scannerUnit.CreateScanJobResponse(scannerServiceTypeClient, scanTicket, notifySubscriptionId);
            // JobId falls back to 0 when the device returns no response, and the status below is
            // then set to JOB_FAILED.
            scanResponse.JobId = createScanJobResponseType?.JobId.Value ?? 0;
            if (createScanJobResponseType != null)
            {
                _createScanJobResponseType = createScanJobResponseType;
                scanResponse.JobStatus = (int)ScanJobStatus.JOB_SUCCESS;
                return scanResponse;
            }
            scanResponse.JobStatus = (int)ScanJobStatus.JOB_FAILED;
            return scanResponse;
        }

        /// <summary>
        /// Renders an object as JSON with JavaScriptSerializer. It is used only to display
        /// page-size objects in invalid-option entries.
        /// </summary>
        private string Serialize(object instance)
        {
            var javaScriptSerializer = new JavaScriptSerializer();
            return javaScriptSerializer.Serialize(instance);
        }

        /// <summary>
        /// Starts from the device's default ticket and overwrites its format, color mode,
        /// resolution, input source and page size. Rotation is overwritten only in the two-token
        /// size branch; otherwise the default rotation stays.
        /// </summary>
        private ScanTicketType CreateScanTicket(string scanConfiguration, ScannerServiceTypeClient scannerServiceTypeClient)
        {
            var currentScanTicket = this._scannerUnit.GetDefaultScanTicket(scannerServiceTypeClient);

            var scanSpecificationModel = DeserializeScanConfiguration(scanConfiguration);
            // MediaSizeName is split on spaces and its first two tokens are parsed as integers. A
            // non-numeric token throws FormatException, and fewer than two tokens throws
            // IndexOutOfRangeException. For example, "100 200" gives [100, 200].
            var mediaSize = scanSpecificationModel.ScanAttributes.MediaSizeName.Split(' ');
            var orientationString = scanSpecificationModel.ScanAttributes.MediaOrientation;
            // The same resolution is used for both height and width. A non-numeric value throws
            // FormatException.
            int intResolution = Int32.Parse(scanSpecificationModel.ScanAttributes.ScanResolution);
            var originalSide = scanSpecificationModel.ScanAttributes.OriginalSide;
            int[] mediaSizeArray = new int[2];
            mediaSizeArray[0] = Int32.Parse(mediaSize[0]);
            mediaSizeArray[1] = Int32.Parse(mediaSize[1]);

            currentScanTicket.DocumentParameters.Format.Value = scanSpecificationModel.ScanAttributes.FileType;
            currentScanTicket.DocumentParameters.MediaSides.MediaFront.ColorProcessing.Value = scanSpecificationModel.ScanAttributes.ScanColor;
            currentScanTicket.DocumentParameters.MediaSides.MediaFront.Resolution.Height.Value = intResolution;
            currentScanTicket.DocumentParameters.MediaSides.MediaFront.Resolution.Width.Value = intResolution;
            // The source defaults to ADF and is switched to ADFDuplex further down when a duplex
            // original is requested.
            currentScanTicket.DocumentParameters.InputSource.Value = "ADF";
            // GetPaperDimensions takes height first. With three or more tokens such as "100 200
            // x", portrait gives height 100 and width 200, and any other orientation swaps them,
            // with rotation left as in the default ticket. With exactly two tokens "100 200", the
            // size is always height 200 and width 100, and the orientation is expressed as
            // rotation instead: "90" for landscape and "0" otherwise.
            if (mediaSize.Length > 2)
            {
                // This is an exact, case-sensitive match; any other value, null included, takes
                // the swapped branch.
                if (orientationString == "portrait")
                {
                    currentScanTicket.DocumentParameters.InputSize.Item = GetPaperDimensions(mediaSizeArray[0], mediaSizeArray[1]);
                }
                else
                {
                    currentScanTicket.DocumentParameters.InputSize.Item = GetPaperDimensions(mediaSizeArray[1], mediaSizeArray[0]);
                }
            }
            else
            {
                currentScanTicket.DocumentParameters.InputSize.Item = GetPaperDimensions(mediaSizeArray[1], mediaSizeArray[0]);
                if (orientationString == "landscape")
                {
                    currentScanTicket.DocumentParameters.Rotation.Value = "90";
                }
                else
                {
                    currentScanTicket.DocumentParameters.Rotation.Value = "0";
                }
            }

            // Case-sensitive match; any other value keeps the single-sided ADF source.
            if (originalSide == "duplex")
            {
                currentScanTicket.DocumentParameters.InputSource.Value = "ADFDuplex";
            }
            return currentScanTicket;
        }


        /// <summary>
        /// Deserialize Scan configuration to ScanConfiguration class.
        /// </summary>
        /// <param name="json">The JSON strings</param>
        /// <returns>The object scanConfiguration after been serialized</returns>
        public ScanConfiguration DeserializeScanConfiguration(string json)
        {
            // The JSON text is turned into bytes with Encoding.Default, the system code page on
            // .NET Framework, rather than UTF-8. Characters that code page cannot represent do not
            // reach the deserializer intact. Malformed JSON throws from ReadObject.
            using (var scanConfiguration = new MemoryStream(Encoding.Default.GetBytes(json)))
            {
                var serializer = new DataContractJsonSerializer(typeof(ScanConfiguration));
                var responseToScanSettingServiceMethod = serializer.ReadObject(scanConfiguration) as ScanConfiguration;
                return responseToScanSettingServiceMethod;
            }
        }


        /// <summary>
        /// Retrives the scanned file in the MFP.
        /// </summary>
        /// <param name="subscriptionManagerClient"></param>
        /// <param name="scannerServiceTypeClient"></param>
        /// <returns></returns>
        public List<byte[]> RetrieveScannedFile(SubscriptionManagerClient subscriptionManagerClient, ScannerServiceTypeClient scannerServiceTypeClient)
        {
            // The unit is terminated only after retrieval returns. If retrieval throws,
            // termination is skipped.
            var scannedFileList = RetrieveFile(scannerServiceTypeClient);
            _scannerUnit.TerminateScannerUnit(subscriptionManagerClient);
            return scannedFileList;
        }


        /// <summary>
        /// Keeps calling RetrieveImage for the stored job until the device answers with a fault.
        /// Each successful call names a local file whose bytes become one list entry, in the order
        /// the pages are received. The loop has no other exit. An end-of-images fault returns the
        /// list, which may be empty. Any other FaultException is rethrown as an SDK exception
        /// carrying the fault message, and file read errors propagate unchanged.
        /// </summary>
        private List<byte[]> RetrieveFile(ScannerServiceTypeClient scannerServiceTypeClient)
        {
            var scannedFiles = new List<byte[]>();
            var jobId = this._createScanJobResponseType.JobId;
            var jobToken = this._createScanJobResponseType.JobToken;

            try
            {
                for (var pageNum = 1; ; pageNum++)
                {
                    var scannedImageInfo = this._scannerUnit.RetrieveImage(scannerServiceTypeClient, jobId, jobToken);
                    var scannedBytes = File.ReadAllBytes(scannedImageInfo.ScanData.FileName.Value);
                    scannedFiles.Add(scannedBytes);
                }

            }
            catch (FaultException fe)
            {
                if (fe.Code.SubCode.Name == FaultExceptionForSinglePageScan || fe.Code.SubCode.Name == FaultExceptionForMultiPageScan)
                {
                    return scannedFiles;
                }
                throw new SolvimexSdkException(RetrieveFileMethodFailed + ": " + fe.Message);
            }
        }

        /// <summary>
        /// Wraps the two integers in IntOneExtType values. Callers must pass height before width;
        /// CreateScanTicket relies on this order to apply orientation.
        /// </summary>
        private DimensionsType GetPaperDimensions(int paperHeight, int paperWidth)
        {
            var dimensionHeightValue = new IntOneExtType();
            dimensionHeightValue.Value = paperHeight;
            var dimensionWidthValue = new IntOneExtType();
            dimensionWidthValue.Value = paperWidth;

            var dimension = new DimensionsType { Height = dimensionHeightValue, Width = dimensionWidthValue };
            return dimension;
        }
    }
}
