// A request for the background service (a bulk action, a disposal...), kept as a row of the BGREQUEST table
// that EnsureDatabaseIsUpToDate creates: what is asked, for which item, on which server, its progress, and
// when it started, finished, failed or was aborted. Written from the callers in 304, 390, 011, 223, 343, 460.
using System;
using System.Data;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public class BgRequest
	{
		public delegate void CallReceived(string sCall, string sAction, string sParameters, string sUserName, bool bQueued);

		/// <summary>Raised for each call the background service receives; the service host handles them.</summary>
		public static event CallReceived OnCallReceived;

		public static bool OnCallReceivedIsSet
		{
			get { return OnCallReceived != null; }
		}

		public static void RaiseOnCallReceived(string sCall, string sAction, string sParameters, string sUserName, bool bQueued)
		{
			CallReceived handler = OnCallReceived;
			if (handler != null)
				handler(sCall, sAction, sParameters, sUserName, bQueued);
		}

		public string Key { get; private set; }
		public string RequestType { get; private set; }
		public string ItemKey { get; private set; }
		public string Action { get; private set; }
		public string ServerName { get; private set; }
		public string Parameters { get; private set; }
		public string Details { get; private set; }
		public string ProgressData { get; set; }
		/// <summary>When the request was stored (CREATED_TS, a timestamp string).</summary>
		public string TimeSubmitted { get; private set; }

		/// <summary>Creates the BGREQUEST table when the database has none.</summary>
		public static void EnsureDatabaseIsUpToDate(App app)
		{
			if (!app.DataConn.TableExists("BGREQUEST"))
				app.DataConn.SqlExec("CREATE TABLE BGREQUEST (BGREQUEST_KEY VARCHAR(32) NOT NULL PRIMARY KEY, REQUEST_TYPE VARCHAR(64), ITEM_KEY VARCHAR(32), "
					+ "REQUEST_ACTION VARCHAR(255), SERVER_NAME VARCHAR(255), PARAMETERS VARCHAR(4000), DETAILS VARCHAR(4000), PROGRESS_DATA VARCHAR(4000), "
					+ "CREATED_TS VARCHAR(14), WORKING_TS VARCHAR(14), PROCESSED_TS VARCHAR(14), FAILED_TS VARCHAR(14), ABORTED_TS VARCHAR(14))");
		}

		/// <summary>Stores a new request and returns its key.</summary>
		public static string Save(App app, string sRequestType, string sParameters, string sItemKey, string sAction, string sServerName)
		{
			string sKey = DornenoGlobal.DornenoGetUID();
			app.DataConn.SqlExec(Command(app, "INSERT INTO BGREQUEST (BGREQUEST_KEY, REQUEST_TYPE, PARAMETERS, ITEM_KEY, REQUEST_ACTION, SERVER_NAME, CREATED_TS) VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6})",
				sKey, sRequestType, sParameters, sItemKey, sAction, sServerName, DateTime.Now.TimestampString()));
			return sKey;
		}

		/// <summary>The stored request of that key; null when there is none.</summary>
		public static BgRequest FromKey(App app, string sKey)
		{
			var ds = new DataSet();
			app.DataConn.SqlQuery(Command(app, "SELECT BGREQUEST_KEY, REQUEST_TYPE, ITEM_KEY, REQUEST_ACTION, SERVER_NAME, PARAMETERS, DETAILS, PROGRESS_DATA, CREATED_TS FROM BGREQUEST WHERE BGREQUEST_KEY = {0}", sKey), ds, "BGREQUEST");
			if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
				return null;
			DataRow dr = ds.Tables[0].Rows[0];
			return new BgRequest
			{
				Key = dr["BGREQUEST_KEY"].ConvertNullAndTrim(),
				RequestType = dr["REQUEST_TYPE"].ConvertNullAndTrim(),
				ItemKey = dr["ITEM_KEY"].ConvertNullAndTrim(),
				Action = dr["REQUEST_ACTION"].ConvertNullAndTrim(),
				ServerName = dr["SERVER_NAME"].ConvertNullAndTrim(),
				Parameters = dr["PARAMETERS"].ConvertNullAndTrim(),
				Details = dr["DETAILS"].ConvertNullAndTrim(),
				ProgressData = dr["PROGRESS_DATA"].ConvertNullAndTrim(),
				TimeSubmitted = dr["CREATED_TS"].ConvertNullAndTrim()
			};
		}

		/// <summary>Keeps the details of this request (for instance the parameters it runs with).</summary>
		public void UpdateDetails(App app, string sDetails)
		{
			Details = sDetails;
			app.DataConn.SqlExec(Command(app, "UPDATE BGREQUEST SET DETAILS = {0} WHERE BGREQUEST_KEY = {1}", sDetails, Key));
		}

		public static void SetProgressData(App app, string sKey, string sProgressData)
		{
			app.DataConn.SqlExec(Command(app, "UPDATE BGREQUEST SET PROGRESS_DATA = {0} WHERE BGREQUEST_KEY = {1}", sProgressData, sKey));
		}

		public static void SetWorkingTimestamp(App app, string sKey)
		{
			SetTimestamp(app, sKey, "WORKING_TS");
		}

		public static void SetProcessedTimestamp(App app, string sKey)
		{
			SetTimestamp(app, sKey, "PROCESSED_TS");
		}

		public static void SetFailedTimestamp(App app, string sKey)
		{
			SetTimestamp(app, sKey, "FAILED_TS");
		}

		/// <summary>True when the request has been aborted.</summary>
		public static bool IsAborted(App app, string sKey)
		{
			if (String.IsNullOrEmpty(sKey))
				return false;
			return app.DataConn.SqlFirstString(Command(app, "SELECT ABORTED_TS FROM BGREQUEST WHERE BGREQUEST_KEY = {0}", sKey)).ConvertNullAndTrim().Length > 0;
		}

		private static void SetTimestamp(App app, string sKey, string sColumn)
		{
			if (!String.IsNullOrEmpty(sKey))
				app.DataConn.SqlExec(Command(app, "UPDATE BGREQUEST SET " + sColumn + " = {0} WHERE BGREQUEST_KEY = {1}", DateTime.Now.TimestampString(), sKey));
		}

		private static IDbCommand Command(App app, string sSql, params object[] aoValues)
		{
			IDbCommand cmd = app.DataConn.Connection.CreateCommand();
			string[] asNames = new string[aoValues.Length];
			for (int i = 0; i < aoValues.Length; i++)
			{
				IDbDataParameter par = cmd.CreateParameter();
				par.ParameterName = "@p" + i;
				par.Value = aoValues[i] ?? DBNull.Value;
				cmd.Parameters.Add(par);
				asNames[i] = par.ParameterName;
			}
			cmd.CommandText = String.Format(sSql, asNames);
			return cmd;
		}
	}
}
