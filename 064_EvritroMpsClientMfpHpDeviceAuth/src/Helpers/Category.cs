/*
 * Small named value wrapper with two predefined category instances. The parameterless constructor
 * gives an empty Value.
 */
namespace Evritro.MpsClientMfpHpDeviceAuth.Helpers
{
    public class Category
    {
        public string Value { get; }
        public Category()
        {
            this.Value = string.Empty;
        }

        public Category(string value)
        {
            this.Value = value;
        }

        /// <summary>
        /// These shared instances are created once when the type is first used.
        /// </summary>
        public static Category ManufacturerApiLogic = new Category("Manufacturer API Logic");
        public static Category DeviceUnlock = new Category("Device Unlock");
    }
}
