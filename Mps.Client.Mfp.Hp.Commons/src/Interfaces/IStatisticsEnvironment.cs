namespace ElteLix.Mps.Client.Mfp.Hp.Commons.Interfaces
{
    /// <summary>
    /// Where the HP statistics agent service listens, and whether job statistics are also written as files.
    /// </summary>
    public interface IStatisticsEnvironment
    {
        string StatisticsServiceAddress { get; }

        bool WriteHpStatisticsLogFiles { get; }
    }
}
