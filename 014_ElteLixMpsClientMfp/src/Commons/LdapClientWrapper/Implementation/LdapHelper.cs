using ElteLix.Mps.Client.Mfp.Commons.LdapClientWrapper.Interface;

namespace ElteLix.Mps.Client.Mfp.Commons.LdapClientWrapper.Implementation
{
	public class LdapHelper : ILdapHelper
	{
		/// <summary>
		/// Looks up a user by card id. No directory is asked, so it returns false. The result it
		/// hands back is a new object with nothing set: Success is false, and ErrorMessage and User
		/// are null.
		/// </summary>
		public bool GetUserDetails(string cardId, out GetUserDetailsResult getUserDetailsResult)
		{
				getUserDetailsResult = new GetUserDetailsResult();
				UserDetails user = new UserDetails();
				return false;
		}

		/// <summary>
		/// Looks up a user by name and password. It returns the same empty result and false as the
		/// card overload.
		/// </summary>
		public bool GetUserDetails(string username, string password, out GetUserDetailsResult getUserDetailsResult)
		{
			getUserDetailsResult = new GetUserDetailsResult();
			UserDetails user = new UserDetails();
			return false;
		}
	}
}
