namespace Evritro.Mfp.Services.Lib.Session.Interfaces
{
    public interface IUserFeatureSettings
    {
        bool TouchlessPrintUserOptOut { get; set; }

        bool MoreDeviceFunctionsDeviceRelock { get; set; }

        void Reset();
    }
}
