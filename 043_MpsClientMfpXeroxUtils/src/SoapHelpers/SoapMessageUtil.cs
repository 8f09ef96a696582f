using System.ServiceModel.Channels;
using System.Xml;

namespace Mps.Client.Mfp.Xerox.Utils.SoapHelpers
{
    public static class SoapMessageUtil
    {
        /// <summary>
        /// Rebuilds a message whose body was opened for reading: same version, headers (action included) and
        /// properties, with the body taken from the given reader.
        /// </summary>
        public static Message CreateMessageCopy(Message message, XmlDictionaryReader body)
        {
            var copy = Message.CreateMessage(message.Version, (string)null, body);
            copy.Headers.CopyHeadersFrom(message);
            copy.Properties.CopyProperties(message.Properties);
            return copy;
        }
    }
}
