/*
 * Names one OpenAPI message and whether it is a request that expects a response or a report, which
 * selects the callback DevReqManager registers.
 */
namespace DRADEVIO.OpenAPISDK.ReceiveMessageLibrary
{
    public class MessageInfo
    {
        public enum enumMessageType
        {
            DevReq = 0,
            DevRpt = 1
        }

        private string m_MessageName;
        private enumMessageType m_MessageType;

        public string MessageName
        {
            set { m_MessageName = value; }
            get { return m_MessageName; }
        }

        public enumMessageType MessageType
        {
            set { m_MessageType = value; }
            get { return m_MessageType; }
        }
    }
}
