// Stand-in for the printer SDK: the language of the device panel (the device sends its number; -1 = not specified).
namespace DRADEVIO.OpenAPISDK.CommonLibrary.Facade
{
    public enum PanelLanguage { Undefined = -1, UNKNOWN = 0, JP = 1 }
}
