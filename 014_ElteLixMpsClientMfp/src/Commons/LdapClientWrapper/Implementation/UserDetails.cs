/*
 * Holds one directory user's name, alias, card id, email address and home folder as settable
 * strings, each null until assigned.
 */
using ElteLix.Mps.Client.Mfp.Commons.LdapClientWrapper.Interface;

namespace ElteLix.Mps.Client.Mfp.Commons.LdapClientWrapper.Implementation
{
	public class UserDetails : IUserDetails
	{
		public string FirstName { get; set; }

		public string LastName { get; set; }

		public string Alias { get; set; }

		public string CardId { get; set; }

		public string EmailAddress { get; set; }

		public string HomeFolder { get; set; }
	}
}
