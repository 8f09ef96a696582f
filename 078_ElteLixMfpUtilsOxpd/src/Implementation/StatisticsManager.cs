/*
 * Checks, registers and unregisters a statistics agent record on the device held in Device,
 * matching records by id. The device returns an array of agent records, so other agents' records
 * are kept. Register and unregister fetch the list again after the change, and the out flag
 * reports whether the id is present in that second read.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using ElteLix.Mfp.Utils.Oxpd.Interface;
using System.ServiceModel;
using OXPd.Service.Statistics;
using OXPd.Helpers;

namespace ElteLix.Mfp.Utils.Oxpd.Implementation
{
    public class StatisticsManager: IStatisticsManager
    {
        /// <summary>
        /// Must be set before calling any method; DeviceProxy uses its Address and Password.
        /// </summary>
        public Device Device { get; set; }

        public DeviceManagerResult IsStatisticsRegistered(StatisticsAgentRecord record, out bool isRegistered)
        {
            var operationResult = new DeviceManagerResult();
            isRegistered = false;

            var statisticsProxy = DeviceProxy.GetStatisticsProxy(Device);
            StatisticsAgentRecord[] statisticsAgentRecords = statisticsProxy.GetStatisticsAgentRecords();
            
            if (statisticsAgentRecords.Any(statisticsAgentRecord => record.id.Equals(statisticsAgentRecord.id)))
            {
                isRegistered = true;
            }

            // Success is always true for the check; the out flag alone carries the answer.
            operationResult.Success = true;
            return operationResult;
        }

        public DeviceManagerResult RegisterStatisticsAgent(StatisticsAgentRecord record, out bool isRegistered)
        {
            var operationResult = new DeviceManagerResult();
            isRegistered = false;

            var statisticsProxy = DeviceProxy.GetStatisticsProxy(Device);
            StatisticsAgentRecord[] statisticsAgentRecords = statisticsProxy.GetStatisticsAgentRecords();
            if (statisticsAgentRecords.Any(statisticsAgentRecord => record.id.Equals(statisticsAgentRecord.id)))
            {
                // A record with the same id is removed first, so registering again replaces it
                // rather than adding a duplicate.
                statisticsProxy.UnregisterStatisticsAgent(record.id);
            }
            statisticsProxy.RegisterStatisticsAgent(record);
            statisticsAgentRecords = statisticsProxy.GetStatisticsAgentRecords();
            if (statisticsAgentRecords.Any(statisticsAgentRecord => record.id.Equals(statisticsAgentRecord.id)))
            {
                isRegistered = true;
            }
            // Success is true only if the id is listed after registering.
            operationResult.Success = isRegistered;
            return operationResult;
        }

        public DeviceManagerResult UnregisterStatisticsAgent(StatisticsAgentRecord record, out bool isRegistered)
        {
            var operationResult = new DeviceManagerResult();
            isRegistered = false;

            var statisticsProxy = DeviceProxy.GetStatisticsProxy(Device);
            StatisticsAgentRecord[] statisticsAgentRecords = statisticsProxy.GetStatisticsAgentRecords();
            if (statisticsAgentRecords.Any(statisticsAgentRecord => record.id.Equals(statisticsAgentRecord.id)))
            {
                statisticsProxy.UnregisterStatisticsAgent(record.id);
            }
            statisticsAgentRecords = statisticsProxy.GetStatisticsAgentRecords();
            if (statisticsAgentRecords.Any(statisticsAgentRecord => record.id.Equals(statisticsAgentRecord.id)))
            {
                isRegistered = true;
            }
            // Success is true only when the id is absent from the list fetched after the removal.
            operationResult.Success = !isRegistered;
            return operationResult;
        }
    }
}
