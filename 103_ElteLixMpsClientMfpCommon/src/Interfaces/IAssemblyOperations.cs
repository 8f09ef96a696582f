using System.Diagnostics;

namespace ElteLix.Mps.Client.Mfp.Interfaces
{
	public interface IAssemblyOperations
	{
		FileVersionInfo GetProcessVersion();
	}
}
