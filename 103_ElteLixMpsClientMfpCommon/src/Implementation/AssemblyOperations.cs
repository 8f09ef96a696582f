/*
 * Reads the file version details of the entry executable, not of this library, from that
 * executable's file location.
 */
using System.Diagnostics;
using System.Reflection;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace ElteLix.Mps.Client.Mfp.Common.Implementation
{
	public class AssemblyOperations : IAssemblyOperations
	{
		public FileVersionInfo GetProcessVersion()
		{
			return FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location);
		}
	}
}
