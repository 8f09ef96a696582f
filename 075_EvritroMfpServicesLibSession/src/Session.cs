/*
 * The concrete session: device information, user information, a customer id and a string
 * dictionary for extra values. The user and device objects are fixed at construction, but their
 * contents change over time. UpdateFromCredentials merges a credentials object into the user, and
 * vendor wrappers read and write AdditionalInfo.
 */
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Types;
using System;
using System.Collections.Generic;

namespace Evritro.Mfp.Services.Lib.Session
{
   public class Session : ISession
	{
		public const string InfoKey_CustomerId = "CustomerId";

		public IDeviceInformation Device { get; }
		public IUserInformation User { get; }

		public Guid CustomerId { get; set; }

		/// <summary>
		/// Vendor wrappers keep their typed values here as strings, one key per property.
		/// </summary>
		public Dictionary<string, string> AdditionalInfo { get; }

		private readonly ILogProvider _logger;

      

      public Session(ILogProvider logger, IDeviceInformation device, IUserInformation user, Guid customerId)
		{
			_logger = logger;
			Device = device;
			User = user;
			CustomerId = customerId;
			AdditionalInfo = new Dictionary<string, string>();
		}

		/// <summary>
		/// Updates this sessions properties with the properties from a received SPP credentials object.
		/// </summary>
		/// <param name="credentials"></param>
		public void UpdateFromCredentials(SppCredentials credentials)
		{
			// Each field is overwritten only when the credential value is non-empty, so a null or
			// empty entry keeps what the user already had.
			if (!string.IsNullOrEmpty(credentials.Username))
			{
				User.Username = credentials.Username;
			}
			if (!string.IsNullOrEmpty(credentials.Password))
			{
				User.Password = credentials.Password;
			}
			if (!string.IsNullOrEmpty(credentials.PinCode))
			{
				User.PinCode = credentials.PinCode;
			}
			if (!string.IsNullOrEmpty(credentials.CardId))
			{
				User.CardId = credentials.CardId;
			}
			if (!string.IsNullOrEmpty(credentials.FirstName))
			{
				User.FirstName = credentials.FirstName;
			}
			if (!string.IsNullOrEmpty(credentials.LastName))
			{
				User.LastName = credentials.LastName;
			}
			// The display name is built from the first and last names. For example, "Ana" and
			// "Ruiz" give "Ana Ruiz", and "Ana" alone gives "Ana".
			if (!string.IsNullOrEmpty(credentials.FirstName))
			{
				User.DisplayName = credentials.FirstName;
			}
			if (!string.IsNullOrEmpty(credentials.LastName))
			{
				// With only a last name, it is appended to the DisplayName already held, after a
				// space if that is non-empty. For example, an existing "Ana" plus "Ruiz" gives
				// "Ana Ruiz".
				User.DisplayName += (string.IsNullOrEmpty(User.DisplayName) ? credentials.LastName : " " + credentials.LastName);
			}
			if (!string.IsNullOrEmpty(credentials.EmailAddress))
			{
				User.EmailAddress = credentials.EmailAddress;
			}
			if (!string.IsNullOrEmpty(credentials.HomeFolder))
			{
				User.HomeFolder = credentials.HomeFolder;
			}
		}
	}
}
