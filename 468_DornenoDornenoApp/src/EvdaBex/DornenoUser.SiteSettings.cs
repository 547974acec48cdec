// What the TorraDex site's pages and edit-form controls (012, 458) ask of the user and no file declared, written from
// those callers: the personal settings (each a user variable of its name in upper case), the start page the user chose,
// the user's module flags, warnings the user switched off, bulk actions the user may run and the user's scan folder.
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Web;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using JoinNow.Entities;

namespace Dorneno.EvdaBex
{
	public partial class DornenoUser
	{
		/// <summary>The text size of the site, as a percentage (the site zooms IE 8/9 to 0.&lt;size&gt; and loads
		/// &lt;name&gt;.css elsewhere). No file gives the sizes: 80 and 90 are this build's, Normal is 100.</summary>
		public enum TextSize
		{
			Disabled = 0,
			TextSize_80P = 80,
			TextSize_90P = 90,
			Normal = 100,
			// the MideTec site's (011) names
			TextSize_100P = Normal,
			Undefined = Disabled
		}

		/// <summary>How long lists are shown, in the order of PERSONALSETTINGS_PAGESELECTIONCONTENT (names are this build's).</summary>
		public enum PageSelectionMode
		{
			Pages,
			All
		}

		/// <summary>The page the site opens with, in the order of the personal settings' "always open" list.</summary>
		public enum DefaultStartupMode
		{
			Dashboard,
			PendingItems,
			Registration,
			Favorites
		}

		/// <summary>The bulk actions of the bulk action page, each with the right it asks.</summary>
		private static readonly object[][] s_aBulkActions =
		{
			new object[] { "PRINTRECORDS", PritaNorRights.XsBlkActPrintRecords },
			new object[] { "HANDLEOWNACTIVITIES", PritaNorRights.XsBlkActBulkHandleOwnActivities },
			new object[] { "HANDLEALLACTIVITIES", PritaNorRights.XsBlkActBulkHandleAllActivities },
			new object[] { "HANDLEIMMEDIATELY", PritaNorRights.XsBlkActBulkHandleAllActivities },
			new object[] { "LINKCATCHWORDS", PritaNorRights.XsBlkActBulkLinkCatchwords },
			new object[] { "UNLINKCATCHWORDS", PritaNorRights.XsBlkActBulkUnLinkCatchwords },
			new object[] { "CLAIMDELIVERIES", PritaNorRights.XsBlkActBulkClaimDeliveries },
			new object[] { "MODIFYRECORDS", PritaNorRights.XsBlkActModifyRecords },
			new object[] { "COPYRECORDS", PritaNorRights.XsBlkActCopyRecords },
			new object[] { "MOVERECORDS", PritaNorRights.XsBlkActMoveRecords },
			new object[] { "DELETERECORDS", PritaNorRights.XsBlkActDeleteRecords },
			new object[] { "LINKITEMS", PritaNorRights.XsBlkActBulkLinkItems },
			new object[] { "LINKMAILINGCODES", PritaNorRights.XsBlkActBulkLinkMailingCodes },
			new object[] { "MERGEFILESFROMCASEOVERVIEW", PritaNorRights.XsBlkActMergeFilesFromCaseOverview },
			new object[] { "ASSIGNACTIONSTOUSERFROMUSERROLE", PritaNorRights.XsBlkActBulkHandleAssignActivityToUserFromUserRole }
		};

		/// <summary>A variable of the user, read from the database each time (user variables are not cached).</summary>
		public string GetUserVar(string sUserName, string sName, string sDefault, bool bNoCache)
		{
			return GetUserVar(sUserName, sName, sDefault);
		}

		public TextSize PreferredTextSize
		{
			get { return (TextSize)DornenoGlobal.ConvertNullToInt32(GetUserVar("TEXTSIZE", ((int)TextSize.Normal).ToString())); }
			set { SetUserVar("TEXTSIZE", ((int)value).ToString()); }
		}

		public PageSelectionMode CurrentPageSelectionMode
		{
			get { return (PageSelectionMode)DornenoGlobal.ConvertNullToInt32(GetUserVar("PAGESELECTIONMODE")); }
			set { SetUserVar("PAGESELECTIONMODE", ((int)value).ToString()); }
		}

		/// <summary>The page the site opens with; the pending items while none is chosen (the dashboard and the favourites
		/// ask an admin menu right).</summary>
		public DefaultStartupMode StartupMode
		{
			get { return (DefaultStartupMode)DornenoGlobal.ConvertNullToInt32(GetUserVar("STARTUPMODE", ((int)DefaultStartupMode.PendingItems).ToString())); }
			set { SetUserVar("STARTUPMODE", ((int)value).ToString()); }
		}

		/// <summary>The main menu category of the start page (the categories the master page marks).</summary>
		public string DefaultMenuCategory
		{
			get
			{
				switch (StartupMode)
				{
					case DefaultStartupMode.PendingItems: return "AB_ROOT";
					case DefaultStartupMode.Registration: return "ONDERHOUDMENU";
					case DefaultStartupMode.Favorites: return "FAVORITES";
					default: return string.Empty;
				}
			}
		}

		/// <summary>The start page's URL, as the master page's menu opens each category.</summary>
		public string DefaultStartupPage
		{
			get
			{
				switch (StartupMode)
				{
					case DefaultStartupMode.PendingItems: return "~/Main.aspx?MENUCAT=AB_ROOT&PARENTKEY=AB_ACTIVE_" + UserKey18 + "&FASTMENU=1";
					case DefaultStartupMode.Registration: return "~/Main.aspx?MENUCAT=ONDERHOUDMENU&FASTMENU=1";
					case DefaultStartupMode.Favorites: return "~/Main.aspx?MENUCAT=FAVORITES&FASTMENU=1";
					default: return "~/Default.aspx";
				}
			}
		}

		/// <summary>Rows a list page shows (10, 20 or 50 in the personal settings; 10 while unset).</summary>
		public int ListPageSize
		{
			get { int i = DornenoGlobal.ConvertNullToInt32(GetUserVar("LISTPAGESIZE")); return i > 0 ? i : 10; }
			set { SetUserVar("LISTPAGESIZE", value.ToString()); }
		}

		/// <summary>Buttons the tablet form shows before "more" (4, 8 or 12 in the personal settings; 4 while unset).</summary>
		public int MobileAppMaxFormButtons
		{
			get { int i = DornenoGlobal.ConvertNullToInt32(GetUserVar("MOBILEAPPMAXFORMBUTTONS")); return i > 0 ? i : 4; }
			set { SetUserVar("MOBILEAPPMAXFORMBUTTONS", value.ToString()); }
		}

		public string Signature { get { return GetUserVar("SIGNATURE"); } set { SetUserVar("SIGNATURE", value); } }
		public bool OOSViewFiles { get { return BoolVar("OOSVIEWFILES"); } set { SetBoolVar("OOSVIEWFILES", value); } }
		public bool ShowThumbnailInFulltextResult { get { return BoolVar("SHOWTHUMBNAILINFULLTEXTRESULT"); } set { SetBoolVar("SHOWTHUMBNAILINFULLTEXTRESULT", value); } }
		public bool MailClassifierEnabled { get { return BoolVar("MAILCLASSIFIERENABLED"); } set { SetBoolVar("MAILCLASSIFIERENABLED", value); } }
		/// <summary>Documents of a list open in the document browser (user variable LISTDOCUMENTBROWSEMODE).</summary>
		public bool ListDocumentBrowseMode { get { return BoolVar("LISTDOCUMENTBROWSEMODE"); } set { SetBoolVar("LISTDOCUMENTBROWSEMODE", value); } }
		/// <summary>An item's documents open in the document browser (user variable ITEMDOCUMENTBROWSEMODE).</summary>
		public bool ItemDocumentBrowseMode { get { return BoolVar("ITEMDOCUMENTBROWSEMODE"); } set { SetBoolVar("ITEMDOCUMENTBROWSEMODE", value); } }
		/// <summary>The add-in's registry settings were copied to the user's variables once.</summary>
		public bool JoinNowRegistrySettingsCopied { get { return BoolVar("JOINNOWREGISTRYSETTINGSCOPIED"); } set { SetBoolVar("JOINNOWREGISTRYSETTINGSCOPIED", value); } }
		/// <summary>When the map last showed the user's cases (a timestamp string; empty when never).</summary>
		public string MapShowCasesTimestamp { get { return GetUserVar("MAPSHOWCASESTIMESTAMP"); } set { SetUserVar("MAPSHOWCASESTIMESTAMP", value); } }

		/// <summary>The user may choose the scan viewer's mode: not on the tablet UI.</summary>
		public bool CanViewScanFrameMode
		{
			get { return !CanViewTabletUI; }
		}

		/// <summary>The add-in was started to open a file from an Office program (Word, Excel, PowerPoint, LibreOffice).</summary>
		public bool CurrentJoinNowModeIsOpenInOffice
		{
			get
			{
				return CurrentJoinNowAppMode == JoinNowAppMode.Open && (CurrentJoinNowAppType == JoinNowAppType.Word || CurrentJoinNowAppType == JoinNowAppType.Excel ||
					CurrentJoinNowAppType == JoinNowAppType.PowerPoint || CurrentJoinNowAppType == JoinNowAppType.LibreOffice);
			}
		}

		/// <summary>The global memo that holds the mail classifier's answer for this user's mail.</summary>
		public string MailClassificationDataMemoKey
		{
			get { return "MAILCLASSIFICATION_" + UserKey18; }
		}

		/// <summary>The user's private e-mail address (EMAIL2 of the user item), to which the second sign-in factor is sent.</summary>
		public string PersonalEmail
		{
			get { string sItemKey = UserItemKey; return sItemKey.Length == 0 ? string.Empty : DornenoGlobal.ConvertNullAndTrim(m_App.Item.QueryField("EMAIL2", sItemKey)); }
		}

		/// <summary>The user signs in with a second factor (user variable REQUIRES2FA).</summary>
		public bool Requires2FA { get { return BoolVar("REQUIRES2FA"); } set { SetBoolVar("REQUIRES2FA", value); } }

		/// <summary>A user is signed in: the user has a name and a user item.</summary>
		public bool LoggedIn
		{
			get { return UserName.Length > 0 && UserItemKey.Length > 0; }
		}

		/// <summary>The user's other name (TEXT8 of the user item), under which documents may be written.</summary>
		public string AlternateUserName
		{
			get { string sItemKey = UserItemKey; return sItemKey.Length == 0 ? string.Empty : DornenoGlobal.ConvertNullAndTrim(m_App.Item.QueryField("TEXT8", sItemKey)); }
		}

		// Rights of whole modules the user administration gives as bulk-action-like user flags, kept as user variables.
		public bool MayAnonymizeFiles { get { return IsAdminUser() || BoolVar("MAYANONYMIZEFILES"); } }
		public bool MayCollaborateOnItems { get { return IsAdminUser() || BoolVar("MAYCOLLABORATEONITEMS"); } }
		public bool MaySendDigitalDocuments { get { return IsAdminUser() || BoolVar("MAYSENDDIGITALDOCUMENTS"); } }

		/// <summary>The user opens Office files with a Microsoft account (user variable OOSMICROSOFTUSER).</summary>
		public bool OOSMicrosoftUser { get { return BoolVar("OOSMICROSOFTUSER"); } }

		/// <summary>The user is a full user of the DornenoDirect web scanner: a DornenoDirect user.</summary>
		public bool IsDDWEFullUser()
		{
			return IsDornenoDirectUser();
		}

		/// <summary>The folder the user's scans arrive in (the user's folder under SCANSOURCE).</summary>
		public string ScanSource
		{
			get { return m_App.Config.ScanSourceUserDir(UserName); }
		}

		/// <summary>Makes the user's scan folder (or its sub folder) when it is missing.</summary>
		public void CreateScanSource(bool bShared, string sSubDir)
		{
			string sDir = string.IsNullOrEmpty(sSubDir) ? ScanSource : DornenoGlobal.AssemblePath(ScanSource, sSubDir);
			if (sDir.Length > 0 && !Directory.Exists(sDir))
				Directory.CreateDirectory(sDir);
		}

		/// <summary>Switches a warning on or off for the user (user variable WARNING_&lt;ID&gt;, "0" when off).</summary>
		public void SetWarning(WarningID eWarning, bool bShow)
		{
			SetUserVar("WARNING_" + eWarning.ToString().ToUpperInvariant(), bShow ? "1" : "0");
		}

		/// <summary>Whether the warning is shown: as the user set it, else the default (the second flag changes nothing here).</summary>
		public bool ShowWarning(WarningID eWarning, bool bUnused, bool bDefault)
		{
			string s = GetUserVar("WARNING_" + eWarning.ToString().ToUpperInvariant());
			return s.Length == 0 ? bDefault : s == "1";
		}

		/// <summary>The bulk actions the user may run on a list (ITEM_KEY the action, TEXT1 its text, STR_BULKACTION_&lt;action&gt;);
		/// the activity actions only on a workflow's list.</summary>
		public DataTable GetBulkActions(string sItemType, string sBookKey, string sWorkflowKey)
		{
			DataTable dt = new DataTable("BULKACTIONS");
			dt.Columns.Add("ITEM_KEY", typeof(string));
			dt.Columns.Add("TEXT1", typeof(string));
			foreach (object[] a in s_aBulkActions)
			{
				string sAction = (string)a[0];
				if (sAction.Contains("ACTIVITIES") || sAction == "HANDLEIMMEDIATELY")
				{
					if (string.IsNullOrEmpty(sWorkflowKey))
						continue;
				}
				if (CheckBulkActionRight((PritaNorRights)a[1]))
					dt.Rows.Add(sAction, m_App.LoadString("STR_BULKACTION_" + sAction));
			}
			return dt;
		}

		/// <summary>The e-mail addresses the user used in that field before (user variable EMAILMRU_&lt;context&gt;, '|'-separated)
		/// that start with the prefix.</summary>
		public ArrayList GetEmailDataFromUserVar(string sContextKey, string sPrefix)
		{
			ArrayList lst = new ArrayList();
			foreach (string s in GetUserVar("EMAILMRU_" + (sContextKey ?? string.Empty).ToUpperInvariant()).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
				if (string.IsNullOrEmpty(sPrefix) || s.Trim().StartsWith(sPrefix.Trim(), StringComparison.OrdinalIgnoreCase))
					lst.Add(s.Trim());
			return lst;
		}

		/// <summary>The label merge template the user chose for the item type (user variable LABELKEY_&lt;type&gt;); empty when none.</summary>
		public string GetLabelKeyForItemType(string sItemType)
		{
			return GetUserVar("LABELKEY_" + (sItemType ?? string.Empty).ToUpperInvariant());
		}

		/// <summary>A workstation session that signs its user in (the DIS request). No file keeps such sessions,
		/// so there is none: the page signs in as always.</summary>
		public static bool IsValidWorkstationSession(HttpContext context, out string sUserName, out string sPassword)
		{
			sUserName = string.Empty;
			sPassword = string.Empty;
			return false;
		}

		/// <summary>The map shows an item's related items for the types the user chose (user variable MAPSHOWRELATEDITEMS,
		/// '|'-separated item types; every type when empty).</summary>
		public bool MapShowRelatedItems(string sItemType, string sParentItem)
		{
			string sTypes = GetUserVar("MAPSHOWRELATEDITEMS");
			return sTypes.Length == 0 || ("|" + sTypes.ToUpperInvariant() + "|").Contains("|" + (sItemType ?? string.Empty).ToUpperInvariant() + "|");
		}

		/// <summary>Stores the picture as the user's profile picture: a copy named &lt;user&gt;.&lt;ext&gt; in the folder
		/// UserPictures under the common path.</summary>
		public void SaveUserProfilePicture(string sFileName, string sUserName)
		{
			string sDir = DornenoGlobal.AssemblePath(string.IsNullOrEmpty(m_App.Config.CommonPath) ? m_App.Config.TempPath : m_App.Config.CommonPath, "UserPictures");
			Directory.CreateDirectory(sDir);
			string sName = Normalize(string.IsNullOrEmpty(sUserName) ? UserName : sUserName);
			foreach (string sOld in Directory.GetFiles(sDir, sName + ".*"))
				File.Delete(sOld);
			File.Copy(sFileName, Path.Combine(sDir, sName + Path.GetExtension(sFileName).ToLowerInvariant()), true);
		}

		/// <summary>The item profile the user last chose for new items of a record in a book (user variable
		/// BOOKITEMPROFILE_&lt;book&gt;_&lt;record&gt;).</summary>
		public void SetUserBookItemProfile(string sRecordKey, string sProfile, string sBookKey)
		{
			SetUserVar("BOOKITEMPROFILE_" + sBookKey + "_" + sRecordKey, sProfile);
		}

		/// <summary>The user may take a completed workflow step back: the right to roll back activities.</summary>
		public bool CanRollbackWorkflow(IGaltaNiaWFLinkInstance linkInstance)
		{
			return linkInstance != null && linkInstance.IsCompleted && CanRollBackActivity();
		}
	}
}
