/*
 * Contract for a holder of an XML node list that produces FaxCall records through GetFaxCalls.
 */
using ElteLix.Mps.Client.Mfp.Hp.Statistics.Implementation;
using System.Collections.Generic;
using System.Xml;

namespace ElteLix.Mps.Client.Mfp.Hp.Statistics.Interface
{
    interface IAFaxOutInfo
    {
        XmlNodeList AFaxOutInfoXmlFragment { get; set; }
        List<FaxCall> GetFaxCalls();
    }
}
