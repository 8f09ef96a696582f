// Stand-in for the printer SDK: SetMyPanelInfo event data; carries the sending device's address.
using System;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library
{
    public class DevExtSetMyPanelInfoEventArgs : EventArgs
    {
        public string IPAddress;
    }
}
