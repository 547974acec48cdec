// The engine's performance counters, which the object model (304) and the web parts feed and the first commit
// declares nowhere. There are no Windows performance counters here: each counter is kept in the process, a count
// and the summed time of the spans submitted.
using System;
using System.Collections.Concurrent;

namespace Dorneno.EvdaBex.PerformanceCounters
{
	public enum DornenoPerformanceCounterType
	{
		NewItem,
		DocumentUpdated,
		WindowLoad,
		SetItemFromRelCount,
		SetItemFromRelExecTime,
		DECOSPERFCNTR_FTS_SEARCH_COMPLETED,
		DECOSPERFCNTR_FTS_SEARCH_DURATION
	}

	public class DornenoPerformance
	{
		private readonly ConcurrentDictionary<DornenoPerformanceCounterType, long> m_Counts = new ConcurrentDictionary<DornenoPerformanceCounterType, long>();
		private readonly ConcurrentDictionary<DornenoPerformanceCounterType, TimeSpan> m_Times = new ConcurrentDictionary<DornenoPerformanceCounterType, TimeSpan>();

		public void IncrementPerformanceCounter(DornenoPerformanceCounterType eType)
		{
			m_Counts.AddOrUpdate(eType, 1, (k, n) => n + 1);
		}

		public void SubmitTimespanToPerformanceCounter(DornenoPerformanceCounterType eType, TimeSpan tsSpan)
		{
			m_Times.AddOrUpdate(eType, tsSpan, (k, t) => t + tsSpan);
		}
	}
}
