// Stand-in for the printer SDK: SetMyPanelInfo event data; carries the sending device's address.
using System;

namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library
{
    public class DevExtSetMyPanelInfoEventArgs : EventArgs
    {
        public string IPAddress;
    }
}
