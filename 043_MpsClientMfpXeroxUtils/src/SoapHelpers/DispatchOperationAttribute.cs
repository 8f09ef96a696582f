using System;
using System.Collections.Generic;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Xml;

namespace Mps.Client.Mfp.Xerox.Utils.SoapHelpers
{
    /// <summary>
    /// Names the SOAP body root element that selects this operation.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class DispatchOperationAttribute : Attribute
    {
        public DispatchOperationAttribute(string name, string ns)
        {
            QName = new XmlQualifiedName(name, ns);
        }

        public XmlQualifiedName QName { get; private set; }
    }

    /// <summary>
    /// On a service contract, dispatches each request by its body root element (as named by the
    /// operations' DispatchOperation attributes) instead of by SOAP action.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class)]
    public sealed class DispatchOperationBehaviorAttribute : Attribute, IContractBehavior
    {
        public void ApplyDispatchBehavior(ContractDescription contractDescription, ServiceEndpoint endpoint, DispatchRuntime dispatchRuntime)
        {
            var dispatchDictionary = new Dictionary<XmlQualifiedName, string>();
            foreach (var operation in contractDescription.Operations)
            {
                var method = operation.SyncMethod ?? operation.TaskMethod ?? operation.BeginMethod;
                var attributes = method?.GetCustomAttributes(typeof(DispatchOperationAttribute), false);
                if (attributes != null && attributes.Length > 0)
                {
                    dispatchDictionary[((DispatchOperationAttribute)attributes[0]).QName] = operation.Name;
                }
            }

            dispatchRuntime.OperationSelector = new DispatchOperationSelector(dispatchDictionary, dispatchRuntime.UnhandledDispatchOperation.Name);
        }

        public void AddBindingParameters(ContractDescription contractDescription, ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ContractDescription contractDescription, ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
        }

        public void Validate(ContractDescription contractDescription, ServiceEndpoint endpoint)
        {
        }
    }

    /// <summary>
    /// Endpoint behavior that inspects the messages of the convenience authentication service.
    /// </summary>
    public interface IMessageInspectorBehavior : IEndpointBehavior
    {
    }
}
