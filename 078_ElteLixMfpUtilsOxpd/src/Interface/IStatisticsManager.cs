/*
 * Checks, registers and unregisters a statistics agent record on the set Device, each call
 * returning a DeviceManagerResult and registration state through isRegistered.
 */
namespace ElteLix.Mfp.Utils.Oxpd.Interface
{
    using Implementation;

    using OXPd.Service.Statistics;

    public interface IStatisticsManager
    {
        Device Device { get; set; }
        DeviceManagerResult IsStatisticsRegistered(StatisticsAgentRecord record, out bool isRegistered);
        DeviceManagerResult RegisterStatisticsAgent(StatisticsAgentRecord record, out bool isRegistered);
        DeviceManagerResult UnregisterStatisticsAgent(StatisticsAgentRecord record, out bool isRegistered);
    }
}
