/*
 * Shared names and media types for scan handling: a base name for metadata files, the multipart
 * part names for JSON and byte-array content, and the media types accepted for scanned files.
 */
#nullable enable
using System.Collections.Generic;

namespace Mps.Client.Mfp.Service.Commons.Constants
{
    public static class ScanConstants
    {
        public const string MetadataFileBaseName = "MetadataFile";

        public const string RicohJsonPartName = "json";

        public const string RicohByteArrayPartName = "byteArray";

        public static List<string> ScannedFilesMediaTypes = new List<string>()
        {
            "image/jpeg",
            "image/tiff",
            "text/richtext",
            "text/csv",
            "text/html",
            "application/pdf",
            "text/plain",
            "text/xml",
            "application/vnd.ms-xpsdocument"
        };
    }
}
