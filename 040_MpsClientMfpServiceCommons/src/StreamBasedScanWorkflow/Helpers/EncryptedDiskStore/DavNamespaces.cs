using System.Xml.Linq;

namespace Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Helpers.EncryptedDiskStore
{
    /// <summary>
    /// Well-known WebDAV XML namespaces used for PROPFIND responses.
    /// </summary>
    public static class DavNamespaces
    {
        /// <summary> WebDAV base namespace (RFC 4918)describes file metadata in XML</summary>
        public static readonly XNamespace DavNs = "DAV:";
    }
}
