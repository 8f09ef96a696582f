/*
 * Extracts outgoing fax call records from the XML elements assigned to AFaxOutInfoXmlFragment and
 * returns them as FaxCall objects holding the raw number, duration and result text. GetFaxCalls
 * walks each element. For every "jasi:FaxCalls" descendant it finds, it reads all "jasi:FaxCall"
 * descendants of that whole element and copies the text of their direct children. The results
 * build up in an instance list that is never cleared, so calling the method again appends to the
 * same list object and returns it.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using ElteLix.Mps.Client.Mfp.Hp.Statistics.Interface;

namespace ElteLix.Mps.Client.Mfp.Hp.Statistics.Implementation
{
    public class AFaxOutInfo : IAFaxOutInfo
    {
        /// <summary>
        /// Shared by every call to GetFaxCalls on this instance and never reset, so callers get the
        /// same list back each time.
        /// </summary>
        private List<FaxCall> _faxCalls = new List<FaxCall>();

        /// <summary>
        /// Must be set before GetFaxCalls is called. If it is null, the foreach throws, the
        /// exception is swallowed, and the current list is returned unchanged.
        /// </summary>
        public XmlNodeList AFaxOutInfoXmlFragment { get; set; }

        public List<FaxCall> GetFaxCalls()
        {
            try
            {
                foreach (XmlNode requestOriginAccountGroupingBase in AFaxOutInfoXmlFragment)
                {
                    // A node that is not an XmlElement, such as a text node, makes this cast
                    // throw. That stops parsing of all remaining elements, but the calls already
                    // added stay in the list.
                    var aFaxInfoElement = (XmlElement)requestOriginAccountGroupingBase;

                    foreach (var unused in aFaxInfoElement.GetElementsByTagName("jasi:FaxCalls"))
                    {
                        // It is observed that we have multiple nodes for FaxCall which gets data from multiple fax numbers in a call
                        foreach (XmlNode faxcall in aFaxInfoElement.GetElementsByTagName("jasi:FaxCall"))
                        {
                            var faxCallItem = new FaxCall();
                            // Only the direct children of each FaxCall are inspected. Names are
                            // matched ordinally and case-sensitively, including the prefix, so the
                            // same element under another prefix is not read.
                            foreach (XmlNode item in faxcall)
                            {
                                if (item.Name.Equals("dd:FaxNumber"))
                                {
                                    faxCallItem.FaxNumber = item.InnerText;
                                }
                                else if (item.Name.Equals("dd:Duration"))
                                {
                                    faxCallItem.Duration = item.InnerText;
                                }
                                else if (item.Name.Equals("jasi:FaxResult"))
                                {
                                    faxCallItem.FaxResult = item.InnerText;
                                }
                            }
                            //SendFax Event may not contain valid fax number - then do not add this to the FaxCall list
                            if (!string.IsNullOrEmpty(faxCallItem.FaxNumber))
                            {
                                _faxCalls.Add(faxCallItem);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // ignored
            }

            // On any exception this still returns the partly filled list and reports no error.
            return _faxCalls;
        }
    }
}
