namespace Mps.Client.Mfp.Service.Commons.Implementation
{
    using System;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;
    using System.ServiceModel.Dispatcher;
    using Mps.Client.Mfp.Service.Commons.Interfaces;

    /// <summary>
    /// Class to validate the attestation token header is present for the device.
    /// </summary>
    public class AttestationTokenValidationBehavior : IAttestationTokenValidationBehavior
    {
        /// <summary>
        /// One inspector instance is shared by every request dispatched on the endpoint this
        /// behavior is applied to.
        /// </summary>
        private readonly IAttestationTokenValidationInspector _headerInspector;

        /// <summary>
        /// Initializes a new instance of the <see cref="AttestationTokenValidationBehavior"/> class.
        /// </summary>
        /// <param name="headerInspector">Handler to look for the header within the request.</param>
        public AttestationTokenValidationBehavior(IAttestationTokenValidationInspector headerInspector)
        {
            this._headerInspector = headerInspector;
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
            // The inspector runs on every incoming request of this endpoint before the operation
            // is invoked. A throw from it stops the request there.
            endpointDispatcher.DispatchRuntime.MessageInspectors.Add(this._headerInspector);
        }

        /// <inheritdoc />
        public void Validate(ServiceEndpoint endpoint)
        {
        }
    }
}
