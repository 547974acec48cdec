// More of the user that the MideTec site (011) asks and no file declared, written from its callers: the user's site
// choices are user variables (as the user's other site settings are), the photo is the user's own file item.
using System;
using System.IO;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;

namespace Dorneno.EvdaBex
{
	public partial class DornenoUser
	{
		/// <summary>The name of the user with that e-mail address (EMAIL1 of the user item); the text itself when no user has it.</summary>
		public static string FindUserByEmail(App app, string sEmailAddress)
		{
			string sUserName = new DornenoUser(app, String.Empty).UserNameFromEmailAddress(sEmailAddress);
			return String.IsNullOrEmpty(sUserName) ? sEmailAddress : sUserName;
		}

		/// <summary>The user logged out and has not signed in since (a logout time is kept, as CommonWeb.SydaFenIsLoggedOut reads it).</summary>
		public bool JustLoggedOut(string sUserName)
		{
			return !String.IsNullOrEmpty(sUserName) && GetUserVar(sUserName, "LOGOUTTIME", String.Empty).Length > 0;
		}

		// HasBulkRights, which the report page asks, is in DornenoUser.Reports.cs.

		/// <summary>The user gets notices by e-mail (user variable EMAILNOTIFICATIONS).</summary>
		public bool SubscribedEmailNotifications { get { return BoolVar("EMAILNOTIFICATIONS"); } set { SetBoolVar("EMAILNOTIFICATIONS", value); } }

		/// <summary>Hours between the notice e-mails (user variable NOTIFICATIONINTERVAL).</summary>
		public int SubscribedNotificationInterval
		{
			get { return DornenoGlobal.ConvertNullToInt32(GetUserVar("NOTIFICATIONINTERVAL")); }
			set { SetUserVar("NOTIFICATIONINTERVAL", value.ToString()); }
		}

		/// <summary>The map shows the user's cases (user variable MAPSHOWCASES).</summary>
		public bool MapShowCases { get { return BoolVar("MAPSHOWCASES"); } set { SetBoolVar("MAPSHOWCASES", value); } }

		/// <summary>The JoinNow add-in classifies the user's mail (user variable MAILCLASSIFIERENABLED; the default given when unset).</summary>
		public bool GetMailClassifierEnabled(bool bDefault)
		{
			string s = GetUserVar("MAILCLASSIFIERENABLED");
			return s.Length == 0 ? bDefault : s == "1";
		}

		/// <summary>The item a bulk action's form edits, whose values the action puts on the chosen items: one item of the type
		/// (in the book, where one is given) per user, action and type, kept under the user variable BULKACTIONITEM_&lt;action&gt;_&lt;type
		/// or book&gt; and made again when it is gone; null when none can be made.</summary>
		public string BulkActionItem(string sBulkAction, string sItemProfileKey, string sItemType, string sBookKey, Dorneno.DornenoRpt.DornenoRpt.RptReportType eReportType)
		{
			string sVar = "BULKACTIONITEM_" + (sBulkAction ?? String.Empty).ToUpperInvariant() + "_" + (String.IsNullOrEmpty(sItemType) ? sBookKey : sItemType).ToUpperInvariant();
			string sKey = GetUserVar(sVar);
			if (sKey.Length > 0 && GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sKey, m_App) != null)
				return sKey;
			string sType = String.IsNullOrEmpty(sItemType) ? m_App.Item.QueryField("ITEMTYPE_KEY2", sBookKey) : sItemType;
			IGaltaNia diNew = m_App.Item.CreateItem(sBookKey ?? String.Empty, sType);
			if (diNew == null)
				return null;
			diNew.Commit();
			SetUserVar(sVar, diNew.ItemKey);
			return diNew.ItemKey;
		}

		/// <summary>The user's photo: the named user's own file item (AB_BLOB_&lt;user&gt;); null when there is none.</summary>
		public IUserPhoto GetUserPhoto(string sUserName)
		{
			IGaltaNiaBlob blob = new DornenoUser(m_App, System.Web.HttpUtility.UrlDecode(sUserName ?? String.Empty)).UserBlob;
			return blob == null || !blob.FileExists ? null : new BlobUserPhoto(blob);
		}

		private class BlobUserPhoto : IUserPhoto
		{
			private readonly IGaltaNiaBlob m_Blob;

			public BlobUserPhoto(IGaltaNiaBlob blob)
			{
				m_Blob = blob;
			}

			public DateTime LastModified { get { return m_Blob.GetFileModifiedDate(); } }

			public string ContentType { get { return System.Web.MimeMapping.GetMimeMapping(m_Blob.GetFileName() ?? String.Empty); } }

			public Stream GetContent()
			{
				string sTemp = Path.GetTempFileName();
				try
				{
					m_Blob.CopyBlobToFile(sTemp);
					return new MemoryStream(File.ReadAllBytes(sTemp));
				}
				finally
				{
					File.Delete(sTemp);
				}
			}
		}
	}
}
