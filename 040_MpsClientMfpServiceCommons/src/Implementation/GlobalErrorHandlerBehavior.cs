namespace Mps.Client.Mfp.Service.Commons.Implementation
{
    using System;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;
    using System.ServiceModel.Dispatcher;
    using Mps.Client.Mfp.Service.Commons.Interfaces;

    /// <summary>
    /// Applies the global error handler to the global dispatch.
    /// </summary>
    public class GlobalErrorHandlerBehavior : IGlobalErrorHandlerBehavior
    {
        private readonly IGlobalErrorHandler _errorHandler;

        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalErrorHandlerBehavior"/> class.
        /// </summary>
        /// <param name="errorHandler">The error handler.</param>
        public GlobalErrorHandlerBehavior(IGlobalErrorHandler errorHandler)
        {
            this._errorHandler = errorHandler;
        }

        /// <inheritdoc />
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        /// <inheritdoc />
        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            // we don't need this, and it shouldn't even be called
            throw new Exception("Behavior not supported on the consumer side!");
        }

        /// <inheritdoc />
        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            // The handler goes onto the channel dispatcher, so it covers every endpoint sharing
            // that dispatcher. Applying the behavior to two such endpoints adds it twice, and each
            // error is then logged twice.
            endpointDispatcher.ChannelDispatcher.ErrorHandlers.Add(this._errorHandler);
        }

        /// <inheritdoc />
        public void Validate(ServiceEndpoint endpoint)
        {
        }
    }
}
