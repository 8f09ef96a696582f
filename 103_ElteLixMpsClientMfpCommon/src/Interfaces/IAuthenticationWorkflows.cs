namespace ElteLix.Mps.Client.Mfp.Interfaces
{
	public interface IAuthenticationWorkflows
	{
		bool IsProximityCardEnabled { get; }

		bool IsUserPasswordEnabled { get; }

		bool IsCacEnabled { get; }
	}
}
