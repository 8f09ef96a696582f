/*
 * Answers the two device-facing SOAP operations of the JobLimitsDeviceClient contract. When a
 * device reports an accounting log change, the service takes the caller's IP from the WCF
 * operation context and builds a JbaClient for that address on the configured HTTPS port. It then
 * fetches the accounting record, parses it, logs the job count and calls Purge on the same client.
 * A job approval request gets a fixed payload whose ProceedState is Release, serialized to an XML
 * string and put in the response envelope.
 */
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Xerox.Utils;
using Mps.Client.Mfp.Xerox.Utils.Implementation;
using Mps.Client.Mfp.Xerox.Utils.Interface;
using Mps.Client.Mfp.Xerox.Utils.Schemata;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using System.IO;
using System.Web;
using System.Xml;
using System.Xml.Serialization;

namespace Mps.Client.Mfp.Xerox.Accounting
{
    public class AccountingService : JobLimitsDeviceClientPort
    {
        private readonly ILogProvider logger;
        private readonly IXeroxSetting env;
        /// <summary>
        /// Turns the raw record text fetched from the device into a job collection; this class
        /// reads only its Count.
        /// </summary>
        private readonly IJbaParser jbaParser;
        private readonly ISppJobsService sppJobService;
        private readonly Mps.Client.Mfp.Service.Commons.Interfaces.ICustomerContextHelper customerContextHelper;

        public AccountingService(ILogProvider logger,
            IJbaParser jbaParser,
            IXeroxSetting env,
            ISppJobsService sppJobService,
            Mps.Client.Mfp.Service.Commons.Interfaces.ICustomerContextHelper customerContextHelper)
        {
            this.logger = logger;
            this.env = env;
            this.jbaParser = jbaParser;
            this.sppJobService = sppJobService;
            this.customerContextHelper = customerContextHelper;
        }

        public AccountingLogChangeResponse AccountingLogChange(AccountingLogChangeRequest request)
        {
            // The remote endpoint property holds the address of whoever sent this message, so the
            // record is fetched back from that same device; OperationContext.Current is set only
            // while a WCF call is being handled.
            string deviceIp = ((System.ServiceModel.Channels.RemoteEndpointMessageProperty)System.ServiceModel.OperationContext.Current.IncomingMessageProperties[System.ServiceModel.Channels.RemoteEndpointMessageProperty.Name]).Address;
            var jbaClient = new JbaClient(logger, deviceIp, env.XeroxExtraData.HttpsPort);

            string jbaRecord;

            jbaClient.GetAcct(out jbaRecord);

            // Parse all of the records
            var response = jbaParser.ParseJbaRecord(jbaRecord);
            logger.Runtime.Log(Vendor.Xerox, $"Retrieved {response.Count} jobs from engine.");

            // Runs only after fetching and parsing succeed, so an exception from GetAcct or
            // ParseJbaRecord means Purge is never called for this change.
            jbaClient.Purge();

            // The reply carries no fields and serves only as an acknowledgment.
            return new AccountingLogChangeResponse();
        }

        public JobApprovalResponse JobApproval(JobApprovalRequest request)
        {
            // The request is never read, so every job gets the same Release state.
            var payload = new Mps.Client.Mfp.Xerox.Utils.Schemata.JobApprovalResponsePayload();
            payload.ProceedState = "Release";
            return new JobApprovalResponse(new JobApprovalResponseType { JobLimitsDeviceClientSchema_JobApprovalResponsePayload = SerializeResponsePayload(payload) });
        }

        /// <summary>
        /// Produces the payload as a compact XML fragment with no declaration and no indentation,
        /// because it travels as plain text inside the response element.
        /// </summary>
        private string SerializeResponsePayload(Mps.Client.Mfp.Xerox.Utils.Schemata.JobApprovalResponsePayload payload)
        {
            string serializedPayload = "";
            XmlWriter xmlWriter = null;
            try
            {
                var xmlWriterSettings = new XmlWriterSettings();
                xmlWriterSettings.Indent = false;
                xmlWriterSettings.OmitXmlDeclaration = true;
                xmlWriterSettings.CloseOutput = true;
                StringWriter stringWriter = new StringWriter();
                xmlWriter = XmlWriter.Create(stringWriter, xmlWriterSettings);
                XmlSerializer serializer = new XmlSerializer(typeof(Mps.Client.Mfp.Xerox.Utils.Schemata.JobApprovalResponsePayload));
                serializer.Serialize(xmlWriter, payload);
                serializedPayload = stringWriter.ToString();
            }
            catch (Exception ex)
            {
                // On failure the error is logged and the empty string set above is returned, so
                // the device still gets a response, with an empty payload.
                logger.Runtime.LogError(Vendor.Xerox, "Error serializing Job Approval response", ex);
            }
            finally
            {
                // CloseOutput is true, so closing the writer also closes the StringWriter beneath
                // it.
                if (xmlWriter != null)
                    xmlWriter.Close();
            }
            return serializedPayload;
        }
    }
}
