/*
 * Device-facing statistics callback. For each end-of-job notification it decodes the server
 * context ID, opens a customer context for that customer and asset, and converts the XML payload
 * into JobStatisticsData. It optionally saves that data as an XML file, then hands it to the job
 * processor. It returns Ack.SUCCESS in every outcome, including an unparseable context ID or an
 * exception, so no failure is ever signalled back. The two sheet-delivered notifications are
 * accepted and ignored.
 */
using System;
using System.IO;
using System.ServiceModel;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using OXPd.Common;
using OXPd.Service.StatisticsAgent;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Hp.Commons.Interfaces;
using ElteLix.Mps.Client.Mfp.Hp.Statistics.Interface;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Evritro.Mfp.Services.Lib.Hp.Interfaces.ServerContext;
using XMLElementContainer = OXPd.Common.XMLElementContainer;

namespace ElteLix.Mps.Client.Mfp.Hp.Statistics
{
    /// <summary>
    /// AddressFilterMode.Any lets WCF dispatch messages whose To address differs from the endpoint
    /// address, for example when the host is reached through another host name.
    /// </summary>
    [ServiceBehavior(AddressFilterMode = AddressFilterMode.Any)]
    public class StatisticsAgentService : IStatisticsAgentService
    {
        private readonly ILogProvider _logger;
        private readonly ILoggerConfig _loggerConfig;
        private readonly IStatisticsEnvironment _statisticsEnvironment;
        private readonly IJobProcessor _jobProcessor;
        private readonly ICustomerContextHelper _customerContextHelper;
        private readonly IServerContextIdSerializer _serverContextIdSerializer;

        public StatisticsAgentService(
            ILogProvider logger,
            Func<string, ILoggerConfig> configReader,
            IStatisticsEnvironment statisticsEnvironment,
            IJobProcessor jobProcessor,
            IServerContextIdSerializer serverContextIdSerializer,
            ICustomerContextHelper customerContextHelper)
        {
            _logger = logger;
            // The config reader is called once, with an empty key, at construction. Its LogPath is
            // the root for the optional statistics dump files.
            _loggerConfig = configReader("");
            _statisticsEnvironment = statisticsEnvironment;
            _jobProcessor = jobProcessor;
            _serverContextIdSerializer = serverContextIdSerializer;
            _customerContextHelper = customerContextHelper;
        }

        public Ack EndJobNotification(string deviceId, string jobId, uint ordinal, XMLElementContainer payload,
            string serverContextId)
        {
            string f = $"{nameof(StatisticsAgentService)}.{nameof(EndJobNotification)}";

            // Parsing happens before any context is opened, so a malformed value is logged and
            // acknowledged without queuing a job.
            if (!_serverContextIdSerializer.TryDeserialize(serverContextId, out var deserializedServerContextId))
            {
                _logger.Runtime.LogError(Vendor.HP, $"[{f}] unable to parse server context ID for deviceId={deviceId}, jobId={jobId}, ordinal={ordinal}, serverContextId={serverContextId}'.");
                return Ack.SUCCESS;
            }

            // The using block disposes the context even on exception. The raw serverContextId
            // string is what gets passed on, and JobProcessor.GetAssetId later splits it.
            using (_customerContextHelper.BeginCustomerContext(deserializedServerContextId.CustomerId,
                deserializedServerContextId.AssetId.ToString()))
            {
                try
                {
                    return EndJobNotificationImplementation(deviceId, jobId, ordinal, payload, serverContextId);
                }
                catch (Exception e)
                {
                    // Exceptions are logged with the identifying arguments and then fall through
                    // to the success acknowledgement.
                    _logger.Runtime.LogError(Vendor.HP, e, $"Exception caught in [{f}] deviceId={deviceId}, jobId={jobId}, ordinal={ordinal}, serverContextId={serverContextId}'.");
                }

                return Ack.SUCCESS;
            }
        }
        public void PrintedSheetDeliveredNotification(string deviceId, string jobId, XMLElementContainer payload,
            string serverContextId)
        {
            // Purposefully empty
        }

        public void ScannedSheetDeliveredNotification(string deviceId, string jobId, XMLElementContainer payload,
            string serverContextId)
        {
            // Purposefully empty
        }

        private Ack EndJobNotificationImplementation(string deviceId, string jobId, uint ordinal, XMLElementContainer payload, string serverContextId)
        {
            // Translation runs before the dump, so the file holds the serialized JobStatisticsData
            // rather than the raw payload.
            var jobStatisticsData = OXPd.Helpers.StatisticsTranslator.ToOXPdJobStatisticsData(payload);

            if (_statisticsEnvironment.WriteHpStatisticsLogFiles)
            {
                string tempPath = Path.Combine(_loggerConfig.LogPath, "HP");

                if (!Directory.Exists(tempPath))
                    Directory.CreateDirectory(tempPath);

                // basePath ends in exactly one separator, so the prefix check cannot match a
                // sibling folder such as "HP2". A deviceId such as "..\x" resolves to
                // LogPath\x_<jobId>.xml, fails the check, and is not written.
                string basePath = Path.GetFullPath(tempPath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                string filePath = Path.GetFullPath(Path.Combine(tempPath, deviceId + "_" + jobId + ".xml"));

                if (filePath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                {
                    // FileMode.Create overwrites any earlier file for the same device and job ID
                    // pair.
                    using (var stream = new FileStream(filePath, FileMode.Create))
                    {
                        var writer = new System.Xml.Serialization.XmlSerializer(typeof(OXPd.Domain.Statistics.JobStatisticsData));
                        writer.Serialize(stream, jobStatisticsData);
                    }
                }
                else
                {
                    _logger.Runtime.LogError(Vendor.HP, $"[{nameof(StatisticsAgentService)}.{nameof(EndJobNotificationImplementation)}] statistics log file for deviceId={deviceId}, jobId={jobId} would be outside of '{tempPath}' and is not written.");
                }
            }

            // QueueJob's result is ignored. Processing continues asynchronously after this method
            // returns.
            _jobProcessor.QueueJob(deviceId, jobId, ordinal, serverContextId, jobStatisticsData);

            return Ack.SUCCESS;
        }
    }

}
