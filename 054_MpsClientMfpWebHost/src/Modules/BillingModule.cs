/*
 * Exposes four billing endpoints under api/billing that relay each call to the user billing
 * service for the calling user. Each private handler copies the request headers into a dictionary,
 * asks the header parser for the token, wraps it in an AccessToken and passes it to the matching
 * service call along with any route inputs. Successful results are serialized as JSON with status
 * 200. Exceptions are logged with a method tag and turned into a failure response. The module
 * keeps no state between requests beyond the injected services, and reads per-request data only
 * through Nancy's Request.
 */
using Autofac;
using Nancy;
using Nancy.ModelBinding;
using Nancy.Security;
using ElteLix.Mps.Client.Mfp;
using Constants = ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Web.Commons.Interface;
using System;
using System.Linq;
using System.Threading.Tasks;
using ICustomerContextHelper = Mps.Client.Mfp.Service.Commons.Interfaces.ICustomerContextHelper;
using IUserBillingService = Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces.IUserBillingService;

namespace Mps.Client.Mfp.WebHost.Modules
{
    public class BillingModule : NancyModule
    {
        private ILogProvider _logger;
        private IUserBillingService _billingService;
        private IAuthorizationHeaderParser _authorizationHeaderParser;

        /// <summary>
        /// Routes are registered inside the constructor, so the injected services are assigned
        /// before any handler can run. The true flag marks each route as async, and the handlers
        /// ignore both the route parameters and the cancellation token.
        /// </summary>
        public BillingModule(ILogProvider logger, IUserBillingService billingService, IAuthorizationHeaderParser headerParser)
        {
            _logger = logger;
            _billingService = billingService;
            _authorizationHeaderParser = headerParser;

            Get["api/billing/balance", true] = async (parameters, ct) =>
            {
                return await GetUserBalance();
            };

            Get["api/billing/costcenters", true] = async (parameters, ct) =>
            {
                // Missing query values fall back to an empty code filter and an amount of 0. For
                // example, ?codeLike=AB passes "AB" and 0 to the service.
                string codeLike = Request.Query.codeLike.HasValue ? Request.Query.codeLike : "";
                int amount = Request.Query.amount.HasValue ? Request.Query.amount : 0;
                return await GetCostCenters(codeLike, amount);
            };

            Post["api/billing/selectedpayment", true] = async (parameters, ct) =>
            {
                // Binding runs here, outside the try block in SetSelectedPayment, so a binding
                // exception is not turned into a 503 by that handler.
                var request = this.Bind<Evritro.Mps.SecurePullPrint.iMFP.DataService.Models.SelectedPayment>();
                return await SetSelectedPayment(request);
            };

            Get["api/billing/selectedpayment", true] = async (parameters, ct) =>
            {
                return await GetSelectedPayment();
            };
        }

        private async Task<Nancy.Response> GetUserBalance()
        {
            var methodName = "[BillingModule.GetUserBalance]";
            try
            {
                // Get user token
                var headers = Request.Headers?.ToDictionary(a => a.Key, a => a.Value);
                // Headers are copied into a plain dictionary for the parser. If Request.Headers
                // were null, the parser would receive null. The returned value is not checked
                // here; it is wrapped unchanged in the AccessToken.
                var authorization    = _authorizationHeaderParser.TryRetrieveTokenFromHeader(headers);
                var token = new Evritro.Rest.AccessToken() { AccessToken = authorization };

                var response = await _billingService.GetUserBalanceAsync(token);
                return Response.AsJson(response, HttpStatusCode.OK);
            }
            catch (Exception e)
            {
                // Any failure, whether from header parsing or the service call, is logged and
                // reported as a 503 with an empty body, so the response alone does not reveal the
                // cause.
                _logger.Runtime.LogError(Constants.Vendor.Unknown, e, methodName + " Error fetching user balance");
                return new Response() { StatusCode = HttpStatusCode.ServiceUnavailable };
            }
        }

        private async Task<Nancy.Response> GetCostCenters(String codeLike, int amount)
        {
            var methodName = "[BillingModule.GetCostCenters]";
            try
            {
                // Get user token
                var headers = Request.Headers?.ToDictionary(a => a.Key, a => a.Value);
                var authorization = _authorizationHeaderParser.TryRetrieveTokenFromHeader(headers);
                var token = new Evritro.Rest.AccessToken() { AccessToken = authorization };

                // codeLike and amount are passed through unchanged. An amount of 0 is what a
                // request without the amount parameter sends.
                var response = await _billingService.GetCostCentersAsync(token, codeLike, amount);
                return Response.AsJson(response, HttpStatusCode.OK);
            }
            catch (Exception e)
            {
                // The search code is written into the log message so a failed lookup can be
                // matched to the filter that was used.
                _logger.Runtime.LogError(Constants.Vendor.Unknown, e, methodName + " Error fetching cost centers, searching by code: " + codeLike);
                return new Response() { StatusCode = HttpStatusCode.ServiceUnavailable };
            }
        }

        private async Task<Nancy.Response> SetSelectedPayment(Evritro.Mps.SecurePullPrint.iMFP.DataService.Models.SelectedPayment request)
        {
            var methodName = "[BillingModule.SetSelectedPayment]";
            try
            {
                // Get user token
                var headers = Request.Headers?.ToDictionary(a => a.Key, a => a.Value);
                // Same token flow as the other handlers; the bound SelectedPayment is forwarded to
                // the service as received.
                var authorization = _authorizationHeaderParser.TryRetrieveTokenFromHeader(headers);
                var token = new Evritro.Rest.AccessToken() { AccessToken = authorization };

                var response = await _billingService.SetSelectedPayment(token, request);
                return Response.AsJson(response, HttpStatusCode.OK);
            }
            catch (Exception e)
            {
                _logger.Runtime.LogError(Constants.Vendor.Unknown, e, methodName + " Error setting selected payment method.");
                return new Response() { StatusCode = HttpStatusCode.ServiceUnavailable };
            }
        }

        private async Task<Nancy.Response> GetSelectedPayment()
        {
            var methodName = "[BillingModule.GetSelectedPayment]";
            try
            {
                // Get user token
                var headers = Request.Headers?.ToDictionary(a => a.Key, a => a.Value);
                // Needs no request input besides the headers, which carry the token.
                var authorization = _authorizationHeaderParser.TryRetrieveTokenFromHeader(headers);
                var token = new Evritro.Rest.AccessToken() { AccessToken = authorization };

                var response = await _billingService.GetSelectedPayment(token);
                return Response.AsJson(response, HttpStatusCode.OK);
            }
            catch (Exception e)
            {
                _logger.Runtime.LogError(Constants.Vendor.Unknown, e, methodName + " Error getting selected payment method.");
                return null;
            }
        }
    }
}
