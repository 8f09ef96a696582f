/*
 * Collects digital fax destination numbers from the XML elements in DigitalFaxInfoXmlFragment. For
 * each "jasi:DigitalFaxCalls" descendant, it reads that node's "dd:FaxNumber" children and blanks
 * the duration and result. It adds the number only if it is non-empty and not already in the list.
 * The list persists across calls, so numbers found by earlier calls are also filtered out.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using ElteLix.Mps.Client.Mfp.Hp.Statistics.Interface;

namespace ElteLix.Mps.Client.Mfp.Hp.Statistics.Implementation
{
    public class DigitalFaxInfo : IDigitalFaxInfo
    {
        private List<FaxCall> _faxCalls = new List<FaxCall>();


        public XmlNodeList DigitalFaxInfoXmlFragment { get; set; }

        public List<FaxCall> GetFaxCalls()
        {
            try
            {
                foreach (XmlNode requestOriginAccountGroupingBase in DigitalFaxInfoXmlFragment)
                {
                    var aFaxInfoElement = (XmlElement)requestOriginAccountGroupingBase;

                    foreach (XmlNode unused in aFaxInfoElement.GetElementsByTagName("jasi:DigitalFaxCalls"))
                    {
                        // One FaxCall is built per DigitalFaxCalls node. If the node has several
                        // FaxNumber children, each one overwrites the previous, so only the last
                        // is kept.
                        var faxCallItem = new FaxCall();
                        foreach (XmlNode item in unused)
                        {
                            if (item.Name.Equals("dd:FaxNumber"))
                            {
                                faxCallItem.FaxNumber = item.InnerText;
                                faxCallItem.Duration = "";
                                faxCallItem.FaxResult = "";
                            }
                        }
                        // This function is observed to be called for every single node and need to ensure not to add it again
                        var itemFoundInList = false;
                        // A linear, case-sensitive ordinal comparison. Stored numbers are never
                        // empty because of the check below, and a null candidate number simply
                        // compares as not equal.
                        foreach (var faxCall in _faxCalls)
                        {
                            if (faxCall.FaxNumber.Equals(faxCallItem.FaxNumber))
                            {
                                itemFoundInList = true;
                            }
                        }
                        if (!string.IsNullOrEmpty(faxCallItem.FaxNumber) && !itemFoundInList)
                        {
                            _faxCalls.Add(faxCallItem);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // ignored
            }

            // Any exception stops parsing and returns whatever was collected so far, including
            // results from earlier calls.
            return _faxCalls;
        }
    }
}
