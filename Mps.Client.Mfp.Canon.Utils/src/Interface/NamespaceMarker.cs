// 025 imports this namespace and uses no type from it (ICanonEnvironment is 103's).
namespace Mps.Client.Mfp.Canon.Utils.Interface
{
    internal static class NamespaceMarker
    {
    }
}
