/*
 * Start and stop contract for the cloud connection, disposable through IDisposable.
 */
using System;

namespace Mps.Client.Mfp.CloudConnector.Interfaces
{
	public interface ICloudConnector : IDisposable
	{
		void Start();
		void Stop();
	}
}
