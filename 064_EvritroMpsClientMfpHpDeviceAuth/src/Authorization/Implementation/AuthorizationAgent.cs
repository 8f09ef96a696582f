/*
 * Authorizes a user for a device session and reacts to permission-change notices. AuthorizeUser
 * checks its input, decodes the server context id to find the customer and the asset, loads the
 * session, and opens a customer context around the result lookup it hands to IAuthorizationResult.
 * Every failure it catches is logged and turned into a SOAP FaultException with one shared
 * invalid-parameter code. ChangeNotification does nothing unless the permissions store is enabled;
 * there it asks IPermissionsDetail to flag the context's permissions as changed, and it logs
 * failures without throwing.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.ServiceModel;
using OXPd.Faults;
using OXPd.Service.AuthorizationAgent;
using Microsoft.Extensions.Logging;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.Mfp.Services.Lib.Hp.Interfaces.ServerContext;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Interfaces;
using ElteLix.Mps.Client.Mfp.Hp.Commons.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Evritro.MpsClientMfpHpDeviceAuth.Authorization.Interface;
using Evritro.MpsClientMfpLibCommons.Commons.Interface;
using Evritro.MpsClientMfpHpDeviceAuth.Helper;
using Formatter = Evritro.MpsClientMfpHpDeviceAuth.Helper.Formatter;


namespace Evritro.MpsClientMfpHpDeviceAuth.Authorization.Implementation
{
    public class AuthorizationAgent : IAuthorizationAgent
    {
        private readonly IAuthorizationResult _authorizationResult;
        private readonly IPermissionsDetail _permissionsDetail;
        private readonly ILogger<AuthorizationAgent> _logger;
        private readonly ISessionService _sessionService;
        private readonly IServerContextIdSerializer _serverContextIdSerializer;
        private readonly ICustomerContextHelper _customerContextHelper;
        private readonly IAuthServiceEnvironment _authServiceEnvironment;

        public AuthorizationAgent(IAuthorizationResult authorizationResult, IPermissionsDetail permissionsDetail,
            ILogger<AuthorizationAgent> logger, ISessionService sessionService, IServerContextIdSerializer serverContextIdSerializer,
            ICustomerContextHelper customerContextHelper, IAuthServiceEnvironment authServiceEnvironment)
        {
            _authorizationResult = authorizationResult;
            _permissionsDetail = permissionsDetail;
            _logger = logger;
            _sessionService = sessionService;
            _serverContextIdSerializer = serverContextIdSerializer;
            _customerContextHelper = customerContextHelper;
            _authServiceEnvironment = authServiceEnvironment;
            
        }

        public UserAuthorizationResult AuthorizeUser(UserAuthorizationData userAuthorizationData, string serverContextId)
        {
            // Built once so every error message carries the same call details; a null
            // userAuthorizationData is written as empty text.
            var errorTemplate = $"[{nameof(AuthorizationAgent)}.{nameof(AuthorizeUser)}] - serverContextId: '{serverContextId}' " +
                 $"userAuthorizationData '{userAuthorizationData}' error: ";

            if (userAuthorizationData == null)
            {
                // The logging lambda ignores its state and exception arguments and only builds the
                // text, so the exception still reaches the logger separately.
                _logger.Log(LogLevel.Error, default(EventId), ElteLix.Mps.Client.Mfp.Constants.Vendor.HP, null, (v, x) => Formatter.Format(errorTemplate + "userAuthorizationData is null"));
                throw new FaultException(new FaultReason("userAuthorizationData is null"), FaultCode.CreateSenderFaultCode(InvalidParameterFaultCode), "");
            }
            
                       

            // The decoded id supplies both the CustomerId for the context and the AssetId used to
            // find the session.
            if (!_serverContextIdSerializer.TryDeserialize(serverContextId, out Evritro.Mfp.Services.Lib.Hp.Interfaces.ServerContext.IServerContextId serverContextIdObj))
            {
                _logger.Log(LogLevel.Error, default(EventId), ElteLix.Mps.Client.Mfp.Constants.Vendor.HP, null, (v, x) => Formatter.Format(errorTemplate + "Unable to parse servercontextId"));
                throw new FaultException(new FaultReason("Unable to parse servercontextId"), FaultCode.CreateSenderFaultCode(InvalidParameterFaultCode), "");
            }

            // This blocks on the async lookup, and it sits outside the try, so a failure here is
            // not turned into a FaultException. Task.Result wraps such a failure in an
            // AggregateException.
            var session = _sessionService.GetSessionAsync(serverContextIdObj.AssetId).Result;
            // The using block disposes the customer context on both the return and the throw
            // paths.
            using (var ctx = _customerContextHelper.BeginCustomerContext(serverContextIdObj.CustomerId, session.Device.AssetId.ToString(), session.User.UserId))
            {
                try
                {
                    return _authorizationResult.GetAuthorizeUserResult(userAuthorizationData, serverContextId, serverContextIdObj.CustomerId);
                }
                catch (System.Exception ex)
                {
                    // The exception is logged in full, but the caller only gets the reason
                    // "Exception" with the invalid-parameter code, whatever went wrong.
                    _logger.Log(LogLevel.Error, default(EventId), ElteLix.Mps.Client.Mfp.Constants.Vendor.HP, ex, (v, x) => Formatter.Format(errorTemplate + "Exception caught"));
                    throw new FaultException(new FaultReason("Exception"), FaultCode.CreateSenderFaultCode(InvalidParameterFaultCode), "");
                }
            }
        }
        
        /// <summary>
        /// Built once per type from the name of InvalidParameters and the namespace found by
        /// GetFaultsUri. It is shared by all three faults in AuthorizeUser.
        /// </summary>
        private static readonly FaultCode InvalidParameterFaultCode = new FaultCode(FaultSubCode.InvalidParameters.ToString(), GetFaultsUri());

        private static string GetFaultsUri()
        {
            // Scans the ContractNamespace attributes on the assembly that defines FaultSubCode. It
            // returns the contract namespace mapped to the CLR namespace "OXPd.Faults".
            foreach (var attribute in Assembly.GetAssembly(typeof(FaultSubCode)).GetCustomAttributes(typeof(ContractNamespaceAttribute), false) as ContractNamespaceAttribute[])
            {
                if (attribute.ClrNamespace.Equals("OXPd.Faults"))
                    return attribute.ContractNamespace;
            }
            // If no attribute matches, the fault code gets an empty namespace.
            return string.Empty;
        }

        public void ChangeNotification(ChangeNotificationEventData changeNotificationEventData, string serverContextId)
        {
            // With the store disabled, permissions come from the token on each request, so there
            // is nothing to invalidate.
            if (!_authServiceEnvironment.UsePermissionsStore)
                return;
            try
            {
                _logger.Log(LogLevel.Information, default(EventId), ElteLix.Mps.Client.Mfp.Constants.Vendor.HP, null, (v, x) => Formatter.Format($"[AuthorizationAgentService.ChangeNotification] changeNotificationEventCode={changeNotificationEventData}, serverContextId={serverContextId}."));

                // A false result means the change flag could not be set. It is only logged, and
                // the caller still receives a normal return.
                if (!_permissionsDetail.HandlePermissionsHaveChanged(serverContextId).Result)
                {
                    _logger.Log(LogLevel.Error, default(EventId), ElteLix.Mps.Client.Mfp.Constants.Vendor.HP, null, (v, x) => Formatter.Format("[AuthorizationAgentService.ChangeNotification] Unable to set permissions dirty flag for: " + serverContextId));
                }                    
            }
            catch (System.Exception ex)
            {
                // Exceptions are swallowed here, so a notification never fails back to the sender.
                _logger.Log(LogLevel.Error, default(EventId), ElteLix.Mps.Client.Mfp.Constants.Vendor.HP, ex, (v, x) => Formatter.Format("Exception caught in [AuthorizationAgentService.ChangeNotification] called with serverContextId " + serverContextId));
            }
        }
    }
}
