/*
 * Holds one user's identity, credentials, profile fields and feature settings inside a session.
 * Reset clears all of these when the device's user data is removed. It also assigns a new user id
 * and resets the feature settings in place.
 */
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.Rest;
using System;

namespace Evritro.Mfp.Services.Lib.Session
{
	public class UserInformation : IUserInformation
	{
		public AccessToken AccessToken { get; set; }
		public string CardId { get; set; }
		public string Password { get; set; }
		public string Username { get; set; }
		public string PinCode { get; set; }
		public string FirstName { get; set; }
		public string LastName { get; set; }
		public string EmailAddress { get; set; }
		public string HomeFolder { get; set; }
		public string DisplayName { get; set; }
		public string AuthErrorMessage { get; set; }
		public string UserId { get; set; }
		/// <summary>
		/// This property is get-only and is created in the constructor. The settings object
		/// therefore lives as long as the user information, and Reset can call it directly.
		/// </summary>
		public IUserFeatureSettings UserFeatureSettings { get; }

		public UserInformation()
		{
			UserFeatureSettings = new UserFeatureSettings();
		}

		/// <summary>
		/// Reset certain properties to default values
		/// </summary>
		public void Reset()
		{
			AccessToken = null;
			CardId = null;
			Password = null;
			Username = null;
			PinCode = null;
			FirstName = null;
			LastName = null;
			EmailAddress = null;
			HomeFolder = null;
			DisplayName = null;
			AuthErrorMessage = null;
			// assign a new unique Id to the user information
			// no longer the same user.
			UserId = Guid.NewGuid().ToString();
			UserFeatureSettings.Reset();
		}
	}
}
