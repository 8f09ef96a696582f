// Stand-in for DRADEVIO.OpenAPISDK.SequenceSetupLibrary: setup sequence layer used by the KM setup jobs.
namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.AccountMapConfigurationNS
{
    public class AccountMapConfiguration
    {
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.AccountMapConfigurationNS.PrintConfiguration PrintConfiguration { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.AccountMapConfigurationNS.ScanConfiguration ScanConfiguration { get; set; }
    }
    public class PrintConfiguration
    {
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.SpecialAddressListNS.SpecialAddressList SpecialAddressList { get; set; }
    }
    public class ScanConfiguration
    {
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.SpecialAddressListNS.SpecialAddressList SpecialAddressList { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.DocumentSizeListNS
{
    public class DocumentSize
    {
        public DocumentSize(string p0) { }
        public DocumentSize() { }
    }
    public class DocumentSizeList
    {
        private readonly System.Collections.Generic.List<global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.DocumentSizeListNS.DocumentSize> m_Items = new System.Collections.Generic.List<global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.DocumentSizeListNS.DocumentSize>();
        public void Add(global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.DocumentSizeListNS.DocumentSize p0) { m_Items.Add(p0); }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.MediaInfoNS
{
    public class MediaInfo
    {
        public int Color { get; set; }
        public int Index { get; set; }
        public int Other { get; set; }
        public int Type { get; set; }
        public int Weight { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.PanelInformationNS
{
    public class PhysicalSize
    {
        public string Y { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.SpecialAddressListNS
{
    public class SpecialAddress
    {
        public string Address { get; set; }
        public string ID { get; set; }
    }
    public class SpecialAddressList
    {
        private readonly System.Collections.Generic.List<global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.SpecialAddressListNS.SpecialAddress> m_Items = new System.Collections.Generic.List<global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.SpecialAddressListNS.SpecialAddress>();
        public void Add(global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.SpecialAddressListNS.SpecialAddress p0) { m_Items.Add(p0); }
    }
}
