/*
 * Carries a clear-user-properties result to event handlers. Its base takes the common-library
 * FunctionVersion rather than the wire one. The constructor therefore converts the incoming
 * version with a static helper inside the base call, then parses the raw result into a
 * ClearUserPropertiesReport.
 */
using System;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    public class ClearUserPropertiesReportEventArgs : DevReportEventArgs
    {
        private ClearUserPropertiesReport m_Report;

        public ClearUserPropertiesReportEventArgs(string ipAddress, string macAddress, DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion functionVersion, RptClearUserPropertiesResult report)
            : base(ipAddress, macAddress, ToFunctionVersion(functionVersion))
        {
            m_Report = new ClearUserPropertiesReport(report);
        }

        /// <summary>
        /// The helper has to be static because it runs in the base-constructor initializer, before
        /// the instance exists; a null version throws there.
        /// </summary>
        private static DRADEVIO.OpenAPISDK.CommonLibrary.Facade.FunctionVersion ToFunctionVersion(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            DRADEVIO.OpenAPISDK.CommonLibrary.Facade.FunctionVersion destination = new DRADEVIO.OpenAPISDK.CommonLibrary.Facade.FunctionVersion();
            // Text fields become integers: Major "2" and Minor "10" give 2 and 10. Null text
            // throws ArgumentNullException and non-numeric text throws FormatException. The
            // application type number is cast without checking the enum.
            destination.ApplicationType = (DRADEVIO.OpenAPISDK.CommonLibrary.Facade.ApplicationType)int.Parse(source.ApplicationType);
            destination.Major = int.Parse(source.Major);
            destination.Minor = int.Parse(source.Minor);
            destination.Special = source.Special;

            return destination;
        }

        public ClearUserPropertiesReport Report
        {
            get { return m_Report; }
        }
    }
}
