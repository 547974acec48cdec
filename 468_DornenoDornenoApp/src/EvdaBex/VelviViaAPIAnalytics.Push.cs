// The push of the recorded API calls that 460's job CONNECTAPIANALYTICS runs, which no file held: written from its
// caller. A batch is the oldest CONNECTAPIANALYTICSBATCHSIZE rows (500 when unset); it is posted as JSON to the
// analytics API at CONNECTAPIANALYTICURL (its address and the JSON form are in no file: chosen here) and deleted once
// the API takes it (a refusal is a WebException). Without an address nothing is pushed.
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Dorneno.EvdaBex
{
	public partial class VelviViaAPIAnalytics
	{
		private DataTable m_dtBatch;

		/// <summary>Reads the next batch; false when there are no calls left.</summary>
		public bool PullData()
		{
			CheckTable(m_App);
			int iSize = m_App.Config.S("CONNECTAPIANALYTICSBATCHSIZE").ConvertNullToInt32();
			var ds = new DataSet();
			m_App.DataConn.SqlQuery("SELECT * FROM CONNECTAPIANALYTICS ORDER BY CALL_DATE, ANALYTICS_KEY", ds, "CONNECTAPIANALYTICS", 0, iSize > 0 ? iSize : 500);
			m_dtBatch = ds.Tables["CONNECTAPIANALYTICS"];
			return m_dtBatch.Rows.Count > 0;
		}

		/// <summary>Posts the batch and deletes it; false when there is no address or the API refuses it.</summary>
		public async Task<bool> PushDataToAPIAsync()
		{
			string sUrl = m_App.Config.S("CONNECTAPIANALYTICURL");
			if (m_dtBatch == null || m_dtBatch.Rows.Count == 0 || sUrl.Length == 0)
				return false;
			var rows = m_dtBatch.Rows.Cast<DataRow>().Select(dr => m_dtBatch.Columns.Cast<DataColumn>().ToDictionary(dc => dc.ColumnName, dc => dr[dc].ConvertNullAndTrim())).ToList();
			try
			{
				using (var client = new WebClient { Encoding = Encoding.UTF8 })
				{
					client.Headers[HttpRequestHeader.ContentType] = "application/json";
					await client.UploadStringTaskAsync(sUrl, JsonConvert.SerializeObject(rows)).ConfigureAwait(false);
				}
				foreach (var row in rows)
					m_App.DataConn.SqlExec(m_App.ParamCommand("DELETE FROM CONNECTAPIANALYTICS WHERE ANALYTICS_KEY = {0}", row["ANALYTICS_KEY"]));
				return true;
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
				return false;
			}
		}
	}
}
