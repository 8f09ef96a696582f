// Stand-in for DRADEVIO.OpenAPISDK.SequenceAuthLibrary: authentication sequence layer pieces the part lacks (IF data types, converters' helpers, bases).
namespace DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens
{
    public class InputControlValueCollection
    {
        public void Add(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.InputControlValue p0) { throw new System.NotImplementedException(); }
        public void Clear() { throw new System.NotImplementedException(); }
    }
    public class PanelScreenValue
    {
        public PanelScreenValue(object p0, global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.InputControlValueCollection p1) { }
        public PanelScreenValue() { }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.InputControlValue[] InputControlValues { get; set; }
    }
}
