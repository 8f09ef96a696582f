/*
 * Holds one device session: device details, user credentials, owning customer, and a string
 * dictionary that vendor wrappers use for their own values. UpdateFromCredentials copies non-empty
 * credential fields onto the user and builds the display name from the first and last name.
 */
using System;
using System.Collections.Generic;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Types;

namespace Evritro.Mfp.Services.Lib.Session
{
    public class Session : ISession
    {

        public const string InfoKey_CustomerId = "CustomerId";

        private readonly ILogProvider _logger;

        #region ISession interface implementation

        /// <summary>
        /// Device specific sub-components of the service functions.
        /// </summary>
        public IDeviceInformation Device { get; }

        /// <summary>
        /// User credentials sub-component for device service functions.
        /// </summary>
        public IUserInformation User { get; }

        /// <summary>
        /// The id of the customer this session belongs to.
        /// </summary>
        public Guid CustomerId { get; set; }

        /// <summary>
        /// A catch-all key-value pair container that can be used for custom data used during session transactions.
        /// </summary>
        public Dictionary<string, string> AdditionalInfo { get; }
        #endregion

        /// <summary>
        /// The logger may be null, as KmSession passes it. AdditionalInfo always starts empty, and
        /// Device and User cannot be replaced afterwards, only changed in place.
        /// </summary>
        public Session(ILogProvider logger, IDeviceInformation device, IUserInformation user, Guid customerId)
        {
            _logger = logger;
            Device = device;
            User = user;
            CustomerId = customerId;
            AdditionalInfo = new Dictionary<string, string>();
        }

        /// <summary>
        /// Empty or null fields leave the current user values unchanged. For example, an update
        /// carrying only a card id keeps an earlier username. The credentials object itself must
        /// not be null.
        /// </summary>
        public void UpdateFromCredentials(SppCredentials credentials)
        {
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
            // display name ~= first name
            if (!string.IsNullOrEmpty(credentials.FirstName))
            {
                User.DisplayName = credentials.FirstName;
            }
            // display name ~= full name
            if (!string.IsNullOrEmpty(credentials.LastName))
            {
                // With FirstName "Ann" and LastName "Lee", DisplayName becomes "Ann" and then "Ann
                // Lee". With only LastName "Lee", the last name is appended to whatever
                // DisplayName already held: an empty one becomes "Lee", and an earlier "Ann"
                // becomes "Ann Lee".
                User.DisplayName += (!string.IsNullOrEmpty(User.DisplayName)
                    ? (" " + credentials.LastName)
                    : credentials.LastName ?? "");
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
