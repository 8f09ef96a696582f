/*
 * Turns an interface T into a callable object. GetChannel returns a remoting transparent proxy
 * that packs every method call into a JsonRpcRequest, sends it synchronously through an
 * IJsonRpcExchange, and converts the response into the method's return value. Hooks from the
 * calling thread's ChannelOperationContext run around the exchange. Remote errors and local
 * failures reach the caller as exceptions through a ReturnMessage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Newtonsoft.Json.Linq;

namespace Evritro.Mps.JsonRpc
{
    /**
	 * JsonRpc Client Channel supporting synchronized model only.
	 * 
	 **/
    public sealed class JsonRpcClientChannel<T>
        where T : class
    {
        /// <summary>
        /// T must be an interface, and the exchange is required because every proxied call goes
        /// through it.
        /// </summary>
        public JsonRpcClientChannel(IJsonRpcExchange jsonRpcExchange)
        {
            if (!typeof (T).IsInterface)
            {
                throw new ArgumentException("T must be an interface of the service");
            }

            if (jsonRpcExchange == null)
            {
                throw new ArgumentNullException("jsonRpcExchange");
            }

            this.jsonRpcExchange = jsonRpcExchange;
            channelProxy = new ChannelProxy(this);
        }

        /// <summary>
        /// Resolves the exchange for routingKey from the session host. A null host throws
        /// NullReferenceException before the main constructor's checks run.
        /// </summary>
        public JsonRpcClientChannel(IConnectionSessionHost sessioHost, string routingKey, RouteSelection routeSelection = RouteSelection.AnyMatched)
            : this(sessioHost.GetJsonRpcExchange(routingKey, routeSelection))
        {
        }

        private string routingKey { get; set; }

        private ChannelProxy channelProxy { get; set; }

        private IJsonRpcExchange jsonRpcExchange { get; set; }

        public T GetChannel()
        {
            return (T) channelProxy.GetTransparentProxy();
        }

        /// <summary>
        /// One RealProxy per channel, shared by every proxy that GetChannel returns.
        /// </summary>
        private class ChannelProxy : RealProxy
        {
            private readonly JsonRpcClientChannel<T> channelManager;

            public ChannelProxy(JsonRpcClientChannel<T> channelManager)
                : base(typeof (T))
            {
                this.channelManager = channelManager;
            }

            /// <summary>
            /// Any exception from building, sending or converting, including a remote error thrown
            /// by GetResult, lands in the outer catch and is wrapped in a ReturnMessage, so the
            /// proxy rethrows it to the interface caller.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                try
                {
                    var methodCall = msg as IMethodCallMessage;

                    var request = new JsonRpcRequest();
                    JsonRpcResponse response = null;

                    request.Method = methodCall.MethodName;
                    // Arguments are sent by name, so the server matches them on parameter names,
                    // not positions.
                    request.Params = GetArguments(methodCall);

                    OnBeforeSendingRequest(request);

                    try
                    {
                        // Runs on the calling thread, which is why the thread-static context hooks
                        // apply to this call.
                        response = channelManager.jsonRpcExchange.SendToRemote(request);
                        OnAfterReceivingResponse(response);

                        // GetResult may throw JsonRpcException here, so it passes through both
                        // catch blocks.
                        return new ReturnMessage(GetResult(response, methodCall), null, 0, null, methodCall);
                    }
                    catch (Exception we)
                    {
                        OnResponseException(we);
                        throw;
                    }
                }
                catch (Exception e)
                {
                    return new ReturnMessage(e, msg as IMethodCallMessage);
                }
            }

            private void OnBeforeSendingRequest(JsonRpcRequest request)
            {
                var context = ChannelOperationContext.Current;
                if (context?.BeforeSendingRequest != null)
                {
                    context.BeforeSendingRequest();
                }
            }

            private void OnAfterReceivingResponse(JsonRpcResponse response)
            {
                var context = ChannelOperationContext.Current;
                if (context?.AfterReceivingResponse != null)
                {
                    context.AfterReceivingResponse();
                }
            }

            private void OnResponseException(Exception we)
            {
            }

            /// <summary>
            /// An error with a nonzero code or a non-empty message is thrown as JsonRpcException,
            /// and its Data string is tried as a serialized inner exception. Otherwise Result is
            /// converted to the declared return type.
            /// </summary>
            private static object GetResult(JsonRpcResponse response, IMethodCallMessage methodCall)
            {
                if (response.Error != null)
                {
                    if ((int) response.Error.Code != 0 || !string.IsNullOrEmpty(response.Error.Message))
                    {
                        var innerException = JsonRpcException.TryDeserializeException(response.Error.Data as string);
                        throw new JsonRpcException(response.Error.Message ?? "", innerException) {Code = (int) response.Error.Code};
                    }

                    // if no ErrorCode and no Error Message, but has Error object - which is odd.
                    // simply ignore it; fall back onto the case of just result, which is most likely what it is.
                }

                var returnType = GetReturnType(methodCall);
                // Void methods, and calls whose MethodBase is not a MethodInfo, return null
                // whatever Result holds.
                if (returnType != typeof (void) && returnType != null)
                {
                    var result = response.Result;

                    // When Result holds a JToken, ToObject converts it to the declared type. For
                    // example, a JArray becomes a List<int>.
                    if (result is JToken)
                    {
                        result = (result as JToken).ToObject(returnType);
                    }

                    // Methods declared to return JToken get the value wrapped back into a token.
                    return returnType == typeof (JToken) ? JToken.FromObject(result) : result;
                }
                return null;
            }

            private static Type GetReturnType(IMethodCallMessage methodCall)
            {
                var info = methodCall.MethodBase as MethodInfo;
                return (info != null) ? info.ReturnType : null;
            }

            /// <summary>
            /// Maps each in-argument name to its value. Out parameters are not counted by
            /// InArgCount, so they are not sent.
            /// </summary>
            private static Dictionary<string, object> GetArguments(IMethodCallMessage methodCall)
            {
                var arguments = new Dictionary<string, object>();

                for (var i = 0; i < methodCall.InArgCount; i++)
                {
                    var arg = methodCall.GetInArg(i);
                    arguments[methodCall.GetInArgName(i)] = arg;
                }
                return arguments;
            }

            /// <summary>
            /// Returns the first TA attribute on the member, searching inherited ones too, or null.
            /// </summary>
            private static TA GetAttribute<TA>(MemberInfo mi) where TA : Attribute
            {
                return mi.GetCustomAttributes(typeof (TA), true).OfType<TA>().FirstOrDefault();
            }
        }
    }
}
