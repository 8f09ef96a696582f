/*
 * Dispatches incoming requests to a service object by method name. A static map from name to
 * MethodInfo, built once per T from the interface and its base interfaces, picks the method. Named
 * parameters are converted to the parameter types, and the result or the exception is packed into
 * a response that carries the request's id. Unknown method names yield null instead of a response.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Evritro.Mps.JsonRpc
{
	public sealed class JsonRpcServiceHost<T> : IJsonRequestHandler
	{
		private T _service;

		static Dictionary<string, MethodInfo> dispatchMap;

		static JsonRpcServiceHost()
		{
			if (!typeof (T).IsInterface)
			{
				throw new ArgumentException("T must be an interface of the service");
			}

			// Method names must be unique across T and its base interfaces. ToDictionary throws on
			// a duplicate, such as two overloads, and the type initializer then fails.
			dispatchMap =
				new[] {typeof (T)}.Union(typeof (T).GetInterfaces()).SelectMany(iface => iface.GetMethods()).ToDictionary(
					m => m.Name, m => m);
		}

		public JsonRpcServiceHost(T server)
		{
			_service = server;
		}

		JsonRpcResponse IJsonRequestHandler.Process(JsonRpcRequest request)
		{
			MethodInfo mi;

			if (!dispatchMap.TryGetValue(request.Method, out mi))
			{
				return null;
			}

			var response = new JsonRpcResponse {Id = request.Id};
			object[] args;
			try
			{
				// A conversion failure, such as a missing name, becomes an InvalidParams response
				// before the method runs.
				args = GetArguments(mi, request.Params);
			}
			catch (Exception e)
			{
				response.Error = new JsonRpcError
				{
					Code = JsonRpcErrorCode.InvalidParams,
					Message = "Rpc argument names/types not matched - " + e.Message
				};
				return response;
			}
			try
			{
				response.Result = mi.Invoke(_service, args);
			}
			catch (Exception e)
			{
				// Reflection wraps the service's own exception, so unwrapping it sends the real
				// message and its serialized form.
				if (e is TargetInvocationException)
				{
					e = e.InnerException ?? e;
				}
				response.Error = new JsonRpcError
				{
					Code = JsonRpcErrorCode.ServerError,
					Message = e.Message,
					Data = JsonRpcException.TrySerializeException(e)
				};
			}
			return response;
		}

		/// <summary>
		/// Parameters are matched by name, and a missing name throws KeyNotFoundException. Objects
		/// and arrays go through the serializer. Other values not already assignable are tried as a
		/// JValue, then with Convert.ChangeType, then with a TypeConverter, so a long 5 becomes an
		/// int. If every attempt fails, the value is passed unchanged and Invoke fails.
		/// </summary>
		private object[] GetArguments(MethodInfo mi, Dictionary<string, object> parameters)
		{
			var serializer = JsonSerializer.Create(Defaults.DeserializationSettings);
			var arguments = new List<object>();
			foreach (var pi in mi.GetParameters())
			{
				if (!parameters.ContainsKey(pi.Name))
				{
					throw new KeyNotFoundException(string.Format("argument '{0}' not found.", pi.Name));
				}
				var arg = parameters[pi.Name];
				if (arg is JObject)
				{
					arg = (arg as JObject).ToObject(pi.ParameterType, serializer);
				}
				else if (arg is JArray)
				{
					arg = (arg as JArray).ToObject(pi.ParameterType, serializer);
				}
				else if (arg != null && !pi.ParameterType.IsAssignableFrom(arg.GetType()))
				{
					try
					{
						arg = new JValue(arg).ToObject(pi.ParameterType, serializer);
					}
					catch
					{
						try
						{
							arg = Convert.ChangeType(arg, pi.ParameterType);
						}
						catch
						{
							var converter = TypeDescriptor.GetConverter(pi.ParameterType);
							if (converter != null && converter.CanConvertFrom(arg.GetType()))
							{
								arg = converter.ConvertFrom(arg);
							}
						}
					}
				}
				arguments.Add(arg);
			}
			return arguments.ToArray();
		}
	}
}
