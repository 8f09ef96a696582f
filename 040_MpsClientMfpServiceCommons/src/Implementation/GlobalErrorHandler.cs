namespace Mps.Client.Mfp.Service.Commons.Implementation
{
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Dispatcher;
    using Microsoft.Extensions.Logging;
    using Mps.Client.Mfp.Service.Commons.Interfaces;

    /// <summary>
    /// Handles errors that happen in the service from the top-level at the contract dispatcher.
    /// </summary>
    public class GlobalErrorHandler : IGlobalErrorHandler
    {
        private ILogger<GlobalErrorHandler> _logger;

        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalErrorHandler"/> class.
        /// </summary>
        /// <param name="logger">Service logger.</param>
        public GlobalErrorHandler(ILogger<GlobalErrorHandler> logger)
        {
            this._logger = logger;
        }

        /// <inheritdoc />
        public bool HandleError(Exception error)
        {
            // log the error, the service should remain running unless we explicitly stop it
            this._logger.LogError(error, "Top Level Error caught: \"" + error.Message + "\"");
            // Returning true tells WCF the error is handled, so the session and instance context
            // are not aborted.
            return true;
        }

        /// <inheritdoc />
        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            // provide a fault to the client when at a critical point to cause an exception to be thrown by the proxy
            // with FaultException's default code (Sender) given: Mono can't write the fault with the code it leaves unnamed
            FaultException faultException = new FaultException("Something went wrong internally.", new FaultCode("Sender"));
            // The client only ever receives this fixed message. Exception details stay in the log.
            MessageFault messageBody = faultException.CreateMessageFault();
            // This assigns the fault unconditionally, replacing whatever an earlier handler
            // supplied, including during the Mono refusal in
            // AttestationTokenValidationInspector.Unauthorized.
            fault = Message.CreateMessage(version, messageBody, faultException.Action);
        }
    }
}
