// Stand-in for DRADEVIO.OpenAPISDK.SequenceCommonLibrary: connection result, and the device description fetched from the device (POST http(s)://<ip>:<client port>/OpenAPI/DeviceDescription) and read from its XML.
namespace DRADEVIO.OpenAPISDK.SequenceCommonLibrary
{
    // Older callers name the success Succeed, newer ones Success: one value.
    public enum ConnectionResult { Error, Success, BadParameter, Succeed = Success }
    public class DeviceDescriptionManager
    {
        /// <summary>"1" and the device's description on success; "2" with the error when the device can't be reached or answers no description.</summary>
        public global::DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.ResultStatusNS.ResultStatus GetDeviceDescription(global::DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionSettingNS.DeviceDescriptionSetting p0, ref global::DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS.DeviceDescription p1)
        {
            var client = global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.SDKServicePointManager.Client;
            try
            {
                string url = (client.Ssl ? "https" : "http") + "://" + p0.IPAddress + ":" + client.Port + "/OpenAPI/DeviceDescription";
                var proxy = p0.ProxySetting;
                bool useProxy = proxy != null && proxy.Enable && !string.IsNullOrEmpty(proxy.ProxyAddress);
                System.Xml.XmlDocument answer = global::DRADEVIO.OpenAPISDK.BaseLayer.Discovery.DeviceDescription.GetDeviceCapabilityByHttp(
                    useProxy ? proxy.ProxyAddress : null, url, client.RequestTimeout,
                    useProxy ? proxy.Credentials?.UserName : null, useProxy ? proxy.Credentials?.Password : null);
                var serializer = new System.Xml.Serialization.XmlSerializer(typeof(global::DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS.DeviceDescription));
                using (var reader = new System.Xml.XmlNodeReader(answer.DocumentElement))
                {
                    p1 = (global::DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS.DeviceDescription)serializer.Deserialize(reader);
                }
                return new global::DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.ResultStatusNS.ResultStatus { ResultStatusInfo = "1" };
            }
            catch (System.Exception ex)
            {
                return new global::DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.ResultStatusNS.ResultStatus { ResultStatusInfo = "2", Exception = ex };
            }
        }
    }
    public class Global
    {
    }
}
