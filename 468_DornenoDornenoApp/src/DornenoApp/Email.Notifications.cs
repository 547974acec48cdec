// The e-mail notifications that the background services' notify job (460, through 456's Notification) sends,
// written from its calls and the rows the engine keeps: a NOTIFICATIONS row (an item linked to a folder by a user,
// Item.SendNotificationForLinkedItem) is told to the users with rights of their own on the folder (ITEMPROFILE_USER
// rows naming a USER_KEY, other than none, 0N), except the user who linked it, at their user item's EMAIL1. Each
// notification is a send request in the outbox (mailnotif<ID>.txt, from the Dorneno mailbox, with the notification
// stationery) that the mail send job delivers. The rows handled are those created up to the global variable
// NOTIFICATIONSEMAILEDUNTIL, which moves on as they are written.
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp.Email
{
	public partial class AppEmail
	{
		private const string NotificationsMark = "NOTIFICATIONSEMAILEDUNTIL";
		private DataTable m_dtNotifications;

		/// <summary>Collects the notifications not told yet (created after the last ones mailed).</summary>
		public void SendNotifications()
		{
			DateTime dtMark;
			if (!DateTime.TryParseExact(m_App.Config.GetGlobalVar(NotificationsMark, "", true), "yyyyMMddHHmmss", null, System.Globalization.DateTimeStyles.None, out dtMark))
				dtMark = DateTime.MinValue;
			m_dtNotifications = m_App.ParamQuery("NOTIFICATIONS", "SELECT ID, CREATEDON, USERNAME, ITEM_KEY, LINKED_ITEM_KEY FROM NOTIFICATIONS WHERE CREATEDON > {0} ORDER BY CREATEDON",
				dtMark == DateTime.MinValue ? new DateTime(1900, 1, 1) : dtMark);
		}

		/// <summary>Writes the collected notifications into the outbox as send requests, one per notification.</summary>
		public void SendNotificationsEmail()
		{
			if (m_dtNotifications == null)
				SendNotifications();
			string sOutbox = m_App.Config.OutboxDirectory;
			if (!m_App.Config.OutboxDirectoryExists || DornenoMailBoxAddress().Length == 0)
			{
				Trace.WriteLine("Notifications are not mailed: no outbox or no Dorneno mailbox");
				return;
			}
			foreach (DataRow dr in m_dtNotifications.Rows)
			{
				string sFolder = dr["ITEM_KEY"].ToString(), sItem = DornenoGlobal.ConvertNullAndTrim(dr["LINKED_ITEM_KEY"]);
				string sBy = DornenoGlobal.ConvertNullAndTrim(dr["USERNAME"]);
				List<string> lstTo = new List<string>();
				foreach (DataRow drUser in m_App.ParamQuery("ITEMPROFILE_USER", "SELECT DISTINCT USER_KEY FROM ITEMPROFILE_USER WHERE ITEM_KEY = {0} AND USER_KEY IS NOT NULL" +
					" AND ITEMRIGHT_KEY <> '0N'", sFolder).Rows)
				{
					string sUser = drUser["USER_KEY"].ToString();
					if (string.Equals(sUser, sBy, StringComparison.OrdinalIgnoreCase))
						continue;
					string sAddress = m_App.Item.QueryField("EMAIL1", new DornenoUser(m_App, sUser).UserItemKey);
					if (ValidEmailAddress(sAddress) && !lstTo.Contains(sAddress))
						lstTo.Add(sAddress);
				}
				if (lstTo.Count > 0)
				{
					string sName = "mailnotif" + dr["ID"];
					string sHtml;
					StringBuilder sb = new StringBuilder();
					sb.AppendLine("IXVIDEX=" + sName.ToUpperInvariant());
					sb.AppendLine("FROM=<DecosMailbox>");
					sb.AppendLine("TO=" + string.Join(";", lstTo));
					sb.AppendLine("SUBJECT=" + GetFriendlyUrlDisplayText(sFolder) + ": " + GetFriendlyUrlDisplayText(sItem));
					sb.AppendLine("DOCKEY=" + sItem);
					sb.AppendLine("SENDNOTIFICATIONSTATIONARY=1");
					sb.AppendLine("BODY=");
					sb.AppendLine(string.Format("{0} linked {1} to {2}.", sBy, GetFriendlyUrlDisplayText(sItem), GetFriendlyUrlDisplayText(sFolder)));
					sb.AppendLine(GetMailURLText(sItem, false, false, out sHtml, false));
					File.WriteAllText(Path.Combine(sOutbox, sName + ".txt"), sb.ToString(), Encoding.GetEncoding(1252));
				}
				m_App.Config.SetGlobalVar(NotificationsMark, Convert.ToDateTime(dr["CREATEDON"]).ToString("yyyyMMddHHmmss"));
			}
			m_dtNotifications = null;
		}

		/// <summary>Traces a notification's send request as the send job takes it up.</summary>
		public void ProcessNotificationFile(string sFile)
		{
			if (Path.GetFileName(sFile).StartsWith("mailnotif", StringComparison.OrdinalIgnoreCase))
				Trace.WriteLine("Sending notification " + Path.GetFileNameWithoutExtension(sFile).Substring(9));
		}
	}
}
