/*
 * Calls one application handler through a private event: the handler is added, the event is raised
 * with the handler itself as sender, and the handler is removed again.
 */
namespace DRADEVIO.OpenAPISDK.ReceiveMessageLibrary
{
    internal class EventNotify
    {
        private event DevReqMessageEventHandler DevReqMessageEvent;
        private event DevRptMessageEventHandler DevRptMessageEvent;

        public EventNotify()
        {
        }

        /// <summary>
        /// The callback must be a DevRptMessageEventHandler; any other type throws
        /// InvalidCastException at the cast.
        /// </summary>
        public void DevReportNotify(object callback, DevReportEventArgs e)
        {
            DevRptMessageEvent += (DevRptMessageEventHandler)callback;
            DevRptMessageEvent.Invoke(callback, e);
            DevRptMessageEvent -= (DevRptMessageEventHandler)callback;
        }

        public void DevRequestNotify(object callback, DevRequestEventArgs e)
        {
            DevReqMessageEvent += (DevReqMessageEventHandler)callback;
            DevReqMessageEvent.Invoke(callback, e);
            DevReqMessageEvent -= (DevReqMessageEventHandler)callback;
        }
    }
}
