namespace ElteLix.Mps.Client.Mfp.Commons.LdapClientWrapper.Interface
{
	public interface ILdapHelper
	{
		bool GetUserDetails(string cardId, out GetUserDetailsResult getUserDetailsResult);

		bool GetUserDetails(string username, string password, out GetUserDetailsResult getUserDetailsResult);
	}
}
