// The MideTec site's (011) notification members, declared in no file: written from their callers (the notification
// hub, the list web services, the logout and the subscription pages). Unread is MARKEDASREAD empty or 0; a user's
// unread count is kept in the expiring cache (UNREADNOTIFICATIONCOUNT_<USER>) for a minute, and cleared when the user
// marks notifications read or logs out.
using System;
using System.Web.Caching;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public partial class DornenoNotification
	{
		private static readonly TimeSpan UnreadCountCacheTime = TimeSpan.FromMinutes(1);

		public DornenoNotification()
		{
		}

		/// <summary>Every notification type's bit together: the value that unsubscribes from all of them.</summary>
		public static int GetAllNotificationTypesValue(App app)
		{
			int iAll = 0;
			foreach (NotificationType nt in Enum.GetValues(typeof(NotificationType)))
				iAll |= (int)nt;
			return iAll;
		}

		/// <summary>The user's (empty: the application's user's) unread notifications.</summary>
		public static int UnreadNotificationCount(App app, string sUserName)
		{
			return new DornenoNotification(app).GetUnreadNotificationCount(string.IsNullOrEmpty(sUserName) ? app.User.UserName : sUserName);
		}

		private static string UnreadCountCacheKey(string sUserName)
		{
			return "UNREADNOTIFICATIONCOUNT_" + (sUserName ?? string.Empty).ToUpperInvariant();
		}

		/// <summary>How many of the user's notifications are not read yet.</summary>
		public int GetUnreadNotificationCount(string sUserName)
		{
			if (string.IsNullOrEmpty(sUserName))
				return 0;
			string sKey = UnreadCountCacheKey(sUserName);
			object o = Application.Cache.ExpiringCache[sKey];
			if (o is int)
				return (int)o;
			if (!s_bAltered)
				AlterTable(Application);
			int iCount = DornenoGlobal.ConvertNullToInt32(Application.DataConn.SqlFirstString(Application.ParamCommand(
				"SELECT COUNT(*) FROM NOTIFICATIONS WHERE UPPER(RECEIVER) = {0} AND (MARKEDASREAD IS NULL OR MARKEDASREAD = 0)", sUserName.ToUpperInvariant())));
			Application.Cache.ExpiringCache.Insert(sKey, iCount, null, DateTime.UtcNow.Add(UnreadCountCacheTime), Cache.NoSlidingExpiration);
			return iCount;
		}

		public void ClearUnreadNotificationCountCache(string sUserName)
		{
			Application.Cache.ExpiringCache.Remove(UnreadCountCacheKey(sUserName));
		}

		/// <summary>Marks one of the application user's notifications read (or unread again); true when it was theirs.</summary>
		public bool MarkNotificationAsRead(string sNotificationId, bool bMarkAsRead)
		{
			if (!s_bAltered)
				AlterTable(Application);
			string sUserName = Application.User.UserName ?? string.Empty;
			int iRows = Application.DataConn.SqlExec(Application.ParamCommand("UPDATE NOTIFICATIONS SET MARKEDASREAD = {0} WHERE ID = {1} AND UPPER(RECEIVER) = {2}",
				bMarkAsRead ? 1 : 0, sNotificationId ?? string.Empty, sUserName.ToUpperInvariant()));
			ClearUnreadNotificationCountCache(sUserName);
			return iRows > 0;
		}

		/// <summary>Marks all the application user's notifications read.</summary>
		public bool MarkAllNotificationsAsRead()
		{
			if (!s_bAltered)
				AlterTable(Application);
			string sUserName = Application.User.UserName ?? string.Empty;
			Application.DataConn.SqlExec(Application.ParamCommand("UPDATE NOTIFICATIONS SET MARKEDASREAD = 1 WHERE UPPER(RECEIVER) = {0} AND (MARKEDASREAD IS NULL OR MARKEDASREAD = 0)",
				sUserName.ToUpperInvariant()));
			ClearUnreadNotificationCountCache(sUserName);
			return true;
		}
	}
}
