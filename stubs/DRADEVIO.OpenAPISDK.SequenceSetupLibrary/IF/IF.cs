// Stand-in for DRADEVIO.OpenAPISDK.SequenceSetupLibrary: setup sequence layer used by the KM setup jobs.
using CopyValueBase = DRADEVIO.OpenAPISDK.SequenceSetupLibrary.CopyValueBase;
namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.AccountMapSettingNS
{
    public class AccountMapSetting
    {
        public string ApplicationID { get; set; }
        public int ApplicationNo { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.AccountMapSettingNS.CopyMap CopyMap { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.AccountMapSettingNS.FaxLine3Map FaxLine1Map { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.AccountMapSettingNS.FaxLine2Map FaxLine2Map { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.AccountMapSettingNS.FaxLine3Map FaxLine3Map { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.AccountMapSettingNS.FaxLine4Map FaxLine4Map { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.AccountMapSettingNS.PrintMap PrintMap { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.AccountMapSettingNS.ScanMap ScanMap { get; set; }
        public string SpecialUserType { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqSetAccountMapConfigurationNS.ReqSetAccountMapConfiguration ToReqSetAccountMap()
        {
            global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqSetAccountMapConfigurationNS.ReqSetAccountMapConfiguration request = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqSetAccountMapConfigurationNS.ReqSetAccountMapConfiguration();
            request.ApplicationRegistration = (global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqSetAccountMapConfigurationNS.ApplicationRegistration)CopyValueBase.Copy(this, typeof(global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqSetAccountMapConfigurationNS.ApplicationRegistration));
            request.Configuration = (global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.AccountMapConfigurationNS.AccountMapConfiguration)CopyValueBase.Copy(this, typeof(global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.AccountMapConfigurationNS.AccountMapConfiguration));
            return request;
        }
    }
    public class Black
    {
        public decimal Duplex { get; set; }
        public decimal NetWorkFax { get; set; }
        public decimal Pull { get; set; }
        public decimal Push { get; set; }
        public decimal Simplex { get; set; }
    }
    public class ColorTypeCredit
    {
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.AccountMapSettingNS.Black Black { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.AccountMapSettingNS.FullColor FullColor { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.AccountMapSettingNS.GrayScale GrayScale { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.AccountMapSettingNS.MonoColor MonoColor { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.AccountMapSettingNS.NoImage NoImage { get; set; }
    }
    public class CopyMap
    {
        public string DocumentCredits { get; set; }
        public string Enable { get; set; }
        public string FinishUp { get; set; }
    }
    public class DocumentCredits
    {
        private readonly System.Collections.Generic.List<global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.AccountMapSettingNS.DocumentCreditSetting> m_Items = new System.Collections.Generic.List<global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.AccountMapSettingNS.DocumentCreditSetting>();
        public void Add(global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.AccountMapSettingNS.DocumentCreditSetting p0) { m_Items.Add(p0); }
    }
    public class DocumentCreditSetting
    {
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.AccountMapSettingNS.ColorTypeCredit ColorTypeCredit { get; set; }
        public int ID { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.AccountMapSettingNS.MediaInfos MediaInfos { get; set; }
    }
    public class FaxDocumentCreditSetting
    {
        public decimal Fine { get; set; }
        public decimal Standard { get; set; }
        public decimal SuperFine { get; set; }
        public decimal UltraFine { get; set; }
    }
    public class FaxLine1Map
    {
        public decimal Communication { get; set; }
        public decimal Connect { get; set; }
        public string DocumentCredits { get; set; }
        public string Enable { get; set; }
    }
    public class FaxLine2Map
    {
        public string Enable { get; set; }
    }
    public class FaxLine3Map
    {
        public decimal Communication { get; set; }
        public decimal Connect { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.AccountMapSettingNS.DocumentCredits DocumentCredits { get; set; }
        public bool Enable { get; set; }
    }
    public class FaxLine4Map
    {
        public bool Enable { get; set; }
    }
    public class FinishUp
    {
        public decimal BookletFold { get; set; }
        public decimal MultiPointStaple { get; set; }
        public decimal OnePointStaple { get; set; }
        public decimal OtherFold { get; set; }
        public decimal Punch { get; set; }
    }
    public class FullColor
    {
        public decimal Duplex { get; set; }
        public decimal NetWorkFax { get; set; }
        public decimal Pull { get; set; }
        public decimal Push { get; set; }
        public decimal Simplex { get; set; }
    }
    public class GrayScale
    {
        public decimal NetWorkFax { get; set; }
        public decimal Pull { get; set; }
        public decimal Push { get; set; }
    }
    public class MediaInfos
    {
        private readonly System.Collections.Generic.List<global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.AccountMapSettingNS.PaperType> m_Items = new System.Collections.Generic.List<global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.AccountMapSettingNS.PaperType>();
        public void Add(global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.AccountMapSettingNS.PaperType p0) { m_Items.Add(p0); }
    }
    public class MonoColor
    {
        public decimal Duplex { get; set; }
        public decimal Simplex { get; set; }
    }
    public class NoImage
    {
        public decimal Duplex { get; set; }
        public decimal Simplex { get; set; }
    }
    public class PaperType
    {
    }
    public class PrintMap
    {
        public string DocumentCredits { get; set; }
        public string Enable { get; set; }
        public string FinishUp { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.AccountMapSettingNS.SpecialAddressCredits SpecialAddressCredits { get; set; }
    }
    public class ScanDocumentCreditCollection
    {
        private readonly System.Collections.Generic.List<global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.AccountMapSettingNS.ScanDocumentCreditSetting> m_Items = new System.Collections.Generic.List<global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.AccountMapSettingNS.ScanDocumentCreditSetting>();
        public void Add(global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.AccountMapSettingNS.ScanDocumentCreditSetting p0) { m_Items.Add(p0); }
    }
    public class ScanDocumentCreditSetting
    {
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.AccountMapSettingNS.ColorTypeCredit ColorTypeCredit { get; set; }
        public int ID { get; set; }
    }
    public class ScanMap
    {
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.AccountMapSettingNS.ScanDocumentCreditCollection DocumentCredits { get; set; }
        public string Enable { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.AccountMapSettingNS.SpecialAddressCredits SpecialAddressCredits { get; set; }
    }
    public class SpecialAddressCredits
    {
        private readonly System.Collections.Generic.List<global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.AccountMapSettingNS.SpecialAddressCreditSetting> m_Items = new System.Collections.Generic.List<global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.AccountMapSettingNS.SpecialAddressCreditSetting>();
        public void Add(global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.AccountMapSettingNS.SpecialAddressCreditSetting p0) { m_Items.Add(p0); }
    }
    public class SpecialAddressCreditSetting
    {
        public decimal Credit { get; set; }
        public int ID { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ApplicationInfoNS
{
    public class ApplicationInfo
    {
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ApplicationInfoNS.FunctionVersion FunctionVersion { get; set; }
        public string Name { get; set; }
        public int No { get; set; }
    }
    public class ApplicationInfoCollection
    {
        public int Count { get; set; }
    }
    public class ClientProtocol
    {
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ApplicationInfoNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class CloseBrowserApplicationRequest
    {
        public string ApplicationID { get; set; }
        public int ApplicationNo { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ApplicationInfoNS.ClientProtocol ClientProtocol { get; set; }
        public bool HasNackError { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ApplicationInfoNS.NackError NackError { get; set; }
        public string SessionID { get; set; }
        public bool Send(string p0) { HasNackError = true; NackError = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ApplicationInfoNS.NackError { Description = "Not connected to the device." }; return default; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
    }
    public class NackError
    {
        public object Description { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqSetAccountMapConfigurationNS
{
    public class ApplicationRegistration
    {
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class Configuration
    {
    }
    public class ReqSetAccountMapConfiguration
    {
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqSetAccountMapConfigurationNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.AccountMapConfigurationNS.AccountMapConfiguration Configuration { get; set; }
        public string CurrencyUnit { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.DocumentSizeListNS.DocumentSizeList DocumentSizeList { get; set; }
        public string ScanAccountForm { get; set; }
        public string UnitSize { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqSetLanguageDataNS
{
    public class ReqSetLanguageData
    {
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SSRESPFinalizeSequenceNS { }
namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.DeviceContentsNS { }
