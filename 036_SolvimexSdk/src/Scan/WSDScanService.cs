/*
 * Builds and sends the SOAP requests for one scanner through WCF clients supplied by the caller:
 * WS-Scan element queries, ticket validation, job creation and image retrieval, plus WS-Eventing
 * subscribe, renew and unsubscribe. The scannerUnitParam field must be set before a subscribe
 * request is built, because the EndTo address, the NotifyTo address and the expiry are read from
 * it. Calls that need extra SOAP headers open an OperationContextScope on the client's channel and
 * add the header inside it, so the header applies only to the call made within that scope.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using System.Xml.Serialization;

using Solvimex.Sdk.ScanService;
using Solvimex.Sdk.Scan.Event;
using Solvimex.Sdk.Scan.Subscription;
using Solvimex.Sdk.ScanEventService;

namespace Solvimex.Sdk.Scan
{
    public class WSDScanService
    {
        /// <summary>
        /// Fault subcode name that triggers the single Platen retry in CreateScanJob.
        /// </summary>
        private const string FaultExceptionSubCodeName = "OperationFailed";
        private const string WsEventing = "http://schemas.xmlsoap.org/ws/2004/08/eventing";
        private const string WsAddressing = "http://schemas.xmlsoap.org/ws/2004/08/addressing";
        /// <summary>
        /// Prefix placed before each filter name to form the action URIs in the subscription
        /// filter.
        /// </summary>
        private const string WsScan = "http://schemas.microsoft.com/windows/2006/08/wdp/scan/";

        public ScannerUnitParameter scannerUnitParam;

        /// <summary>
        /// Asks for exactly one element, named by queryName alone, for example ScannerStatus; the
        /// response object created first is replaced by the client's reply.
        /// </summary>
        public GetScannerElementsResponseType GetScannerElements(ScannerServiceTypeClient scannerServiceTypeClient, String queryName)
        {

            GetScannerElementsRequestType getScannerElementsRequestType = new GetScannerElementsRequestType();
            GetScannerElementsResponseType getScannerElementsResponseType = new GetScannerElementsResponseType();
            getScannerElementsRequestType.RequestedElements = new RequestedScannerElementsType();
            getScannerElementsRequestType.RequestedElements.Name = new System.Xml.XmlQualifiedName[1];
            getScannerElementsRequestType.RequestedElements.Name[0] = new System.Xml.XmlQualifiedName(queryName);

            getScannerElementsResponseType = scannerServiceTypeClient.GetScannerElements(getScannerElementsRequestType);

            return getScannerElementsResponseType;
        }

        public ValidateScanTicketResponseType ValidateScanTicket(ScannerServiceTypeClient scannerServiceTypeClient, ScanTicketType scanTicket)
        {
            ValidateScanTicketRequestType validateScanTicketRequestType = new ValidateScanTicketRequestType();
            validateScanTicketRequestType.ScanTicket = scanTicket;
            
            ValidateScanTicketResponseType validateScanTicketResponseType = scannerServiceTypeClient.ValidateScanTicket(validateScanTicketRequestType);
            return validateScanTicketResponseType;
        }

        /// <summary>
        /// Sends Renew for the given expiry text, with the subscription ID in an Identifier header
        /// in the WS-Eventing namespace.
        /// </summary>
        public RenewOpResponse RenewSubscription(SubscriptionManagerClient subscriptionManagerClient, string subscriptionId, string expires)
        {
            //Subscriptionの更新
            RenewOpRequest renewOpRequest = new RenewOpRequest();
            renewOpRequest.Renew = new Renew();
            RenewOpResponse renewOpResponse = new RenewOpResponse();

            renewOpRequest.Renew.Expires = expires;

            using (new OperationContextScope(subscriptionManagerClient.InnerChannel))
            {
                MessageHeader Header = MessageHeader.CreateHeader("Identifier", WsEventing, subscriptionId);
                OperationContext.Current.OutgoingMessageHeaders.Add(Header);
                renewOpResponse = subscriptionManagerClient.RenewOp(renewOpRequest);
            }

            return renewOpResponse;
        }

        /// <summary>
        /// The From header carries the caller's fromID, so every subscription built with the same
        /// fromID names the same sender.
        /// </summary>
        public SubscribeOpResponse SubscribeEvent(EventSourceClient eventSourceClient, string operationId, string[] filter, string fromID)
        {
            SubscribeOpRequest subscribeOpRequest = new SubscribeOpRequest();
            SubscribeOpResponse subscribeOpResponse = new SubscribeOpResponse();

            subscribeOpRequest = GetSubscribeEventRequest(operationId, filter);

            using (new OperationContextScope(eventSourceClient.InnerChannel))
            {
                OperationContext.Current.OutgoingMessageHeaders.From = new System.ServiceModel.EndpointAddress(fromID);
                subscribeOpResponse = eventSourceClient.SubscribeOp(subscribeOpRequest);
            }
            return subscribeOpResponse;
        }

        /// <summary>
        /// Builds a push-mode Subscribe. EndTo is SubscriptionEndURL, NotifyTo is the event receive
        /// URL with the operation ID as a reference parameter, and Expires is the parameter's
        /// Expire text. The filter lists action URIs in the Device Profile action dialect.
        /// </summary>
        private SubscribeOpRequest GetSubscribeEventRequest(string operationId, string[] filter)
        {
            SubscribeOpRequest subscribeOpRequest = new SubscribeOpRequest();

            //イベント通知の設定
            subscribeOpRequest.Subscribe = new Subscribe();

            //イベント通知先のURLの設定
            subscribeOpRequest.Subscribe.EndTo = new EndpointReferenceType();
            subscribeOpRequest.Subscribe.EndTo.Address = new AttributedURI();
            subscribeOpRequest.Subscribe.EndTo.Address.Value = this.scannerUnitParam.SubscriptionEndURL.ToString();

            //Deliveryの設定
            subscribeOpRequest.Subscribe.Delivery = new DeliveryType();
            subscribeOpRequest.Subscribe.Delivery.Mode = "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/Push";
            System.Xml.XmlElement subscribeIdElement = this.GetSubscribeIdElement(operationId);
            XmlNode[] subscribeIdElementVariable = {subscribeIdElement};

            subscribeOpRequest.Subscribe.Delivery.Any = subscribeIdElementVariable;

            //期限の設定
            subscribeOpRequest.Subscribe.Expires = this.scannerUnitParam.Expire;

            //イベント通知のフィルター項目の設定
            subscribeOpRequest.Subscribe.Filter = new FilterType();
            subscribeOpRequest.Subscribe.Filter.Dialect = "http://schemas.xmlsoap.org/ws/2006/02/devprof/Action";

            System.Xml.XmlText textElementVariable = this.GetFilterText(filter);
            //イベント通知のフィルター項目の設定
            subscribeOpRequest.Subscribe.Filter.Any = new System.Xml.XmlNode[1] { textElementVariable };

            return subscribeOpRequest;
        }

        /// <summary>
        /// Joins the names with single spaces, each prefixed by WsScan. Names A and B become
        /// WsScan+A, then a space, then WsScan+B, and a single name gives one URI with no space.
        /// Because filters starts as null, concatenating the first name onto it yields just that
        /// prefixed name.
        /// </summary>
        private System.Xml.XmlText GetFilterText(string[] filter)
        {
            System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();

            string filters = null;
            for (int i = 0; i < filter.Length; i++)
            {
                if (i == 0)
                {
                    filters += WsScan + filter[i];
                }
                else if (i < filter.Length - 1)
                {
                    filters = filters + " " + WsScan + filter[i];
                }
                else
                {
                    filters = filters + " " + WsScan + filter[i];
                }

            }
            return xmlDocument.CreateTextNode(filters);
        }

        /// <summary>
        /// Produces a NotifyTo element with two children: an Address holding EventReceiveURL, and a
        /// ReferenceParameters element holding an Identifier with the operation ID. EventReceiveURL
        /// must be non-null when this runs.
        /// </summary>
        private System.Xml.XmlElement GetSubscribeIdElement(string operationId)
        {
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            System.Xml.XmlElement element = document.CreateElement("NotifyTo", WsEventing);
            System.Xml.XmlElement element1 = document.CreateElement("Address", WsAddressing);

            element1.InnerText = scannerUnitParam.EventReceiveURL.ToString();
            element.AppendChild(element1);
            System.Xml.XmlElement element2 = document.CreateElement("ReferenceParameters", WsAddressing);
            System.Xml.XmlElement element3 = document.CreateElement("Identifier", WsEventing);
            element3.InnerText = operationId;
            element2.AppendChild(element3);
            element.AppendChild(element2);
            return element;
        }


        /// <summary>
        /// Sends Unsubscribe with the subscription ID in an Identifier header, using the same
        /// header layout as RenewSubscription.
        /// </summary>
        public UnsubscribeOpResponse UnSubscribeEvent(SubscriptionManagerClient subscriptionManagerClient, string subscriptionId)
        {
            //Subscriptionの解除
            UnsubscribeOpRequest unsubscribeOpRequest = new UnsubscribeOpRequest();
            unsubscribeOpRequest.Unsubscribe = new Unsubscribe();
            UnsubscribeOpResponse unsubscribeOpResponse = new UnsubscribeOpResponse();

            using(new OperationContextScope(subscriptionManagerClient.InnerChannel))
            {
                MessageHeader Header = MessageHeader.CreateHeader("Identifier", WsEventing, subscriptionId);
                OperationContext.Current.OutgoingMessageHeaders.Add(Header);
                unsubscribeOpResponse = subscriptionManagerClient.UnsubscribeOp(unsubscribeOpRequest);
            }

            return unsubscribeOpResponse;
        }

        /// <summary>
        /// Requests the image for a job by its ID and token, and names the document ScanSampleApp
        /// in the request.
        /// </summary>
        public RetrieveImageResponseType RetrieveImage(ScannerServiceTypeClient scannerServiceImageClient, IntOneExtType jobId, String255ExtType jobToken)
        {
            RetrieveImageRequestType retrieveImageRequestType = new RetrieveImageRequestType();
            retrieveImageRequestType.JobId = jobId;
            retrieveImageRequestType.JobToken = jobToken;
            retrieveImageRequestType.DocumentDescription = new DocumentDescriptionType();
            retrieveImageRequestType.DocumentDescription.DocumentName = new String255ExtType();
            retrieveImageRequestType.DocumentDescription.DocumentName.Value = "ScanSampleApp";
            
            RetrieveImageResponseType retrieveImageResponseType = scannerServiceImageClient.RetrieveImage(retrieveImageRequestType);
            return retrieveImageResponseType;
        }

        public CreateScanJobResponseType CreateScanJob(ScannerServiceTypeClient scannerServiceTypeClient, ScanTicketType scanTicket, string fromID)
        {
            CreateScanJobRequestType createScanJobRequestType = new CreateScanJobRequestType();
            createScanJobRequestType.ScanTicket = scanTicket;
            CreateScanJobResponseType createScanJobResponseType =  new CreateScanJobResponseType();

            // On an "OperationFailed" fault the job is retried once with input source Platen;
            // other faults are rethrown.
            try 
            {
                using (new OperationContextScope(scannerServiceTypeClient.InnerChannel))
                {
                    //送信処理でFromを使用するためにgetFromID()を呼ぶ
                    OperationContext.Current.OutgoingMessageHeaders.From = new System.ServiceModel.EndpointAddress(fromID);
                    createScanJobResponseType = scannerServiceTypeClient.CreateScanJob(createScanJobRequestType);
                }
                
            }
                        catch (FaultException ex)
                        {
                            if (ex.Code.SubCode != null && ex.Code.SubCode.Name == FaultExceptionSubCodeName)
                            {
                                createScanJobRequestType.ScanTicket.DocumentParameters.InputSource.Value = "Platen";
                                // The retry runs outside the OperationContextScope, so it is sent
                                // without the From header, and a fault from it propagates to the
                                // caller. The input source is changed on the request's ticket
                                // before the request is sent again.
                                createScanJobResponseType = scannerServiceTypeClient.CreateScanJob(createScanJobRequestType);
                            }
                            else
                            {
                                throw;
                            }
                        }

                // Faults other than "OperationFailed" reach the caller instead of an empty response.
                return createScanJobResponseType;
        }
    }
}
