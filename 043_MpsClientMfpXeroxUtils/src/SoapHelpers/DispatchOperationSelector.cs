using System.Collections.Generic;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.Xml;

namespace Mps.Client.Mfp.Xerox.Utils.SoapHelpers
{
    public class DispatchOperationSelector : IDispatchOperationSelector
    {
        private Dictionary<XmlQualifiedName, string> dispatchDictionary;
        private string defaultOperationName;

        public DispatchOperationSelector(Dictionary<XmlQualifiedName, string> dispatchDictionary, string defaultOperationName)
        {
            this.dispatchDictionary = dispatchDictionary;
            this.defaultOperationName = defaultOperationName;
        }

        public string SelectOperation(ref Message message) 
        {
            // Reading the body consumes the message, which can be read only once, so a copy built
            // from the same reader goes back through ref for the dispatcher.
            XmlDictionaryReader temp = message.GetReaderAtBodyContents();
            // The lookup matches local name and namespace together; the same element name in
            // another namespace gets the default operation.
            XmlQualifiedName soapRootElement = new XmlQualifiedName(temp.LocalName, temp.NamespaceURI);

            message = SoapMessageUtil.CreateMessageCopy(message, temp);

            // Determine the correct service operation based on the request name. If the request name is not listed in our dispatch 
            // operation dictionary then we just use the default service operation.
            if (dispatchDictionary.ContainsKey(soapRootElement))
            {
                return dispatchDictionary[soapRootElement];
            }

            return defaultOperationName;
        }
    }
}
