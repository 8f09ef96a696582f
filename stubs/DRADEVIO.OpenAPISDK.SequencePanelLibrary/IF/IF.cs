// Stand-in for DRADEVIO.OpenAPISDK.SequencePanelLibrary: panel screen/control data types.
namespace DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input
{
    public enum AsteriskDisplayType { SpecificNumber, ALL }
    public class AuthenticationDeviceSetting
    {
        public global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input.DisusedInputControls DisusedInputControls { get; set; } = new global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input.DisusedInputControls();
        public string FirmwareVersion { get; set; }
        public string Manufacturer { get; set; }
        public string Product { get; set; }
        public string SerialNumber { get; set; }
    }
    public enum ButtonSize { Large, LARGE }
    public enum CounterNotifyTimingType { EveryJob, Job, EVERY_TIME, AT_END_OF_JOB }
    public enum DisplayBalanceType { Meter, Both }
    public class DisusedInputControls
    {
        private readonly System.Collections.Generic.List<object> m_Items = new System.Collections.Generic.List<object>();
        public void Add(object p0) { m_Items.Add(p0); }
    }
    public enum EditType { Sel, Edit, IC_CARD, NORMAL }
    public class InputControl
    {
        public string ID { get; set; }
    }
    public class InputControlCollection
    {
        private readonly System.Collections.Generic.List<object> m_Items = new System.Collections.Generic.List<object>();
        public void Clear() { m_Items.Clear(); }
        public void Add(object p0) { m_Items.Add(p0); }
        public System.Collections.IEnumerator GetEnumerator() { return m_Items.GetEnumerator(); }
    }
    public enum KeyBoardType { Password, NORMAL }
    public enum LangCode { Multi, ENGLISH }
    public enum LimitType { Credit, ACCOUNTING }
    public enum MeaningType { Name, ID, USERNAME, PASSWORD }
    public class ListButton
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }
    public class SearchStringControl
    {
        public SearchStringControl(string p0, string p1, string p2) { }
        public SearchStringControl() { }
        public global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input.ButtonSize ButtonSize { get; set; }
        public bool CausesValidation { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input.EditType EditType { get; set; }
        public int IconNo { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input.KeyBoardType KeyBoardType { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input.ListButton ListButton { get; set; } = new global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input.ListButton();
        public int MaxLength { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input.MeaningType MeaningType { get; set; }
        public int MinLength { get; set; }
        public string Text { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input.UsageType UsageType { get; set; }
    }
    public class Selection
    {
        public Selection(object p0, object p1) { }
        public Selection() { }
        public string ID { get; set; }
        public string Name { get; set; }
    }
    public enum SpecialUserCounterNotificationType { Cumulative, Each, NOT_NOTIFY, NOTIFY }
    public class StringControl
    {
        public StringControl(string p0, string p1, string p2) { }
        public StringControl() { }
        public global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input.AsteriskDisplayType AsteriskDisplayType { get; set; }
        public bool CausesValidation { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input.EditType EditType { get; set; }
        public int IconNo { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input.KeyBoardType KeyBoardType { get; set; }
        public int MaxLength { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input.MeaningType MeaningType { get; set; }
        public int MinLength { get; set; }
        public string Text { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input.UsageType UsageType { get; set; }
    }
    public enum UsageType { Scan, USERNAME }
}
namespace DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens
{
    public enum PanelScreenDataType { ItemsPanelDialog, ItemsUserRegistration, InputScreenData, MessageScreenData }
    // The responses take screen types 7 and 8 as dialogs; 8 is the user registration dialog.
    public enum PanelScreenType { JobStatus, Error, PanelDialog = 7, BrowserWindow = 3, UserRegistration = 8 }
    public class PanelDialog : PanelScreen
    {
        public PanelDialog() { Type = PanelScreenType.PanelDialog; }
    }
    public class PanelScreen
    {
        public string ID { get; set; }
        public string Message { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.PanelScreenType Type { get; set; }
    }
    public class ScreenEventInfo
    {
        public ScreenEventInfo(string p0, string p1) { ScreenID = p0; ControlID = p1; }
        public ScreenEventInfo() { }
        public string ControlID { get; set; }
        public string ScreenID { get; set; }
    }
    public class UserRegistrationScreen : PanelDialog
    {
        public UserRegistrationScreen() { Type = PanelScreenType.UserRegistration; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Selections { }
