/*
 * Represents one scanner reached at an IP address and sends its scan operations. The constructor
 * stores the parameters, hands the same object to a WSDScanService that builds every request, and
 * sets an expiry time for the unit. SubscribeEvents makes one event subscription per filter
 * dialect and records each one in a ScanSubscriptionManager under the IP address.
 * TerminateScannerUnit unsubscribes the records it finds there and removes them. The element
 * getters ask the scanner for one named element and cast the first returned item, and
 * CreateScanJobResponse records each new job by its ID.
 */
using System;
using System.Collections.Generic;
using Solvimex.Sdk.ScanService;
using Solvimex.Sdk.Scan.Event;
using Solvimex.Sdk.Scan.Subscription;
using Solvimex.Sdk.ScanEventService;
using System.Xml;

namespace Solvimex.Sdk.Scan
{
    public class ScannerUnit
    {
        /// <summary>
        /// Element names sent as the query in GetScannerElements; each one selects the single
        /// element the device returns.
        /// </summary>
        private const string ScannerConfiguration = "ScannerConfiguration";
        private const string DefaultScanTicket = "DefaultScanTicket";
        private const string ScannerStatus = "ScannerStatus";

        private ScannerUnitParameter _scannerUnitParameter;
        private WSDScanService _wsdScanService;
        private DateTime _lifetime;
        /// <summary>
        /// Filled by CreateScanJobResponse and keyed by job ID, so a repeated ID makes
        /// Dictionary.Add throw ArgumentException.
        /// </summary>
        private Dictionary<int, ScanJobInformation> _jobInformationDictionary = new Dictionary<int, ScanJobInformation>();
        
        /// <summary>
        /// Name of the reference property in a Subscribe response whose inner text is taken as the
        /// subscription ID.
        /// </summary>
        private const string ReferencePropertyName = "wse:Identifier";

        public ScannerUnit(ScannerUnitParameter scannerUnitParameter)
        {

            if (_scannerUnitTerminate) {
                return;
            }

             this._scannerUnitParameter = scannerUnitParameter;
                
                //保守メソッドのUnSubscribeEvent用にEventRecieveURLが設定されていない場合にEventRecieveURLをSubscriptionEndURLにコピー
                if((_scannerUnitParameter.SubscriptionEndURL == null)) {
                   _scannerUnitParameter.SubscriptionEndURL =  _scannerUnitParameter.EventReceiveURL;
                }

                // The service keeps a reference to this same parameter object, so the
                // SubscriptionEndURL copied above is the value GetSubscribeEventRequest later
                // writes into EndTo.
                if (_wsdScanService == null)
                {
                    _wsdScanService = new WSDScanService();
                    _wsdScanService.scannerUnitParam=scannerUnitParameter;
                }
            
            ExtendLifetime();
        
        }

        public ScannerConfigurationType GetScannerConfiguration(ScannerServiceTypeClient scannerServiceTypeClient)
        {

            GetScannerElementsResponseType getScannerElementsResponseType = _wsdScanService.GetScannerElements(scannerServiceTypeClient, ScannerConfiguration);

            // Only one element name is requested, so only ElementData[0] is read; if the item has
            // a different type, the cast throws InvalidCastException.
            return (Solvimex.Sdk.ScanService.ScannerConfigurationType)(getScannerElementsResponseType.ScannerElements.ElementData[0].Item);
        }

        /// <summary>
        /// Sets the expiry to the current time plus LifetimeMargin from a fresh ScannerUnitManager.
        /// The default margin is 86,400,000 ms, so a unit made at noon expires at noon the next
        /// day.
        /// </summary>
        private void ExtendLifetime()
        {
            ScannerUnitManager scannerUnitManager = new ScannerUnitManager();
            this._lifetime = DateTime.Now.AddMilliseconds(scannerUnitManager.LifetimeMargin);
        }

        public DateTime GetLifetime()
        {
            return this._lifetime;
        }

        /// <summary>
        /// Each dialect is subscribed separately, so six dialects mean six Subscribe calls, six
        /// operation IDs and six records. Every call uses the manager's From ID, which the service
        /// sends as the WS-Addressing From header.
        /// </summary>
        public void SubscribeEvents(EventSourceClient eventSourceClient, FilterDialect[] filterDialects)
        {
            ScanSubscriptionManager scanSubscriptionManager = new ScanSubscriptionManager();
            //送信処理でFromを使用するためにgetFromID()を呼ぶ
            string fromID = scanSubscriptionManager.GetFromID();

            SubscribeOpResponse response = null;
            string subscriptionId = null;
            
                for (int i = 0; i < filterDialects.Length; i++) {

                FilterDialect[] filterDialect = new FilterDialect[1];
                string[] filters = new String[1];
                filters[0] = filterDialects[i].ToString();
                filterDialect[0] = filterDialects[i];


                    string operationId = new UniqueId().ToString();
                    response = _wsdScanService.SubscribeEvent(eventSourceClient, operationId, filters, fromID);

                    // If several properties match, the last one wins. If none matches,
                    // subscriptionId keeps the value found for the previous dialect, or null for
                    // the first dialect.
                    for (int j = 0; j < response.SubscribeResponse.SubscriptionManager.ReferenceProperties.Any.Length; j++)
                    {
                        if (response.SubscribeResponse.SubscriptionManager.ReferenceProperties.Any[j].Name.Equals(ReferencePropertyName))
                        {
                            subscriptionId = response.SubscribeResponse.SubscriptionManager.ReferenceProperties.Any[j].InnerText;
                        }
                    }

                    ScanSubscriptionInformation subscribeInformation =
                        new ScanSubscriptionInformation();
                    subscribeInformation.OperationID = operationId;
                    subscribeInformation.SubscriptionID = subscriptionId;
                    subscribeInformation.Expire = response.SubscribeResponse.Expires;
                    // A one-element array holding only this dialect; it replaces the record's
                    // default six-slot array.
                    subscribeInformation.FilterDialects = filterDialect;
                    scanSubscriptionManager.AddSubscription(this._scannerUnitParameter.IpAddress, subscribeInformation);
                }
        }

        public ScannerStatusType GetScannerStatus(ScannerServiceTypeClient scannerServiceTypeClient)
        {
            ScannerStatusType scannerStatus = new ScannerStatusType();
            GetScannerElementsResponseType getScannerElementsResponseType =_wsdScanService.GetScannerElements(scannerServiceTypeClient, ScannerStatus);
            return (Solvimex.Sdk.ScanService.ScannerStatusType)(getScannerElementsResponseType.ScannerElements.ElementData[0].Item);
        }

        private bool _scannerUnitTerminate;

        /// <summary>
        /// Marks the unit as terminated. When an event receive URL is configured, it sends
        /// Unsubscribe for every subscription the manager lists for this IP. While the parameters
        /// and the service exist, the records for the IP are then removed whether or not any
        /// unsubscribing ran.
        /// </summary>
        protected internal void TerminateScannerUnit(SubscriptionManagerClient subscriptionManagerClient)
        {
            _scannerUnitTerminate = true;
            ScanSubscriptionManager scanSubscriptionManager = new ScanSubscriptionManager();
                if ((this._scannerUnitParameter != null) && (this._wsdScanService!=null))
                {
                    if (_scannerUnitParameter.EventReceiveURL != null)
                    {
                        ScanSubscriptionInformation[] subscriptionInformations = scanSubscriptionManager.GetSubscribeInformationForIpAddress(_scannerUnitParameter.IpAddress);
                        for (int j = 0; ((subscriptionInformations != null) && (subscriptionInformations.Length > j)); j++)
                        {
                            String subscriptionID = subscriptionInformations[j].SubscriptionID;
                            _wsdScanService.UnSubscribeEvent(subscriptionManagerClient, subscriptionID);
                        }
                    }

                    scanSubscriptionManager.RemoveSubscriptionForIpAddress(this._scannerUnitParameter.IpAddress);
            }
        }

        public ScanTicketType GetDefaultScanTicket(ScannerServiceTypeClient scannerServiceTypeClient)
        {
            GetScannerElementsResponseType getScannerElementsResponseType = _wsdScanService.GetScannerElements(scannerServiceTypeClient, DefaultScanTicket);
            var scanTicketType = (Solvimex.Sdk.ScanService.ScanTicketType)(getScannerElementsResponseType.ScannerElements.ElementData[0].Item);
            // Clears any extra attributes on the Format element, so the ticket returned to the
            // caller carries none of them.
            scanTicketType.DocumentParameters.Format.AnyAttr = null;
            
            return scanTicketType;
        }

        public ValidateScanTicketResponseType ValidateScanTicket(ScannerServiceTypeClient scannerServiceTypeClient, ScanTicketType scanTicket)
        {
            return (Solvimex.Sdk.ScanService.ValidateScanTicketResponseType)(_wsdScanService.ValidateScanTicket(scannerServiceTypeClient, scanTicket));
        }

        /// <summary>
        /// Returns null unchanged when the service returns null. Otherwise it records the job ID
        /// and an extension derived from the final format the device chose; for example, a final
        /// format of searchable-pdf stores the extension pdf.
        /// </summary>
        public CreateScanJobResponseType CreateScanJobResponse(ScannerServiceTypeClient scannerServiceTypeClient, ScanTicketType scanTicket, string fromId)
        {
            CreateScanJobResponseType response = null;
            response = (Solvimex.Sdk.ScanService.CreateScanJobResponseType)(_wsdScanService.CreateScanJob(scannerServiceTypeClient, scanTicket, fromId));
            if (response == null)
            {
                return response;
            }
            int jobID = response.JobId.Value;
            string jobToken = response.JobToken.Value;

            
            ScanJobInformation scanJobInformation = new ScanJobInformation();
            scanJobInformation.SetJobID(jobID);
            scanJobInformation.SetExtension(response.DocumentFinalParameters.Format.Value);
            _jobInformationDictionary.Add(jobID, scanJobInformation);

            return response;
        }

        public RetrieveImageResponseType RetrieveImage(ScannerServiceTypeClient scannerServiceTypeClient, IntOneExtType JobId, String255ExtType JobToken)
        {
            return (Solvimex.Sdk.ScanService.RetrieveImageResponseType)(_wsdScanService.RetrieveImage(scannerServiceTypeClient, JobId, JobToken));
        }
    }
}
