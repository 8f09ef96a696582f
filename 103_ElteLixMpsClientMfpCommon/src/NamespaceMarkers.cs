// Callers import these namespaces but use no type from them; each marker only makes its namespace exist.

namespace ElteLix.Mps.Client.Mfp.Exceptions
{
	internal static class NamespaceMarker
	{
	}
}

namespace ElteLix.Mps.Client.Mfp.Common.Exceptions
{
	internal static class NamespaceMarker
	{
	}
}

namespace ElteLix.Mps.Client.Mfp.Interfaces.WebIntegration
{
	internal static class NamespaceMarker
	{
	}
}

namespace ElteLix.Mps.Client.Mfp.Constants.Models
{
	internal static class NamespaceMarker
	{
	}
}

namespace ElteLix.Mps.Client.Mfp.Ricoh.Deployment.Commons
{
	internal static class NamespaceMarker
	{
	}
}

// Callers (005, 009, 040, 054) import this namespace only; the YAML files they read are loaded by AddYamlFile
// of the served NetEscapades.Configuration.Yaml package.
namespace Evritro.Core.Configuration
{
	internal static class NamespaceMarker
	{
	}
}
