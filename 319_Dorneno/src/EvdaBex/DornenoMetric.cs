// How often the user takes a way through the JoinNow app (011's JoinNowApp page; beside JoinNowMetadata, in the same namespace): the breadcrumb, or a book of the left
// menu (its key). Each use counts one up in the user's variable METRIC_<id>, with the time of the last use in
// METRICDATE_<id>.
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace EvdaBex.Interfaces
{
	public interface IDornenoMetric
	{
		string Id { get; set; }
		void InsertOrUpdate();
	}
}

namespace EvdaBex
{
	public class DornenoMetric : Interfaces.IDornenoMetric
	{
		private readonly App m_App;

		public DornenoMetric(App app)
		{
			m_App = app;
		}

		public string Id { get; set; }

		private int Count
		{
			get { return DornenoGlobal.ConvertNullToInt32(m_App.User.GetUserVar("METRIC_" + Id, "0")); }
		}

		/// <summary>Counts one use of the way (its first makes it known).</summary>
		public void InsertOrUpdate()
		{
			if (string.IsNullOrEmpty(Id) || m_App.User == null)
				return;
			m_App.User.SetUserVar("METRIC_" + Id, (Count + 1).ToString());
			m_App.User.SetUserVar("METRICDATE_" + Id, DornenoGlobal.TimestampString());
		}
	}
}
