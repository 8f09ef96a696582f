// Stand-in for DRADEVIO.OpenAPISDK.SequenceSetupLibrary: setup sequence layer used by the KM setup jobs.
using CopyValueBase = DRADEVIO.OpenAPISDK.SequenceSetupLibrary.CopyValueBase;
namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.AccountMapSettingNS
{
    using System.Collections.ObjectModel;

    public class AccountMapSetting
    {
        public string ApplicationID { get; set; }
        public int ApplicationNo { get; set; }
        public CopyMap CopyMap { get; set; } = new CopyMap();
        public PrintMap PrintMap { get; set; } = new PrintMap();
        public ScanMap ScanMap { get; set; } = new ScanMap();
        public FaxLineMap FaxLine1Map { get; set; } = new FaxLineMap();
        public FaxLineMap FaxLine2Map { get; set; } = new FaxLineMap();
        public FaxLineMap FaxLine3Map { get; set; } = new FaxLineMap();
        public FaxLineMap FaxLine4Map { get; set; } = new FaxLineMap();
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.SpecialUserType SpecialUserType { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqSetAccountMapConfigurationNS.ReqSetAccountMapConfiguration ToReqSetAccountMap()
        {
            global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqSetAccountMapConfigurationNS.ReqSetAccountMapConfiguration request = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqSetAccountMapConfigurationNS.ReqSetAccountMapConfiguration();
            request.ApplicationRegistration = (global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqSetAccountMapConfigurationNS.ApplicationRegistration)CopyValueBase.Copy(this, typeof(global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqSetAccountMapConfigurationNS.ApplicationRegistration));
            request.Configuration = (global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.AccountMapConfigurationNS.AccountMapConfiguration)CopyValueBase.Copy(this, typeof(global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.AccountMapConfigurationNS.AccountMapConfiguration));
            request.SpecialUserType = SpecialUserType;
            return request;
        }
    }
    public class CopyMap
    {
        public bool Enable { get; set; }
        public FinishUp FinishUp { get; set; } = new FinishUp();
        public DocumentCredits DocumentCredits { get; set; } = new DocumentCredits();
    }
    public class PrintMap
    {
        public bool Enable { get; set; }
        public FinishUp FinishUp { get; set; } = new FinishUp();
        public DocumentCredits DocumentCredits { get; set; } = new DocumentCredits();
        public SpecialAddressCredits SpecialAddressCredits { get; set; } = new SpecialAddressCredits();
    }
    public class ScanMap
    {
        public bool Enable { get; set; }
        public ScanDocumentCreditCollection DocumentCredits { get; set; } = new ScanDocumentCreditCollection();
        public SpecialAddressCredits SpecialAddressCredits { get; set; } = new SpecialAddressCredits();
    }
    public class FaxLineMap
    {
        public bool Enable { get; set; }
        public decimal Communication { get; set; }
        public decimal Connect { get; set; }
        public FaxDocumentCredits DocumentCredits { get; set; } = new FaxDocumentCredits();
    }
    public class FinishUp
    {
        public decimal BookletFold { get; set; }
        public decimal MultiPointStaple { get; set; }
        public decimal OnePointStaple { get; set; }
        public decimal OtherFold { get; set; }
        public decimal Punch { get; set; }
    }
    public class DocumentCredits : Collection<DocumentCreditSetting> { }
    public class ScanDocumentCreditCollection : Collection<ScanDocumentCreditSetting> { }
    public class FaxDocumentCredits : Collection<FaxDocumentCreditSetting> { }
    public class SpecialAddressCredits : Collection<SpecialAddressCreditSetting> { }
    public class MediaInfos : Collection<PaperType> { }
    public enum PaperType { Undefined = 0 }
    public class DocumentCreditSetting
    {
        public int ID { get; set; }
        public ColorTypeCredit ColorTypeCredit { get; set; } = new ColorTypeCredit();
        public MediaInfos MediaInfos { get; set; } = new MediaInfos();
    }
    public class ScanDocumentCreditSetting
    {
        public int ID { get; set; }
        public ColorTypeCredit ColorTypeCredit { get; set; } = new ColorTypeCredit();
    }
    public class FaxDocumentCreditSetting
    {
        public decimal Fine { get; set; }
        public decimal Standard { get; set; }
        public decimal SuperFine { get; set; }
        public decimal UltraFine { get; set; }
    }
    public class SpecialAddressCreditSetting
    {
        public decimal Credit { get; set; }
        public int ID { get; set; }
    }
    public class ColorTypeCredit
    {
        public ColorCredit Black { get; set; } = new ColorCredit();
        public ColorCredit FullColor { get; set; } = new ColorCredit();
        public ColorCredit GrayScale { get; set; } = new ColorCredit();
        public ColorCredit MonoColor { get; set; } = new ColorCredit();
        public ColorCredit NoImage { get; set; } = new ColorCredit();
    }
    public class ColorCredit
    {
        public decimal Simplex { get; set; }
        public decimal Duplex { get; set; }
        public decimal NetWorkFax { get; set; }
        public decimal Pull { get; set; }
        public decimal Push { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ApplicationInfoNS
{
    public class ApplicationInfo
    {
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public string Name { get; set; }
        public int No { get; set; }
    }
    public class ApplicationInfoCollection : System.Collections.ObjectModel.Collection<global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ApplicationInfoNS.ApplicationInfo>
    {
    }
    public class CloseBrowserApplicationRequest
    {
        public string ApplicationID { get; set; }
        public int ApplicationNo { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol ClientProtocol { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol();
        public bool HasNackError { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError NackError { get; set; }
        public string SessionID { get; set; }
        public bool Send(string p0)
        {
            global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.AppResExtCloseBrowserApplication response;
            NackError = global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.SetupConnection.Send(p0, ClientProtocol, new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.AppReqExtCloseBrowserApplication { ApplicationRegistration = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.ApplicationRegistration { ID = ApplicationID, No = ApplicationNo }, SessionID = SessionID }, out response);
            HasNackError = NackError != null;
            return !HasNackError;
        }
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
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.SpecialUserType SpecialUserType { get; set; }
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
namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.FunctionVersionNS
{
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
    }
}
