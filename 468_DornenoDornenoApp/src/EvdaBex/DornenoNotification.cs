// A user's notifications as the site lists them (012's Notifications control), kept in the engine's NOTIFICATIONS
// table: ID, CREATEDON, USERNAME (who caused it), ITEM_KEY (the workflow item) and LINKED_ITEM_KEY (the related item)
// as the engine writes them, and the columns AlterTable adds for a user's notification: RECEIVER, USERROLEKEY,
// MAINITEMKEY, NOTIFICATIONTYPE, MARKEDASREAD, HANDLER. Rows without a receiver (a folder's link notices) are not
// listed.
using System;
using System.Data;
using System.Diagnostics;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public interface IDornenoNotification
	{
		DataSet GetRecentNotifications(string sUserName);
		DataSet GetAllNotifications(string sUserName);
	}

	public partial class DornenoNotification : IDornenoNotification
	{
		/// <summary>How many of the newest notifications the list shows (a choice: no file gives it).</summary>
		public const int RecentCount = 50;

		private static readonly string[][] s_aColumns =
		{
			new[] { "RECEIVER", "VARCHAR(255)" },
			new[] { "USERROLEKEY", "VARCHAR(32)" },
			new[] { "MAINITEMKEY", "VARCHAR(32)" },
			new[] { "NOTIFICATIONTYPE", "INT" },
			new[] { "MARKEDASREAD", "INT" },
			new[] { "HANDLER", "VARCHAR(255)" }
		};
		private static bool s_bAltered;

		public App Application { get; set; }

		public DornenoNotification(App app)
		{
			Application = app;
		}

		/// <summary>Adds the user-notification columns to NOTIFICATIONS where they are missing.</summary>
		public static void AlterTable(App app)
		{
			foreach (string[] asColumn in s_aColumns)
			{
				try
				{
					app.DataConn.SqlExec("ALTER TABLE NOTIFICATIONS ADD " + asColumn[0] + " " + asColumn[1]);
				}
				catch (Exception)
				{
					// the column is there already
				}
			}
			s_bAltered = true;
		}

		/// <summary>The user's newest notifications (RecentCount of them).</summary>
		public DataSet GetRecentNotifications(string sUserName)
		{
			DataSet ds = GetAllNotifications(sUserName);
			DataTable dt = ds.Tables[0];
			while (dt.Rows.Count > RecentCount)
				dt.Rows.RemoveAt(dt.Rows.Count - 1);
			return ds;
		}

		/// <summary>All the user's notifications, newest first.</summary>
		public DataSet GetAllNotifications(string sUserName)
		{
			if (!s_bAltered)
				AlterTable(Application);
			DataTable dt = Application.ParamQuery("NOTIFICATIONS", "SELECT ID, CREATEDON, USERNAME AS SENDER, USERROLEKEY, ITEM_KEY AS ITEMKEY, MAINITEMKEY," +
				" LINKED_ITEM_KEY AS RELITEMKEY, NOTIFICATIONTYPE, MARKEDASREAD, HANDLER FROM NOTIFICATIONS WHERE UPPER(RECEIVER) = {0} ORDER BY CREATEDON DESC",
				(sUserName ?? string.Empty).ToUpperInvariant());
			DataSet ds = dt.DataSet ?? new DataSet();
			if (dt.DataSet == null)
				ds.Tables.Add(dt);
			return ds;
		}
	}
}
