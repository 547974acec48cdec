/*
 * Accumulates audit records into hourly event counts per user key and audit type, in one
 * dictionary that persists across calls and is exposed through AllAggregations. Subclasses
 * implement AggregateAuditRecords and Threshold.
 */
using System.Collections.Generic;
using Dorneno.ML.Config;
using Dorneno.ML.LogCheck.Common;

namespace Dorneno.ML.LogCheck.Common
{
    public abstract class LongTermDataCollector
    {
        /// <summary>
        /// The outer key is UserKey|AuditType and the inner key is the date plus '_' plus the hour.
        /// Each value is {daytime count, nighttime count}.
        /// </summary>
        private Dictionary<string, Dictionary<string, int[]>> _allAggregations;

        public LongTermDataCollector()
        {
            _allAggregations = new Dictionary<string, Dictionary<string, int[]>>();
        }

        public Dictionary<string, Dictionary<string, int[]>> AllAggregations
        {
            get { return _allAggregations; }
        }

        public abstract int Threshold { get; set; }

        public abstract Dictionary<string, Dictionary<string, int[]>> AggregateAuditRecords();

        public void UpdateAggregations(List<AuditRecord> recordList)
        {
            foreach (AuditRecord record in recordList)
            {
                // The hour is not zero-padded, so 09:30 gives the suffix _9; DistributionComputer
                // splits on '_' to recover the date.
                string recDate = record.AuditDate.Date.ToString("yyyy-MM-dd") + "_" + record.AuditDate.Hour.ToString();
                string userTypePair = userTypePair = record.UserKey + "|" + record.AuditType;
                // Hours 7 through 18 count as daytime and all others as nighttime, so each bucket
                // has exactly one nonzero slot.
                int dayCount = (record.AuditDate.Hour >= 7 && record.AuditDate.Hour < 19) ? 1 : 0;
                int nightCount = (record.AuditDate.Hour >= 7 && record.AuditDate.Hour < 19) ? 0 : 1;

                Dictionary<string, int[]> aggrDictForThisUser;
                if (_allAggregations.TryGetValue(userTypePair, out aggrDictForThisUser))
                {
                    // Counts only ever add up, so passing the same records twice doubles them.
                    if (aggrDictForThisUser.TryGetValue(recDate, out var v))
                    {
                        aggrDictForThisUser[recDate][0] += dayCount;
                        aggrDictForThisUser[recDate][1] += nightCount;
                    }
                    else
                    {
                        aggrDictForThisUser[recDate] = new int[2] { dayCount, nightCount };
                    }
                }
                else
                {
                    _allAggregations[userTypePair] = new Dictionary<string, int[]> { [recDate] = new int[2] { dayCount, nightCount } };
                }
            }
        }
    }
}
