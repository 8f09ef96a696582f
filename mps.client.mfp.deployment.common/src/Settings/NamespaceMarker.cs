namespace Mps.Client.Mfp.Deployment.Common.Settings
{
    // Callers import this namespace but use none of its types; this keeps their using directive valid.
    internal static class NamespaceMarker
    {
    }
}
