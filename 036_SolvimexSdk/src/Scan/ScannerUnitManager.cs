/*
 * Keeps one ScannerUnit per IP address and creates units on demand. CreateScannerUnit validates
 * the parameters first. For a new address it builds the unit, subscribes it to six scanner and job
 * event dialects, and only then stores it, so a failed subscription leaves nothing registered. For
 * a known address it returns the stored unit without subscribing again.
 */
using System.Collections.Generic;

using Solvimex.Sdk.ScanService;
using Solvimex.Sdk.Scan.Event;
using Solvimex.Sdk.Scan.Subscription;
using Solvimex.Sdk.ScanEventService;

namespace Solvimex.Sdk.Scan
{
    public class ScannerUnitManager
    { 
        /// <summary>
        /// Lifetime in milliseconds given to each unit: 24*60*60*1000 = 86,400,000, which is one
        /// day.
        /// </summary>
        public int LifetimeMargin { get; set; } = 24*60*60*1000;

        private Dictionary<string, ScannerUnit> _scannerUnitDictionary = new Dictionary<string, ScannerUnit>();
        public bool ApplicationTerminate { get; set; }

        /// <summary>
        /// Returns null for an address that has no unit.
        /// </summary>
        public ScannerUnit GetScannerUnit(string ipAddress) {
            
            if (_scannerUnitDictionary.ContainsKey(ipAddress)) {
                return _scannerUnitDictionary[ipAddress];
            }

            return null;
        }

        public ScannerUnit CreateScannerUnit(ScannerUnitParameter scannerUnitParameter, EventSourceClient eventSourceClient) {

            // Throws ArgumentException naming the first missing required setting.
            scannerUnitParameter.IsValid();
            ScannerUnit scannerUnit = null;

            if (!_scannerUnitDictionary.ContainsKey(scannerUnitParameter.IpAddress)) {
                scannerUnit = new ScannerUnit(scannerUnitParameter);

                FilterDialect[] filterDialects = 
                  {
                          FilterDialect.ScannerElementsChangeEvent,
                          FilterDialect.ScannerStatusSummaryEvent,
                          FilterDialect.ScannerStatusConditionEvent,
                          FilterDialect.ScannerStatusConditionClearedEvent,
                          FilterDialect.JobStatusEvent,
                          FilterDialect.JobEndStateEvent
                      };
                scannerUnit.SubscribeEvents(eventSourceClient, filterDialects);
                _scannerUnitDictionary.Add(scannerUnitParameter.IpAddress, scannerUnit);
            }
            else {
                scannerUnit = _scannerUnitDictionary[scannerUnitParameter.IpAddress];
            } 
            return scannerUnit;
        }

    }

}
