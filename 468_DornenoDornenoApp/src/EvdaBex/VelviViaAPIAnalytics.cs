// The Connect API analytics that the REST API (173) records and the background services (460) push, declared nowhere in the
// first commit: one row a call in CONNECTAPIANALYTICS (made on first use, as no file gives its schema), written from the
// REST API's caller.
using System;
using System.Diagnostics;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	/// <summary>One call of the API: who (customer, impersonation), what (application type, function, HTTP method) and on which item.</summary>
	public class ConnectAPIAnalyticsModel
	{
		public string AppType { get; set; }
		public string FunctionName { get; set; }
		public string ItemKey { get; set; }
		public string BookKey { get; set; }
		public string RequestType { get; set; }
		public string CustomerId { get; set; }
		public bool UserImpersonation { get; set; }
	}

	public partial class VelviViaAPIAnalytics
	{
		private readonly App m_App;
		private readonly ConnectAPIAnalyticsModel m_Model;

		public VelviViaAPIAnalytics(App app) : this(app, null)
		{
		}

		public VelviViaAPIAnalytics(App app, ConnectAPIAnalyticsModel model)
		{
			m_App = app;
			m_Model = model;
		}

		/// <summary>Stores the call; false when there is none or the database refuses it.</summary>
		public bool Insert()
		{
			if (m_Model == null)
				return false;
			try
			{
				CheckTable(m_App);
				m_App.DataConn.SqlExec(m_App.ParamCommand("INSERT INTO CONNECTAPIANALYTICS (ANALYTICS_KEY, CALL_DATE, APP_TYPE, FUNCTION_NAME, ITEM_KEY, BOOK_KEY, REQUEST_TYPE, CUSTOMER_ID, USER_IMPERSONATION, USER_KEY) VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9})",
					Guid.NewGuid().ToString("N").ToUpperInvariant(), DateTime.UtcNow.ToString("yyyyMMddHHmmss"), m_Model.AppType ?? string.Empty, m_Model.FunctionName ?? string.Empty,
					m_Model.ItemKey ?? string.Empty, m_Model.BookKey ?? string.Empty, m_Model.RequestType ?? string.Empty, m_Model.CustomerId ?? string.Empty,
					m_Model.UserImpersonation ? "1" : "0", m_App.User == null ? string.Empty : (m_App.User.UserItemKey ?? string.Empty)));
				return true;
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
				return false;
			}
		}

		/// <summary>Makes the table of the calls when the database has none.</summary>
		public static void CheckTable(App app)
		{
			if (!app.DataConn.TableExists("CONNECTAPIANALYTICS"))
				app.DataConn.SqlExec("CREATE TABLE CONNECTAPIANALYTICS (ANALYTICS_KEY VARCHAR(32) NOT NULL PRIMARY KEY, CALL_DATE VARCHAR(14), APP_TYPE VARCHAR(64), FUNCTION_NAME VARCHAR(255), "
					+ "ITEM_KEY VARCHAR(64), BOOK_KEY VARCHAR(64), REQUEST_TYPE VARCHAR(16), CUSTOMER_ID VARCHAR(64), USER_IMPERSONATION VARCHAR(1), USER_KEY VARCHAR(64))");
		}
	}
}
