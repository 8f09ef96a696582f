namespace ElteLix.Mps.Client.Mfp.Commons.LdapClientWrapper.Interface
{
	public interface IUserDetails
	{
		string FirstName { get; set; }

		string LastName { get; set; }

		string Alias { get; set; }

		string CardId { get; set; }

		string EmailAddress { get; set; }

		string HomeFolder { get; set; }
	}
}
