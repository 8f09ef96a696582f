using System;

namespace ElteLix.Mps.Client.Mfp.Interfaces
{
	public interface IEnvironmentOperations
	{
		string GetFolderPath(Environment.SpecialFolder folder);
	}
}
