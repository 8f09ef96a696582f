// Stand-in for the printer SDK's WS-Scan data contracts: scan tickets, scanner elements and the job/image request and reply bodies.
namespace Solvimex.Sdk.ScanService
{
    using System.IO;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    public enum ScanOptionValidationStatus
    {
        ALL_SCAN_OPTION_VALID = 0,
        INVALID_SCAN_OPTION = 1,
        Valid = ALL_SCAN_OPTION_VALID,
        Invalid = INVALID_SCAN_OPTION,
    }

    public enum ScanJobStatus
    {
        JOB_SUCCESS = 0,
        JOB_FAILED = 1,
    }

    [XmlType(Namespace = ScannerServiceNamespace.Value)]
    public class IntOneExtType
    {
        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr { get; set; }

        [XmlText]
        public int Value { get; set; }
    }

    [XmlType(Namespace = ScannerServiceNamespace.Value)]
    public class BooleanExtType
    {
        [XmlText]
        public bool Value { get; set; }
    }

    [XmlType(Namespace = ScannerServiceNamespace.Value)]
    public class DateTimeExtType { }

    [XmlType(Namespace = ScannerServiceNamespace.Value)]
    public class DimensionsType
    {
        [XmlElement(Order = 0)]
        public IntOneExtType Width { get; set; }

        [XmlElement(Order = 1)]
        public IntOneExtType Height { get; set; }
    }

    [XmlType(Namespace = ScannerServiceNamespace.Value)]
    public class InputSizeType
    {
        [XmlElement("InputMediaSize", typeof(DimensionsType))]
        public object Item { get; set; }
    }

    [XmlType(Namespace = ScannerServiceNamespace.Value)]
    public class ResolutionType
    {
        [XmlElement(Order = 0)]
        public IntOneExtType Width { get; set; }

        [XmlElement(Order = 1)]
        public IntOneExtType Height { get; set; }
    }

    [XmlType(Namespace = ScannerServiceNamespace.Value)]
    public class MediaSideType
    {
        [XmlElement(Order = 0)]
        public String255ExtType ColorProcessing { get; set; }

        [XmlElement(Order = 1)]
        public ResolutionType Resolution { get; set; }
    }

    [XmlType(Namespace = ScannerServiceNamespace.Value)]
    public class MediaSidesType
    {
        public MediaSideType MediaFront { get; set; }
    }

    [XmlType(Namespace = ScannerServiceNamespace.Value)]
    public class DocumentParametersType
    {
        [XmlElement(Order = 0)]
        public String255ExtType Format { get; set; }

        [XmlElement(Order = 1)]
        public String255ExtType InputSource { get; set; }

        [XmlElement(Order = 2)]
        public InputSizeType InputSize { get; set; }

        [XmlElement(Order = 3)]
        public String255ExtType ContentType { get; set; }

        [XmlElement(Order = 4)]
        public String255ExtType Rotation { get; set; }

        [XmlElement(Order = 5)]
        public MediaSidesType MediaSides { get; set; }
    }

    [XmlType(Namespace = ScannerServiceNamespace.Value)]
    public class ScanTicketType
    {
        public DocumentParametersType DocumentParameters { get; set; }
    }

    [XmlType(Namespace = ScannerServiceNamespace.Value)]
    public class DeviceSettingsType
    {
        [XmlArray(Order = 0), XmlArrayItem("FormatValue")]
        public string[] FormatsSupported { get; set; }

        [XmlArray(Order = 1), XmlArrayItem("ContentTypeValue")]
        public string[] ContentTypesSupported { get; set; }

        [XmlArray(Order = 2), XmlArrayItem("RotationValue")]
        public string[] RotationsSupported { get; set; }
    }

    [XmlType(Namespace = ScannerServiceNamespace.Value)]
    public class ResolutionsType
    {
        [XmlArrayItem("Width")]
        public int[] Widths { get; set; }

        [XmlArrayItem("Height")]
        public int[] Heights { get; set; }
    }

    /// <summary>The flatbed: the colours and resolutions it scans with.</summary>
    [XmlType(Namespace = ScannerServiceNamespace.Value)]
    public class PlatenType
    {
        [XmlArrayItem("ColorEntry")]
        public string[] PlatenColor { get; set; }

        public ResolutionsType PlatenResolutions { get; set; }
    }

    /// <summary>One side of the feeder: the colours and resolutions it scans with.</summary>
    [XmlType(Namespace = ScannerServiceNamespace.Value)]
    public class ADFSideType
    {
        [XmlArrayItem("ColorEntry")]
        public string[] ADFColor { get; set; }

        public ResolutionsType ADFResolutions { get; set; }
    }

    [XmlType(Namespace = ScannerServiceNamespace.Value)]
    public class ADFType
    {
        public bool ADFSupportsDuplex { get; set; }

        public ADFSideType ADFFront { get; set; }

        public ADFSideType ADFBack { get; set; }
    }

    [XmlType(Namespace = ScannerServiceNamespace.Value)]
    public class ScannerConfigurationType
    {
        public DeviceSettingsType DeviceSettings { get; set; }

        public PlatenType Platen { get; set; }

        public ADFType ADF { get; set; }
    }

    [XmlType(Namespace = ScannerServiceNamespace.Value)]
    public class ScannerStatusType { }

    [XmlType(Namespace = ScannerServiceNamespace.Value)]
    public class EmbeddedOCRType { }

    [XmlType(Namespace = ScannerServiceNamespace.Value)]
    public class RequestedScannerElementsType
    {
        [XmlElement("Name")]
        public XmlQualifiedName[] Name { get; set; }
    }

    [XmlType(Namespace = ScannerServiceNamespace.Value)]
    public class ScannerElementDataType
    {
        [XmlElement("ScannerConfiguration", typeof(ScannerConfigurationType))]
        [XmlElement("DefaultScanTicket", typeof(ScanTicketType))]
        [XmlElement("ScannerStatus", typeof(ScannerStatusType))]
        public object Item { get; set; }
    }

    [XmlType(Namespace = ScannerServiceNamespace.Value)]
    public class ScannerElementsType
    {
        [XmlElement("ElementData")]
        public ScannerElementDataType[] ElementData { get; set; }
    }

    [XmlType(Namespace = ScannerServiceNamespace.Value)]
    public class GetScannerElementsRequestType
    {
        public RequestedScannerElementsType RequestedElements { get; set; }
    }

    [XmlType(Namespace = ScannerServiceNamespace.Value)]
    public class GetScannerElementsResponseType
    {
        public ScannerElementsType ScannerElements { get; set; }
    }

    [XmlType(Namespace = ScannerServiceNamespace.Value)]
    public class ValidateScanTicketRequestType
    {
        public ScanTicketType ScanTicket { get; set; }
    }

    [XmlType(Namespace = ScannerServiceNamespace.Value)]
    public class ValidationInfoType
    {
        [XmlElement(Order = 0)]
        public BooleanExtType ValidTicket { get; set; }

        [XmlElement(Order = 1)]
        public ScanTicketType ValidScanTicket { get; set; }
    }

    [XmlType(Namespace = ScannerServiceNamespace.Value)]
    public class ValidateScanTicketResponseType
    {
        public ValidationInfoType ValidationInfo { get; set; }
    }

    /// <summary>Read in any order: the device's reply also carries ImageInformation between the token and the final
    /// parameters, which an ordered read under Mono does not skip.</summary>
    [XmlType(Namespace = ScannerServiceNamespace.Value)]
    public class CreateScanJobResponseType
    {
        public IntOneExtType JobId { get; set; }

        public String255ExtType JobToken { get; set; }

        public DocumentParametersType DocumentFinalParameters { get; set; }
    }

    [XmlType(Namespace = ScannerServiceNamespace.Value)]
    public class DocumentDescriptionType
    {
        public String255ExtType DocumentName { get; set; }
    }

    [XmlType(Namespace = ScannerServiceNamespace.Value)]
    public class RetrieveImageRequestType
    {
        [XmlElement(Order = 0)]
        public IntOneExtType JobId { get; set; }

        [XmlElement(Order = 1)]
        public String255ExtType JobToken { get; set; }

        [XmlElement(Order = 2)]
        public DocumentDescriptionType DocumentDescription { get; set; }
    }

    /// <summary>
    /// The image the device sends (an MTOM attachment, or base64 text). It is kept in a file of its own, which FileName
    /// names. Read in chunks: read as one string, an image over the reader quota of the SDK's encoder (8192 characters)
    /// would be refused.
    /// </summary>
    public class ScanDataType : IXmlSerializable
    {
        public String255ExtType FileName { get; set; }

        public XmlSchema GetSchema() => null;

        public void ReadXml(XmlReader reader)
        {
            var path = Path.GetTempFileName();
            using (var file = File.Create(path))
            {
                if (!reader.IsEmptyElement)
                {
                    reader.ReadStartElement();
                    var buffer = new byte[4096];
                    int read;
                    while ((read = reader.ReadContentAsBase64(buffer, 0, buffer.Length)) > 0)
                    {
                        file.Write(buffer, 0, read);
                    }
                    reader.ReadEndElement();
                }
                else
                {
                    reader.Read();
                }
            }
            FileName = new String255ExtType { Value = path };
        }

        public void WriteXml(XmlWriter writer)
        {
            var image = File.ReadAllBytes(FileName.Value);
            writer.WriteBase64(image, 0, image.Length);
        }
    }

    [XmlType(Namespace = ScannerServiceNamespace.Value)]
    public class RetrieveImageResponseType
    {
        public ScanDataType ScanData { get; set; }
    }

    [XmlType(Namespace = ScannerServiceNamespace.Value)]
    public class CancelJobRequestType { }

    [XmlType(Namespace = ScannerServiceNamespace.Value)]
    public class CancelJobResponseType { }

    [XmlType(Namespace = ScannerServiceNamespace.Value)]
    public class GetJobElementsRequestType { }

    [XmlType(Namespace = ScannerServiceNamespace.Value)]
    public class GetJobElementsResponseType { }

    [XmlType(Namespace = ScannerServiceNamespace.Value)]
    public class GetActiveJobsRequestType { }

    [XmlType(Namespace = ScannerServiceNamespace.Value)]
    public class GetActiveJobsResponseType { }

    [XmlType(Namespace = ScannerServiceNamespace.Value)]
    public class GetJobHistoryRequestType { }

    [XmlType(Namespace = ScannerServiceNamespace.Value)]
    public class GetJobHistoryResponseType { }
}
