namespace Evritro.Mfp.Services.Lib.Device.Interfaces
{
    // Callers import this namespace but use none of its types; this keeps their using directive valid.
    internal static class NamespaceMarker
    {
    }
}
