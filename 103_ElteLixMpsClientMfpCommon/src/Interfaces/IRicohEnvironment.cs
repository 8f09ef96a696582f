namespace ElteLix.Mps.Client.Mfp.Interfaces
{
	public interface IRicohEnvironment
	{
		bool DisableNonExistUser { get; }

		bool? RicohForceLogoutIfUserBalanceInsufficient { get; }
	}
}
