// Stand-in for DRADEVIO.OpenAPISDK.SequenceAuthLibrary: authentication sequence layer pieces the part lacks (IF data types, converters' helpers, bases).
namespace DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens
{
    public class InputControlValueCollection : System.Collections.ObjectModel.Collection<global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.InputControlValue>
    {
    }
    public class PanelScreenValue
    {
        public PanelScreenValue(string p0, global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.InputControlValueCollection p1)
        {
            ScreenID = p0;
            InputControlValues = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.InputControlValue[p1 == null ? 0 : p1.Count];
            if (p1 != null) p1.CopyTo(InputControlValues, 0);
        }
        public PanelScreenValue() { InputControlValues = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.InputControlValue[0]; }
        public string ScreenID { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.InputControlValue[] InputControlValues { get; set; }
    }
}
