using System;
using System.Xml.Serialization;

namespace Mps.Client.Mfp.Xerox.Utils.Schemata
{
    /// <summary>
    /// Job limits approval request the device sends before it runs a job.
    /// </summary>
    [Serializable]
    [XmlRoot("JobApprovalRequestPayload")]
    public class JobApprovalRequestPayload
    {
        public JobIdentifier JobIdentifier { get; set; }

        public string JobType { get; set; }

        public string JobOriginatingUserName { get; set; }

        [XmlElement("AcctInfo")]
        public AcctInfo[] AcctInfo { get; set; }

        public JobEstimationDetails JobEstimationDetails { get; set; }
    }

    /// <summary>
    /// Answer to a job approval request; ProceedState "Release" lets the job run.
    /// </summary>
    [Serializable]
    [XmlRoot("JobApprovalResponsePayload")]
    public class JobApprovalResponsePayload
    {
        public string ProceedState { get; set; }
    }

    [Serializable]
    public class JobIdentifier
    {
        public string JobIdentifierString { get; set; }
    }

    /// <summary>
    /// One accounting attribute, for example XRX_USERID or XRX_ACCTID.
    /// </summary>
    [Serializable]
    public class AcctInfo
    {
        public string AcctAttrName { get; set; }

        public string AcctAttrValue { get; set; }
    }

    /// <summary>
    /// The device's estimate of a job; one of the copy, print or scan parts is set.
    /// </summary>
    [Serializable]
    public class JobEstimationDetails
    {
        public string JobEstimationType { get; set; }

        public CopyJobEstimation CopyJobEstimation { get; set; }

        public PrintJobEstimation PrintJobEstimation { get; set; }

        public ScanJobEstimation ScanJobEstimation { get; set; }
    }

    [Serializable]
    public class CopyJobEstimation
    {
        public uint Copies { get; set; }

        public uint NumberOfOutputSheets { get; set; }

        public uint NumberOfDuplexSheets { get; set; }

        [XmlIgnore]
        public bool NumberOfDuplexSheetsSpecified { get; set; }

        [XmlElement("PageSet")]
        public PageSet[] PageSet { get; set; }

        [XmlElement("Finishings")]
        public Finishings[] Finishings { get; set; }
    }

    [Serializable]
    public class PrintJobEstimation
    {
        public uint NumberOfDuplexSheets { get; set; }

        [XmlIgnore]
        public bool NumberOfDuplexSheetsSpecified { get; set; }

        [XmlElement("PageSet")]
        public PageSet[] PageSet { get; set; }
    }

    [Serializable]
    public class ScanJobEstimation
    {
        [XmlElement("ScanPageSet")]
        public ScanPageSet[] ScanPageSet { get; set; }
    }

    /// <summary>
    /// Finishing chosen for a copy job; each value is "None" when that finishing is not used.
    /// </summary>
    [Serializable]
    public class Finishings
    {
        public string StapleFinishing { get; set; } = "None";

        public string PunchFinishing { get; set; } = "None";

        public string FoldFinishing { get; set; } = "None";
    }

    /// <summary>
    /// Impressions on one medium of a print or copy job.
    /// </summary>
    [Serializable]
    public class PageSet
    {
        public uint numOfBWImpressionsThisMedia { get; set; }

        [XmlIgnore]
        public bool numOfBWImpressionsThisMediaSpecified { get; set; }

        public uint numOfColorImpressionsThisMedia { get; set; }

        [XmlIgnore]
        public bool numOfColorImpressionsThisMediaSpecified { get; set; }

        public MediaCol MediaCol { get; set; }
    }

    [Serializable]
    public class MediaCol
    {
        public CTMediaSize MediaSize { get; set; }
    }

    /// <summary>
    /// Images of one original size in a scan job.
    /// </summary>
    [Serializable]
    public class ScanPageSet
    {
        public uint numOfBWImages { get; set; }

        [XmlIgnore]
        public bool numOfBWImagesSpecified { get; set; }

        public uint numOfColorImages { get; set; }

        [XmlIgnore]
        public bool numOfColorImagesSpecified { get; set; }

        public ImageCol ImageCol { get; set; }
    }

    [Serializable]
    public class ImageCol
    {
        public CTInputMediaSize ImageSize { get; set; }
    }

    /// <summary>
    /// Medium size in hundredths of a millimetre.
    /// </summary>
    [Serializable]
    public class CTMediaSize
    {
        public uint XDimension { get; set; }

        public uint YDimension { get; set; }
    }

    [Serializable]
    public class CTInputMediaSize
    {
        public CTMediaSize Dimensions { get; set; }
    }
}
