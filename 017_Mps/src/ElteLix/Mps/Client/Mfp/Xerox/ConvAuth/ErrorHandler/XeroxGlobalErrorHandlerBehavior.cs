using Mps.Client.Mfp.Service.Commons.Implementation;
using Mps.Client.Mfp.Service.Commons.Interfaces;

namespace ElteLix.Mps.Client.Mfp.Xerox.ConvAuth.ErrorHandler
{
    /// <summary>
    /// The global error handler behavior on the convenience authentication endpoints.
    /// </summary>
    public interface IXeroxGlobalErrorHandlerBehavior : IGlobalErrorHandlerBehavior
    {
    }

    public class XeroxGlobalErrorHandlerBehavior : GlobalErrorHandlerBehavior, IXeroxGlobalErrorHandlerBehavior
    {
        public XeroxGlobalErrorHandlerBehavior(IGlobalErrorHandler errorHandler)
            : base(errorHandler)
        {
        }
    }
}
