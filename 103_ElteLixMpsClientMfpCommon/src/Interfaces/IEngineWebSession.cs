namespace ElteLix.Mps.Client.Mfp.Interfaces
{
	/// <summary>
	/// Per-request web session of a vendor sign-in app (079 registers CanonWebSession as it).
	/// </summary>
	public interface IEngineWebSession
	{
	}
}
