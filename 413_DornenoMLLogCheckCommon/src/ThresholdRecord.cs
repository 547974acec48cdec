/*
 * Result of DistributionComputer for one user-key and audit-type pair: the Avg fields hold medians
 * and the Threshold fields hold a percentile.
 */
namespace Dorneno.ML.LogCheck.Common
{
    public class ThresholdRecord
    {
        public string UserKey { get; set; }
        public string AuditType { get; set; }
        public int AvgDaytime { get; set; }
        public int AvgNighttime { get; set; }
        public int AvgAllDay { get; set; }
        public int ThresholdDaytime { get; set; }
        public int ThresholdNighttime { get; set; }
        public int ThresholdAllDay { get; set; }
    }
}
