/*
 * Settable holder for a permission's id, localized name and plain name.
 */
namespace Evritro.MpsClientMfpHpDeviceAuth.Model
{
    public class PermissionField
    {
        public string idField { get; set; }

        public OXPd.Common.LocalizedString localizedNameField { get; set; }

        public string nameField { get; set; }
    }
}
