// The user's own rights as the user item keeps them and the object model (304) asks them: the action-button rights
// are the bits of the user item's NUM4 (the user administration writes them from its ACTBTN_RIGHTS list, one bit a
// right, and empties the processed-item caches when bit 131072 changes); BOL4 is the right to change an action's
// handlers. Administrators have every right. The JoinNow add-in's mode is kept for the user while the application runs.
using System;
using System.Collections.Generic;
using System.Data;
using Dorneno.DornenoApp;
using JoinNow.Entities;

namespace Dorneno.EvdaBex
{
	public partial class DornenoUser
	{
		/// <summary>The action-button rights, one bit of the user item's NUM4 each. Marking as archived is 8192 and
		/// editing processed items 131072, as their callers say; the other bits are named in no file and take free bits
		/// (the site's names of the same right stand beside them; bits past 2^30 only administrators hold).</summary>
		[Flags]
		public enum DornenoActionButtonRights : long
		{
			None = 0,
			CheckInOrCheckOut = 1,
			CheckInWhileCheckedoutByDelegate = 2,
			AfhandelenActiviteit = 4,
			RollBackActivity = 8,
			ebrAllowFormMutationLog = 16,
			Create = 32,
			Delete = 64,
			Moderator = 128,
			AddActivity = 256,
			EditActivity = 512,
			DeleteActivity = 1024,
			ebrAllowMarkingAsArchived = 8192,
			Archive = ebrAllowMarkingAsArchived,
			EditProcessedItem = 131072,
			CheckIn = CheckInOrCheckOut,
			DeleteBlob = 2048,
			DornenoActionButtonRightDeleteFile = DeleteBlob,
			Edit = 4096,
			Upload = 16384,
			Move = 32768,
			SignFile = 65536,
			CreateLetter = 262144,
			AddLetter = 524288,
			DeleteWorkFlow = 1048576,
			Workflow = 2097152,
			Delegate = 4194304,
			UserConfig = 8388608,
			UsersAction = 16777216,
			CheckOut = CheckInOrCheckOut,
			checkOut = CheckInOrCheckOut,
			HandleActivity = AfhandelenActiviteit,
			ActionDelete = Delete,
			AddFile = Upload,
			AttachFiles = Upload,
			DeleteFile = DeleteBlob,
			MoveItem = Move,
			Sign = SignFile,
			DigitallySignFiles = SignFile,
			CreateDocument = CreateLetter,
			AddDocument = AddLetter,
			CreateNewActivity = AddActivity,
			CreateNewManualActivity = AddActivity,
			LinkWorkflow = Workflow,
			UnlinkWorkflow = DeleteWorkFlow,
			UNLINKWORKFLOW = DeleteWorkFlow,
			ViewHistory = 1L << 25,
			HistoryView = ViewHistory,
			ViewAudit = 1L << 26,
			AttachScans = 1L << 27,
			NewFileImage = 1L << 28,
			CopyItem = 1L << 29,
			CancelPendingItem = 1L << 30,
			AllowLinkExternalBlob = 1L << 31,
			CreateAndEditDocuments = 1L << 32,
			EmailHtmlDocs = 1L << 33,
			XsActBtnSendHtmlMail = EmailHtmlDocs,
			GeneratePersonalReport = 1L << 34,
			MayEmail = 1L << 35,
			ReadEmail = 1L << 36,
			RIGHT_ONEHANDLER = 1L << 37,
			previewPane = 1L << 38,
			ACTIONCANVIEWONLINEUSERS = 1L << 39
		}

		/// <summary>The user item's action-button rights (NUM4); 0 when the user is not known.</summary>
		public long ActionButtonRights
		{
			get
			{
				string sItemKey = UserItemKey;
				return sItemKey.Length == 0 ? 0 : (long)DornenoGlobal.ConvertNullToDouble(m_App.Item.QueryField("NUM4", sItemKey));
			}
		}

		/// <summary>Whether the user has the right: its bit is set on the user item, or the user is an administrator.</summary>
		public bool CheckActionButtonRight(DornenoActionButtonRights eRight)
		{
			return (ActionButtonRights & (long)eRight) == (long)eRight || IsAdminUser();
		}

		/// <summary>The rights of the check-in and check-out buttons, asked as every other action-button right.</summary>
		public bool CheckInOrCheckOutButtonRight(DornenoActionButtonRights eRight)
		{
			return CheckActionButtonRight(eRight);
		}

		/// <summary>Whether the user may check items in and out.</summary>
		public bool MayCheckInOut()
		{
			return CheckActionButtonRight(DornenoActionButtonRights.CheckInOrCheckOut);
		}

		/// <summary>Whether the user may take a handled activity back.</summary>
		public bool CanRollBackActivity()
		{
			return CheckActionButtonRight(DornenoActionButtonRights.RollBackActivity);
		}

		/// <summary>Whether the user may still edit items that are processed.</summary>
		public bool MayEditProcessedItem
		{
			get { return CheckActionButtonRight(DornenoActionButtonRights.EditProcessedItem); }
		}

		/// <summary>Whether the user may change an action's handlers (BOL4 on the user item).</summary>
		public bool MayChangeHandlers
		{
			get
			{
				string sItemKey = UserItemKey;
				return IsAdminUser() || sItemKey.Length > 0 && DornenoGlobal.ConvertNullToBool(m_App.Item.QueryField("BOL4", sItemKey));
			}
		}

		/// <summary>The mode the JoinNow add-in was started in for this user; None until it is set.</summary>
		public JoinNowAppMode CurrentJoinNowAppMode { get; set; }

		/// <summary>Whether the add-in lets the user add a new item from a book: not while the add-in only opens files.</summary>
		public bool JoinNowAllowToAddNewItem
		{
			get { return CurrentJoinNowAppMode != JoinNowAppMode.Open; }
		}

		/// <summary>The user's own book of that title (a string key such as STR_M_SELECTIONS) holding items of the type:
		/// &lt;name&gt;_&lt;user key of 18&gt; under the book &lt;name&gt;, made when it is missing; returns its key.</summary>
		public string AddUserBook(string sStringKey, string sItemType)
		{
			string sName = (sStringKey ?? string.Empty).Trim().ToUpperInvariant();
			if (sName.StartsWith("STR_M_"))
				sName = sName.Substring(6);
			if (sName.Length == 0 || UserKey18.Length == 0)
				return string.Empty;
			string sKey = sName + "_" + UserKey18;
			if (m_App.Item.ItemExists(sKey))
				return sKey;
			string sNow = DateTime.Now.TimestampString();
			m_App.DataConn.SqlExec(m_App.ParamCommand("DELETE FROM ITEM WHERE ITEM_KEY = {0}", sKey));
			m_App.DataConn.SqlExec(m_App.ParamCommand("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEMTYPE_KEY2, IT_PARENT_KEY, ITEM_CREATED, ITEM_TIMESTAMP, SUBJECT1, TEXT7, TEXT8)" +
				" VALUES ({0}, 'CONTAINER', {1}, {2}, {3}, {3}, {4}, {5}, 'USER')", sKey, (sItemType ?? string.Empty).ToUpperInvariant(), sName, sNow, m_App.LoadString(sStringKey), UserName));
			m_App.DataConn.SqlExec(m_App.ParamCommand("INSERT INTO ITEMREL (ITEMREL_KEY, PARENT_KEY, PARENT_TYPE, CHILD_KEY, CHILD_TYPE, RELTYPE_KEY, SEQUENCE, PRIMARY_REL) VALUES ({0}, {1}, 'CONTAINER', {2}, 'CONTAINER', 'CONTAINER', 0, 'Y')",
				Guid.NewGuid().ToString("N").ToUpperInvariant(), sName, sKey));
			return sKey;
		}

		/// <summary>An item's ITEM_APPLIES_TO value (|NAME|NAME|) as the users' full names, joined by "; ".</summary>
		public string TranslateItemAppliesToValue(string sValue)
		{
			List<string> lst = new List<string>();
			foreach (string sName in (sValue ?? string.Empty).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string sFullName = m_App.Item.GetFullNameFromUserName(sName.Trim());
				lst.Add(sFullName.Length > 0 ? sFullName : sName.Trim());
			}
			return string.Join("; ", lst.ToArray());
		}

		/// <summary>How many kinds of characters (lower case, upper case, digits, others) the last password that
		/// ChangeUser set holds.</summary>
		public int PasswordComplexityScore { get; private set; }

		/// <summary>Renames the user to sNewUserName (the DORNENO_USER row of the user item) and, unless sPassword is
		/// empty, sets the password; NoUserName when no name is given or the user is not known.</summary>
		public ChangePasswordResult ChangeUser(string sNewUserName, string sPassword, Dorneno.GaltaNia.IGaltaNia diUser)
		{
			string sNew = Normalize(sNewUserName);
			string sItemKey = diUser != null && !string.IsNullOrEmpty(diUser.ItemKey) ? diUser.ItemKey : UserItemKey;
			if (sNew.Length == 0 || sItemKey.Length == 0)
				return ChangePasswordResult.NoUserName;
			string sKcv = string.Empty;
			string sEncName = NortaLia.DornenoEncrypt(sNew, ref sKcv);
			m_App.DataConn.SqlExec(m_App.ParamCommand("UPDATE DORNENO_USER SET USER_KEY = {0}, USER_KCV = {1} WHERE ITEM_KCV = {2}",
				sEncName, sKcv, NortaLia.DornenoGetKCV(sItemKey.Trim())));
			if (!string.IsNullOrEmpty(sPassword))
			{
				m_App.DataConn.SqlExec(m_App.ParamCommand("UPDATE DORNENO_USER SET ACCESS_CODE = {0} WHERE ITEM_KCV = {1}",
					NortaLia.DornenoSetUserPassword(sNew, sPassword), NortaLia.DornenoGetKCV(sItemKey.Trim())));
				SetPasswordDate(sNew);
				int iScore = 0;
				foreach (Func<char, bool> f in new Func<char, bool>[] { char.IsLower, char.IsUpper, char.IsDigit, c => !char.IsLetterOrDigit(c) })
					if (System.Linq.Enumerable.Any(sPassword, f))
						iScore++;
				PasswordComplexityScore = iScore;
			}
			UserName = sNew;
			return ChangePasswordResult.Success;
		}

		/// <summary>Who holds which user profile (see DornenoUserProfile).</summary>
		public DornenoUserProfileProvider UserProfileProvider
		{
			get { return new DornenoUserProfileProvider(m_App); }
		}
	}

	/// <summary>Links between users and user profiles: the |-list DORNENO_USER.USERPROFILE_KEY of each user.</summary>
	public partial class DornenoUserProfileProvider
	{
		private readonly App m_App;

		public DornenoUserProfileProvider(App app)
		{
			m_App = app;
		}

		/// <summary>The item keys of the users that hold the profile.</summary>
		public List<string> GetLinkedUserItemKeys(string sProfileKey)
		{
			List<string> lst = new List<string>();
			DataSet ds = new DataSet();
			m_App.DataConn.SqlQuery(m_App.ParamCommand("SELECT ITEM_KEY, USERPROFILE_KEY FROM DORNENO_USER WHERE USERPROFILE_KEY LIKE {0}", "%" + (sProfileKey ?? string.Empty).Trim() + "%"), ds, "DORNENO_USER");
			foreach (DataRow dr in ds.Tables["DORNENO_USER"].Rows)
			{
				string sKeys = "|" + DornenoGlobal.ConvertNullAndTrim(dr["USERPROFILE_KEY"]) + "|";
				string sItemKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
				if (sKeys.IndexOf("|" + sProfileKey.Trim() + "|", StringComparison.OrdinalIgnoreCase) >= 0 && sItemKey.Length > 0)
					lst.Add(NortaLia.DornenoDecrypt(sItemKey).Trim());
			}
			return lst;
		}
	}
}
