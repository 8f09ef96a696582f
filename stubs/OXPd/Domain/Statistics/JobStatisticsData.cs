// Stand-in for the HP OXPd SDK: the end-of-job statistics a device reports, and their translation from the notification payload.
using System.Linq;
using System.Xml.Serialization;
using OXPd.Common;

namespace OXPd.Domain.Statistics
{
    public enum ImpressionClassification
    {
        Uninstantiated,
        Skipped,
        BlackAndWhite,
        Color
    }

    public enum Plex
    {
        Simplex,
        Duplex
    }

    [XmlRoot("jobStatisticsData")]
    public class JobStatisticsData
    {
        public JobInfo jobInfo { get; set; }

        public PrintInfo printInfo { get; set; }

        public ScanInfo scanInfo { get; set; }

        public ExtendedUserInfo extendedUserInfo { get; set; }
    }

    public class JobInfo
    {
        public string applicationName { get; set; }
    }

    public class PrintInfo
    {
        public uint totalSheets { get; set; }

        public PrintedSheetInfo printedSheetInfo { get; set; }
    }

    public class PrintedSheetInfo
    {
        public PrintedSheetSet[] printedSheetSets { get; set; }
    }

    public class PrintedSheetSet
    {
        public uint count { get; set; }

        public string mediaSizeId { get; set; }

        public Plex plex { get; set; }

        public ImpressionClassification frontImpressionClassification { get; set; }

        public ImpressionClassification backImpressionClassification { get; set; }
    }

    public class ScanInfo
    {
        public uint totalSheets { get; set; }

        public ScannedSheetInfo scannedSheetInfo { get; set; }
    }

    public class ScannedSheetInfo
    {
        public ScannedSheetSet[] scannedSheetSets { get; set; }
    }

    public class ScannedSheetSet
    {
        public uint count { get; set; }

        public string mediaSizeId { get; set; }

        public Plex plex { get; set; }
    }

    public class ExtendedUserInfo
    {
        public AuthenticatedUserInfo authenticatedUserInfo { get; set; }
    }

    public class AuthenticatedUserInfo
    {
        public KeyValuePair[] keyValuePairs { get; set; }
    }
}

namespace OXPd.Helpers
{
    using System.Xml;
    using OXPd.Domain.Statistics;

    public static class StatisticsTranslator
    {
        public static JobStatisticsData ToOXPdJobStatisticsData(XMLElementContainer payload)
        {
            var element = payload?.Any?.FirstOrDefault();
            if (element == null)
            {
                throw new TranslatorException("The statistics payload holds no job statistics data.");
            }
            var serializer = new XmlSerializer(typeof(JobStatisticsData), new XmlRootAttribute(element.LocalName) { Namespace = element.NamespaceURI });
            using (var reader = new XmlNodeReader(element))
            {
                return (JobStatisticsData)serializer.Deserialize(reader);
            }
        }
    }
}
