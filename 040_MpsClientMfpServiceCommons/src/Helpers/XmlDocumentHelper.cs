#nullable disable
using System.Xml;

namespace Mps.Client.Mfp.Service.Commons.Helpers
{
    /// <summary>
    /// Reads single values out of XML text without a schema.
    /// </summary>
    public static class XmlDocumentHelper
    {
        /// <summary>
        /// Returns inner value of tag as string.
        /// </summary>
        /// <param name="fileContent"> xml content as string</param>
        /// <param name="attributeKey"> xml tag name as string</param>
        /// <returns> return inner value of tag as string if tag is found else empty string is returned.</returns>
        public static string GetXmlDocumentAttributeValue(string fileContent, string attributeKey)
        {
            // LoadXml throws XmlException on malformed or empty content, and callers must handle
            // that exception.
            XmlDocument document = new XmlDocument();
            document.LoadXml(fileContent);
            // Takes the first element with the tag name at any depth, even when there are several.
            // If there is none, the [0] indexer gives null, and the method returns an empty
            // string.
            return document.GetElementsByTagName(attributeKey)[0]?.InnerXml ?? string.Empty;
        }
    }
}
