namespace Mps.Client.Mfp.Service.Commons.Implementation
{
    using System;
    using System.Net;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Dispatcher;
    using System.ServiceModel.Web;
    using ElteLix.Mps.Client.Mfp.AssetTokenValidator.Interfaces;
    using ElteLix.Mps.Client.Mfp.Constants;
    using ElteLix.Mps.Client.Mfp.Interfaces;
    using Mps.Client.Mfp.Service.Commons.Interfaces;
    using Mps.Client.Mfp.Service.Commons.Web.Interfaces;

    /// <summary>
    /// Class to look for the device's attestation token header on a request.
    /// </summary>
    public class AttestationTokenValidationInspector : IAttestationTokenValidationInspector
    {
        private IAssetTokenValidator _assetTokenValidator;
        private ILogProvider _logger;
        private IWcfRequestDataResolver _wcfRequestDataResolver;

        /// <summary>
        /// Initializes a new instance of the <see cref="AttestationTokenValidationInspector"/> class.
        /// </summary>
        /// <param name="assetTokenValidator">Service to validate the tokenized header.</param>
        /// <param name="logger">Handles logging of errors encountered.</param>
        /// <param name="wcfRequestDataResolver">Used to resolve data about a wcf request including IP address.</param>
        public AttestationTokenValidationInspector(IAssetTokenValidator assetTokenValidator, ILogProvider logger, IWcfRequestDataResolver wcfRequestDataResolver)
        {
            this._assetTokenValidator = assetTokenValidator;
            this._logger = logger;
            this._wcfRequestDataResolver = wcfRequestDataResolver;
        }

        /// <inheritdoc />
        public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
        {
            try
            {
                // If there is no web context, null is passed to the validator. A missing header is
                // refused only if the validator throws for it.
                this._assetTokenValidator.ValidateBasicAuthHeader(WebOperationContext.Current?.IncomingRequest?.Headers["Authorization"]);
            }
            catch (Exception ex)
            {
                // Only the exception message, endpoint path and caller IP are logged. The header
                // value itself is not written.
                this._logger.Runtime.LogError(Vendor.Spp, ex, "Invalid Device attestation token. error: " + ex.Message + ", path: " + OperationContext.Current?.EndpointDispatcher?.EndpointAddress?.Uri?.ToString() + ", from ip address: " + this._wcfRequestDataResolver.GetIpAddress());
                // Any exception from validation becomes the Unauthorized refusal, not only a
                // rejected token.
                throw Unauthorized();
            }

            // returning null allows the request to continue
            return null;
        }

        /// <summary>
        /// The refusal: WebFaultException(Unauthorized). Mono's System.ServiceModel.Web has no WebFaultException,
        /// and Mono's dispatcher sends no fault for an exception thrown before the operation (it only asks the
        /// error handlers to handle it), so there the fault the endpoint's error handlers provide for the refusal
        /// is sent as the reply before the refusal is thrown.
        /// </summary>
        public static Exception Unauthorized()
        {
            // The type "Mono.Runtime" exists only under Mono. Its absence selects the
            // WebFaultException path.
            if (Type.GetType("Mono.Runtime") == null)
            {
                return WebFault();
            }

            var refusal = new FaultException(new FaultReason(nameof(HttpStatusCode.Unauthorized)), FaultCode.CreateSenderFaultCode(nameof(HttpStatusCode.Unauthorized), "http://schemas.microsoft.com/2009/WebFault"));
            // This path requires an active operation context, so Unauthorized may only be called
            // while a request is being dispatched.
            var context = OperationContext.Current;
            Message fault = null;
            // Every registered error handler gets the fault by reference, and the last one to
            // assign it wins. If none assigns it, a fault built from the refusal is used.
            foreach (var handler in context.EndpointDispatcher.ChannelDispatcher.ErrorHandlers)
            {
                handler.ProvideFault(refusal, context.IncomingMessageVersion, ref fault);
            }
            context.RequestContext.Reply(fault ?? Message.CreateMessage(context.IncomingMessageVersion, refusal.CreateMessageFault(), refusal.Action));
            return refusal;
        }

        /// <summary>
        /// NoInlining keeps the WebFaultException reference out of Unauthorized's body. The JIT
        /// then never has to resolve that type under Mono, where it does not exist.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Exception WebFault() => new WebFaultException(HttpStatusCode.Unauthorized);

        /// <inheritdoc />
        public void BeforeSendReply(ref Message reply, object correlationState)
        {
            // not interested
        }
    }
}
