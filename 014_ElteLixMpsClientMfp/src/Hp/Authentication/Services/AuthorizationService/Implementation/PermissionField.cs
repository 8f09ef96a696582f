/*
 * Element type of the JSON array the permissions store returns, of which
 * GetDeviceSpecificPermissions reads only idField.
 */
using OXPd.Common;

namespace ElteLix.Mps.Client.Mfp.Hp.Authentication.Services.AuthorizationService.Implementation
{
    public class PermissionField
    {
        public string idField
        {
            get;
            set;
        }

        public LocalizedString localizedNameField
        {
            get;
            set;
        }

        public string nameField
        {
            get;
            set;
        }

        /// <summary>
        /// Parameterless constructor for the JSON deserializer.
        /// </summary>
        public PermissionField() { }
    }
}
