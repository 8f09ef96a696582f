namespace Evritro.MpsClientMfpLibCommons.Commons.Interface
{
    /// <summary>
    /// Nullable: null means the environment sets no value for this option.
    /// </summary>
    public interface IHpHomeDeviceAuthEnvironment
    {
        bool? ForceOnPremiseHpHomeDeviceAuthViaOxpd { get; }
    }
}
