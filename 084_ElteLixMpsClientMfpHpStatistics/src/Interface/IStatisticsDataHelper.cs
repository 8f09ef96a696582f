/*
 * Three translate methods, one each for copy, scan and fax, each building a job from statistics
 * the implementation already holds.
 */
using ElteLix.Mps.Client.Mfp.Hp.Statistics.Implementation;

namespace ElteLix.Mps.Client.Mfp.Hp.Statistics.Interface
{
    public interface IStatisticsDataHelper
    {
        CopyJob TranslateToBeaconCopyJob();

        ScanJob TranslateToEvritroScanJob();

        FaxJob TranslateToEvritroFaxJob();
    }
}
