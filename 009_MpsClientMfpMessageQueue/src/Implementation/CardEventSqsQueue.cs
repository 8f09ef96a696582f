/*
 * Polls an Amazon SQS queue for card reader events, passes each parsed event with its receipt
 * handle to the card event processor, and deletes the message when processing reports it complete.
 * Events sent through Write go to the same queue. Listen must run first, because it builds the
 * client, resolves the queue URL and sets _initialized, and the other methods depend on that
 * state. Unparseable messages are deleted at once. Messages whose processing returns false stay on
 * the queue and SQS delivers them again later, unless CardReaderInitialized deletes them by
 * receipt handle first.
 */
using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Amazon;
using Amazon.SQS;
using Amazon.SQS.Model;
using Mps.Client.Mfp.MessageQueue.Interfaces;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Newtonsoft.Json;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces;

namespace Mps.Client.Mfp.MessageQueue.Implementation
{
    /// <summary>
    /// One instance acts as listener, writer and initialized-callback target, so all three roles
    /// share the client and queue URL that Listen creates.
    /// </summary>
    public class CardEventSqsQueue : ICardEventQueueListener, ICardEventQueueWriter, ICardReaderInitializedHandler
    {
        private readonly ILogProvider _logger;
        private readonly ICardListenerEnvironment _cardListenerEnvironment;
        private readonly ICardEventProcessor _cardEventProcessor;
        /// <summary>
        /// These three are set by InitializeConnection and stay null until it first runs; each
        /// Listen call replaces them.
        /// </summary>
        private AmazonSQSClient _sqsClient;
        private ReceiveMessageRequest _receiveMessageRequest;
        private GetQueueUrlResponse _cardDataQueue;
        /// <summary>
        /// Set from Listen's connection attempt; DeleteMessage does nothing but log while it is
        /// false.
        /// </summary>
        private bool _initialized;

        public CardEventSqsQueue(
            ILogProvider logger,
            ICardListenerEnvironment cardListenerEnvironment,
            ICardEventProcessor cardEventProcessor)
        {
            _logger = logger;
            _cardListenerEnvironment = cardListenerEnvironment;
            _cardEventProcessor = cardEventProcessor;

            // Sets the process-wide default AWS region, which InitializeConnection reads back as
            // the client's authentication region; other AWS clients in the process see the same
            // setting.
            AWSConfigs.AWSRegion = _cardListenerEnvironment.AwsRegion;
        }

        /// <summary>
        /// Runs synchronously on the caller's thread: the returned task is already completed when
        /// it comes back, either after a failed connection or after cancellation.
        /// </summary>
        public Task Listen(CancellationToken token)
        {
            const string callingMethod = nameof(CardEventSqsQueue) + "." + nameof(Listen);

            // A failed connection is logged inside InitializeConnection and ends Listen without
            // any retry.
            _initialized = InitializeConnection();
            if (_initialized == false)
            {
                return Task.CompletedTask;
            }

            while (true)
            {
                // Checked once per receive, so with the 20-second long poll, cancellation can take
                // about that long, plus batch processing time, to be noticed.
                if (token.IsCancellationRequested)
                {
                    _logger.Runtime.Log(Vendor.Evritro, $"[{callingMethod}] Sqs listener cancelled by client.");
                    return Task.CompletedTask;
                }

                try
                {
                    var messages = _sqsClient.ReceiveMessage(_receiveMessageRequest);
                    if (messages.Messages.Count > 0)
                    {
                        _logger.Runtime.LogVerbose(Vendor.Evritro, $"[{callingMethod}] Sqs listener received a block of {messages.Messages.Count} messages.");
                    }

                    foreach (var message in messages.Messages)
                    {
                        _logger.Runtime.LogVerbose(Vendor.Evritro, $"[{callingMethod}] Received message: {message.MessageId}");

                        CardReaderEvent cardReaderEvent;
                        try
                        {
                            cardReaderEvent = JsonConvert.DeserializeObject<CardReaderEvent>(message.Body);
                        }
                        catch (JsonException ex)
                        {
                            _logger.Runtime.LogError(Vendor.Evritro, ex, $"[{callingMethod}] Message {message.MessageId} has an unreadable body and is removed from the queue.");
                            // Deleting it keeps a body that can never parse from being redelivered
                            // again and again.
                            DeleteMessage(message.ReceiptHandle);
                            continue;
                        }
                        // The processor gets the receipt handle, not the message id. A false
                        // result leaves the message undeleted, so SQS redelivers it after its
                        // visibility timeout unless CardReaderInitialized removes it sooner.
                        bool processingComplete = _cardEventProcessor.ProcessCardEvent(cardReaderEvent, message.ReceiptHandle);

                        _logger.Runtime.LogVerbose(Vendor.Evritro, $"[{callingMethod}] Message {message.MessageId} Processing Complete.");

                        if (processingComplete)
                        {
                            DeleteMessage(message.ReceiptHandle);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An unexpected error abandons the rest of the batch; those messages
                    // reappear later. The one-second wait ends early on cancellation.
                    _logger.Runtime.LogError(Vendor.Evritro, ex, $"[{callingMethod}] Unexpected error in card listener. Retrying...");
                    token.WaitHandle.WaitOne(TimeSpan.FromSeconds(1));
                }
            }
        }

        /// <summary>
        /// Records the event as handled with the type CardReaderAttached, then deletes it. The
        /// messageId argument is used as the SQS receipt handle, so it must be a handle like the
        /// one ProcessCardEvent receives.
        /// </summary>
        public void CardReaderInitialized(string messageId, Guid customerId, Guid assetId)
        {
            _cardEventProcessor.ProcessHandledEvent(messageId, "CardReaderAttached", customerId, assetId);
            DeleteMessage(messageId);
        }

        private bool InitializeConnection()
        {
            var initialized = false;
            const string callingMethod = nameof(CardEventSqsQueue) + "." + nameof(InitializeConnection);

            try
            {
                var config = new AmazonSQSConfig
                {
                    AuthenticationRegion = AWSConfigs.AWSRegion
                };

                _sqsClient = new AmazonSQSClient(config);

                var queueRequest = new GetQueueUrlRequest
                {
                    QueueName = _cardListenerEnvironment.SqsQueueName
                };

                // Resolves the configured queue name to its URL; any failure here, such as a
                // missing queue, is caught below and leaves initialized false.
                _cardDataQueue = _sqsClient.GetQueueUrl(queueRequest);
                // A 20-second long poll, the SQS maximum, makes ReceiveMessage wait for messages
                // instead of returning empty right away.
                _receiveMessageRequest = new ReceiveMessageRequest
                {
                    QueueUrl = _cardDataQueue.QueueUrl,
                    WaitTimeSeconds = 20
                };

                initialized = true;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Evritro, ex, $"[{callingMethod}] Unable to initialize connection to the card reader event queue.");
            }

            return initialized;
        }

        /// <summary>
        /// Takes a receipt handle despite the parameter name. A non-OK status or an exception is
        /// only logged, so the message stays on the queue and is redelivered.
        /// </summary>
        private void DeleteMessage(string messageId)
        {
            const string callingMethod = nameof(CardEventSqsQueue) + "." + nameof(DeleteMessage);
            if (!_initialized)
            {
                _logger.Runtime.LogError(Vendor.Evritro, "CardReaderInitialized Unable to delete SQS message because the queue client was not initialized");
                return;
            }

            try
            {
                var deleteRequest = new DeleteMessageRequest
                {
                    QueueUrl = _cardDataQueue.QueueUrl,
                    ReceiptHandle = messageId
                };
                var deleteResult = _sqsClient.DeleteMessage(deleteRequest);
                if (deleteResult.HttpStatusCode != HttpStatusCode.OK)
                {
                    _logger.Runtime.LogError(
                        Vendor.Evritro,
                        $"[{callingMethod}] failed to delete SQS message {messageId}. " +
                        $"Status: {deleteResult.HttpStatusCode}, " +
                        $"Meta: {deleteResult.ResponseMetadata}");
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Evritro, ex, $"{callingMethod} failed to delete SQS message {messageId}");
            }
        }

        /// <summary>
        /// Serializes the event and sends it to the queue that Listen reads. If no Listen has run
        /// yet, the null queue response makes building the request throw. The exception is caught
        /// and logged, and the ?. keeps the log line from failing too.
        /// </summary>
        public void Write(CardReaderEvent cardReaderEvent)
        {
            const string callingMethod = nameof(CardEventSqsQueue) + "." + nameof(Write);

            try
            {
                var sendMessageRequest = new SendMessageRequest
                {
                    MessageBody = JsonConvert.SerializeObject(cardReaderEvent) ?? "",
                    QueueUrl = _cardDataQueue.QueueUrl
                };

                // Sent synchronously, so send failures are caught below and the log only follows
                // a completed send.
                _sqsClient.SendMessage(sendMessageRequest);

                _logger.Runtime.LogVerbose(
                    Vendor.Evritro,
                    $"{callingMethod} SQS response: " +
                    $"customerId {cardReaderEvent.CustomerId} and assetId {cardReaderEvent.AssetId}");
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(
                    Vendor.Evritro,
                    ex,
                    $"Error posting to sqs queue {_cardDataQueue?.QueueUrl} for " +
                    $"customerId {cardReaderEvent.CustomerId} and assetId {cardReaderEvent.AssetId}");
            }
        }
    }
}
