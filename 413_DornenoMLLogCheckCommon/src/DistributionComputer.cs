/*
 * Turns the hourly buckets built by LongTermDataCollector into one ThresholdRecord per user-key
 * and audit-type pair. For each pair it gathers the nonzero daytime hour counts, the nonzero
 * nighttime hour counts and per-date totals. It then takes a median and a percentile of each
 * sorted list, using the percentile set once in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.ML.Config;
using Dorneno.ML.LogCheck.Common;

namespace Dorneno.ML.LogCheck.Common
{
    public class DistributionComputer
    {
        /// <summary>
        /// The percentile is used as a fraction of the list length, so it must be 0 to 99; at 100
        /// the index equals Count and ElementAt throws.
        /// </summary>
        private int _threshold;
        public DistributionComputer(int threshold)
        {
            _threshold = threshold;
        }

        public List<ThresholdRecord> ComputeThresholds(Dictionary<string, Dictionary<string, int[]>> allAggregations)
        {
            List<ThresholdRecord> allList = new List<ThresholdRecord>();

            foreach (string userTypePair in allAggregations.Keys)
            {
                List<int> countsDaytime = new List<int>();
                List<int> countsNighttime = new List<int>();
                List<int> countsAllday = new List<int>();
                // Each value holds the day and night counts of one date-hour key, so these lists
                // get one entry per hour bucket of their own period.
                foreach (int[] countArray in allAggregations[userTypePair].Values)
                {
                    if (countArray[0] > 0) countsDaytime.Add(countArray[0]);
                    if (countArray[1] > 0) countsNighttime.Add(countArray[1]);
                }
                // A placeholder zero keeps ElementAt in range when a user had no events in that
                // period, so its median and threshold come out as 0.
                if (countsDaytime.Count == 0) countsDaytime.Add(0);
                if (countsNighttime.Count == 0) countsNighttime.Add(0);

                // The text before '_' is the date, so this sums every hour of a date into one
                // daily total; dates with no events never appear.
                List<int> combinedList = allAggregations[userTypePair]
                    .GroupBy(pair => pair.Key.Split('_')[0])
                    .ToDictionary(
                        group => group.Key,
                        group => group.Sum(v => v.Value[0] + v.Value[1])
                    )
                    .Values.ToList();
                foreach (int combinedCount in combinedList) countsAllday.Add(combinedCount);

                ThresholdRecord record = MakeThresholdRecord(userTypePair, countsDaytime, countsNighttime, countsAllday);
                allList.Add(record);
            }

            return allList;
        }

        private ThresholdRecord MakeThresholdRecord(string userTypePair, List<int> countsDaytime, List<int> countsNighttime,
            List<int> countsAllday)
        {
            ThresholdRecord record = new ThresholdRecord();
            record.UserKey = userTypePair.Split('|')[0];
            record.AuditType = userTypePair.Split('|')[1];
            // The 'Avg' values are medians taken at index Count/2, which is the upper middle for
            // even counts: for 2, 5, 9, 12 it is 9.
            record.AvgDaytime = countsDaytime.OrderBy(x => x).ElementAt(countsDaytime.Count() / 2);
            record.AvgNighttime = countsNighttime.OrderBy(x => x).ElementAt(countsNighttime.Count() / 2);
            record.AvgAllDay = countsAllday.OrderBy(x => x).ElementAt(countsAllday.Count() / 2);
            // With _threshold 90 and ten counts the index is 10*90/100 = 9, the largest value;
            // with five counts it is 4, also the largest.
            record.ThresholdDaytime = countsDaytime.OrderBy(x => x).ElementAt((countsDaytime.Count()) * _threshold / 100);
            record.ThresholdNighttime = countsNighttime.OrderBy(x => x).ElementAt((countsNighttime.Count()) * _threshold / 100);
            record.ThresholdAllDay = countsAllday.OrderBy(x => x).ElementAt((countsAllday.Count()) * _threshold / 100);
            return record;
        }
    }
}
