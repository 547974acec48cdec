// The application's measures that the object model (304) feeds: its performance counters and the daily usage of a
// hosted installation (see DornenoPerformance and DornenoDailyUsage).
using Dorneno.EvdaBex;
using Dorneno.EvdaBex.PerformanceCounters;

namespace Dorneno.DornenoApp
{
	public partial class App
	{
		private DornenoPerformance m_Performance;
		private DornenoDailyUsage m_DailyUsage;

		public DornenoPerformance Performance
		{
			get { return m_Performance ?? (m_Performance = new DornenoPerformance()); }
		}

		public DornenoDailyUsage DailyUsage
		{
			get { return m_DailyUsage ?? (m_DailyUsage = new DornenoDailyUsage(this)); }
		}
	}
}

namespace Dorneno.DornenoApp
{
	public partial class App
	{
		private IElsaRio m_DbFileStorageDataConn;

		/// <summary>The connection to the database that holds the files (DATABASEFILESTORAGEENABLED), made once from the application's connection.</summary>
		public IElsaRio DbFileStorageDataConn
		{
			get { return m_DbFileStorageDataConn ?? (m_DbFileStorageDataConn = ((IElsaRio)DataConn).CreateFileStorageDataConn()); }
		}
	}
}
