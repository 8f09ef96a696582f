using System;

namespace ElteLix.Mps.Client.Mfp.Interfaces
{
	/// <summary>
	/// A background service started after the web apps and stopped before them.
	/// </summary>
	public interface IChildService : IDisposable
	{
		void Start();

		void Stop();
	}
}
