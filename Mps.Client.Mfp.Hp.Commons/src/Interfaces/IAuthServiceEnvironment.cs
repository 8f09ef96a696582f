namespace ElteLix.Mps.Client.Mfp.Hp.Commons.Interfaces
{
	/// <summary>
	/// Addresses and switches of the HP authentication, authorization and callback agents.
	/// </summary>
	public interface IAuthServiceEnvironment
	{
		string AuthenticationWebAddress { get; set; }

		string AuthSessionAddress { get; set; }

		string AuthenticationServiceAddress { get; }

		string AuthorizationServiceAddress { get; }

		string DeviceAuthenticationBaseAddress { get; }

		bool UsePermissionsStore { get; }
	}
}
