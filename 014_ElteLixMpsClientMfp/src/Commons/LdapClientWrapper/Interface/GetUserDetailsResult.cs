/*
 * Carries a user lookup's outcome: a success flag, an error message, and the found user as a
 * public field.
 */
using ElteLix.Mps.Client.Mfp.Commons.LdapClientWrapper.Implementation;

namespace ElteLix.Mps.Client.Mfp.Commons.LdapClientWrapper.Interface
{
	public class GetUserDetailsResult
  {
		public bool Success { get; set; }
		public string ErrorMessage { get; set; }
		public UserDetails User;
	}
}
