using ElteLix.Mps.Client.Mfp.Interfaces;

namespace ElteLix.Mps.Client.Mfp.Constants
{
	/// <summary>
	/// Address of the HP permissions store web API ({BaseUrl}HP/permissions/). Kept in the
	/// Constants namespace, where its users (HP authorization agents) look for it.
	/// </summary>
	public interface IHpPermissionsWebEnvironment : IWebEnvironment
	{
	}
}
