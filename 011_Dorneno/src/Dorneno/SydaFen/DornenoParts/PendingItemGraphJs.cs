// The pending-items web part's chart (DornenoPendingItemGraph; the list service's WebSvcGetPendingItemGraphJs): the
// open steps in the selected active action book (AB_ACTIVE_<user or role>) counted by their due date (DATE2, as the
// activity's due-date calculator sets it): overdue, due today, due later, without a due date. The answer is a script
// that draws the counts as bars into the chart's element.
using System;
using System.Data;
using System.Text;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.SydaFen
{
	public class PendingItemGraphJs : IDisposable
	{
		private readonly App m_App;
		private readonly string m_sChartId;
		private readonly string m_sBookKey;

		public PendingItemGraphJs(App app, string sChartId, string sBookKey)
		{
			m_App = app;
			m_sChartId = sChartId ?? string.Empty;
			m_sBookKey = sBookKey ?? string.Empty;
		}

		/// <summary>The counts: overdue, today, later, no due date.</summary>
		private int[] GetCounts()
		{
			int[] aiCounts = new int[4];
			DataTable dt = m_App.ParamQuery("ITEM", "SELECT I.DATE2 FROM ITEMREL R INNER JOIN ITEM I ON I.ITEM_KEY = R.CHILD_KEY WHERE R.PARENT_KEY = {0}"
				+ " AND R.ITEMREL_DELETED IS NULL AND I.ITEM_DELETED IS NULL", m_sBookKey);
			DateTime dtToday = DateTime.Today;
			foreach (DataRow dr in dt.Rows)
			{
				DateTime dtDue = DornenoGlobal.ConvertNullToDate(dr["DATE2"]);
				aiCounts[dtDue == DateTime.MinValue ? 3 : dtDue.Date < dtToday ? 0 : dtDue.Date == dtToday ? 1 : 2]++;
			}
			return aiCounts;
		}

		/// <summary>The script that writes the bars (a label, the count and a bar as wide as its share) into the chart element.</summary>
		public string GetJs()
		{
			int[] aiCounts = GetCounts();
			string[] asLabels = { "PENDINGITEMGRAPH_OVERDUE", "PENDINGITEMGRAPH_TODAY", "PENDINGITEMGRAPH_LATER", "PENDINGITEMGRAPH_NODUEDATE" };
			string[] asColors = { "#d9534f", "#f0ad4e", "#5cb85c", "#999999" };
			int iMax = Math.Max(1, Math.Max(Math.Max(aiCounts[0], aiCounts[1]), Math.Max(aiCounts[2], aiCounts[3])));
			StringBuilder sbHtml = new StringBuilder();
			for (int i = 0; i < aiCounts.Length; i++)
				sbHtml.AppendFormat("<div style=\"margin:4px 0\"><span style=\"display:inline-block;width:35%\">{0}</span><span style=\"display:inline-block;background:{1};height:14px;width:{2}%\"></span> {3}</div>",
					DornenoGlobal.HtmlEncode(m_App.LoadString(asLabels[i])), asColors[i], aiCounts[i] * 55 / iMax, aiCounts[i]);
			return string.Format("(function(){{var e=document.getElementById({0});if(e)e.innerHTML={1};}})();", DornenoGlobal.JSEncodeQuoted(m_sChartId), DornenoGlobal.JSEncodeQuoted(sbHtml.ToString()));
		}

		public void Dispose()
		{
		}
	}
}
