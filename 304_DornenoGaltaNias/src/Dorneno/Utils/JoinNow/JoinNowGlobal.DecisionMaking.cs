// The JoinNow client's book list and new-case members that the TorraDex site (012) calls, declared nowhere: written
// from their callers. The new case the user last made, the step that follows it, and whether the user came from the
// new-case step are kept in the session (JoinNowLastNewCaseItemKey, JoinNowNextStepUrlForLastNewCase,
// JoinNowNavigatedFromNewCaseStep).
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Xml;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using JoinNow.Entities;

namespace Dorneno.Utils.JoinNow
{
	public static partial class JoinNowGlobal
	{
		private static object SessionValue(string sName)
		{
			HttpContext ctx = HttpContext.Current;
			return ctx == null || ctx.Session == null ? null : ctx.Session[sName];
		}

		private static void SetSessionValue(string sName, object oValue)
		{
			HttpContext ctx = HttpContext.Current;
			if (ctx != null && ctx.Session != null)
				ctx.Session[sName] = oValue;
		}

		/// <summary>The user came to the current step from the new-case step.</summary>
		public static bool NavigatedFromNewCaseStep
		{
			get { return DornenoGlobal.ConvertNullToBool(SessionValue("JoinNowNavigatedFromNewCaseStep")); }
			set { SetSessionValue("JoinNowNavigatedFromNewCaseStep", value); }
		}

		/// <summary>The key of the case the user made last.</summary>
		public static string LastNewCaseItemKey
		{
			get { return DornenoGlobal.ConvertNullAndTrim(SessionValue("JoinNowLastNewCaseItemKey")); }
			set { SetSessionValue("JoinNowLastNewCaseItemKey", value); }
		}

		/// <summary>The link of the step that follows the case the user made last.</summary>
		public static string NextStepUrlForLastNewCase
		{
			get { return DornenoGlobal.ConvertNullAndTrim(SessionValue("JoinNowNextStepUrlForLastNewCase")); }
			set { SetSessionValue("JoinNowNextStepUrlForLastNewCase", value); }
		}

		/// <summary>The step that follows a new case: the new-item step of the data given (its step change as JSON), kept
		/// with the case as the last new case.</summary>
		public static string SetNextStepUrlForNewCase(IGaltaNiaFolder diCase, JoinNowNewItemData newItemData)
		{
			var args = new JoinNowStepChangedArgs
			{
				BookKey = newItemData.Itemkey,
				ItemType = newItemData.ItemType,
				Title = newItemData.Title,
				NewStep = JoinNowStep.NewItem,
				NewItemData = newItemData
			};
			string sJson = GetJoinNowStepChangeJSON(args);
			LastNewCaseItemKey = diCase.ItemKey;
			NextStepUrlForLastNewCase = "javascript:ShowJoinNowStep(" + sJson + ");";
			return sJson;
		}

		/// <summary>The link that lists the case's documents, and in sTitle the case's title as the trail shows it.</summary>
		public static string GetCaseItemUrl(IGaltaNiaFolder diCase, out string sTitle)
		{
			sTitle = GetCaseTitleForBreadChrumb(diCase.ItemDataRow, diCase.Application.LoadString("JOINNOWLINKEDDOCUMENTS"));
			return GetCaseLinkedDocumentsUrl(diCase, diCase.Application);
		}

		/// <summary>A case's title in the trail: its subject (SUBJECT1), else its reference (TEXT1), with the label and the
		/// date it was applied for (DATE1) when it has one.</summary>
		public static string GetCaseTitleForBreadChrumb(DataRow dr, string jnApplyDateLabel)
		{
			if (dr == null)
				return string.Empty;
			string sTitle = dr.Table.Columns.Contains("SUBJECT1") ? DornenoGlobal.ConvertNullAndTrim(dr["SUBJECT1"]) : string.Empty;
			if (sTitle.Length == 0 && dr.Table.Columns.Contains("TEXT1"))
				sTitle = DornenoGlobal.ConvertNullAndTrim(dr["TEXT1"]);
			DateTime dtApply = dr.Table.Columns.Contains("DATE1") ? DornenoGlobal.ConvertNullToDate(dr["DATE1"]) : DateTime.MinValue;
			if (dtApply != DateTime.MinValue)
				sTitle += " - " + (string.IsNullOrEmpty(jnApplyDateLabel) ? string.Empty : jnApplyDateLabel + " ") + dtApply.ToShortDateString();
			return sTitle;
		}

		/// <summary>The text of the new-item link for items of that type (string NEW_&lt;type&gt;, else NEWITEM).</summary>
		public static string GetNewItemText(App app, string sItemType)
		{
			string sText = string.IsNullOrEmpty(sItemType) ? string.Empty : app.LoadString("NEW_" + sItemType.ToUpperInvariant());
			return string.IsNullOrEmpty(sText) ? app.LoadString("NEWITEM") : sText;
		}

		/// <summary>The books right below the book that the user (of that name) may see and that hold the rights asked (letters R, A, W,
		/// D), as BOOKS/BOOK elements: ITEM_KEY, TEXT1, CHILD_TYPE (what the book holds), HASCHILDREN, BP (its book
		/// properties) and RIGHTS (the letters of the rights the user holds on it: R, A, W, D, and C when the user may add to
		/// one of its sub-books).</summary>
		public static StringBuilder GetBooksAsXML(string sNeededRights, string sUserName, string sBookKey, App app, Item.BooksXmlStyle eStyle)
		{
			DornenoUser user = string.IsNullOrEmpty(sUserName) ? app.User : new DornenoUser(app, sUserName);
			string sNeeded = (sNeededRights ?? string.Empty).ToUpperInvariant();
			var sb = new StringBuilder("<BOOKS>");
			foreach (DataRow dr in app.ParamQuery("ITEM", "SELECT ITEM_KEY, TEXT1, ITEMTYPE_KEY2 FROM ITEM WHERE IT_PARENT_KEY = {0} AND ITEMTYPE_KEY = 'CONTAINER' AND ITEM_DELETED IS NULL ORDER BY IT_SEQUENCE, TEXT1",
				sBookKey ?? string.Empty).Rows)
			{
				string sKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
				string sRights = RightsLetters(app, sKey, user);
				if (sRights.IndexOf('R') < 0)
					continue;
				bool bMissing = false;
				foreach (char c in sNeeded)
					if (sRights.IndexOf(c == 'E' ? 'W' : c) < 0)
						bMissing = true;
				if (bMissing)
					continue;
				bool bHasChildren = false;
				foreach (DataRow drSub in app.ParamQuery("ITEM", "SELECT ITEM_KEY FROM ITEM WHERE IT_PARENT_KEY = {0} AND ITEMTYPE_KEY = 'CONTAINER' AND ITEM_DELETED IS NULL", sKey).Rows)
				{
					bHasChildren = true;
					if (sRights.IndexOf('C') < 0 && RightsLetters(app, DornenoGlobal.ConvertNullAndTrim(drSub["ITEM_KEY"]), user).IndexOf('A') >= 0)
						sRights += "C";
				}
				sb.AppendFormat("<BOOK ITEM_KEY=\"{0}\" TEXT1=\"{1}\" CHILD_TYPE=\"{2}\" HASCHILDREN=\"{3}\" BP=\"{4}\" RIGHTS=\"{5}\"/>",
					DornenoGlobal.XmlEncode(sKey), DornenoGlobal.XmlEncode(DornenoGlobal.ConvertNullAndTrim(dr["TEXT1"])),
					DornenoGlobal.XmlEncode(DornenoGlobal.ConvertNullAndTrim(dr["ITEMTYPE_KEY2"])), bHasChildren ? "1" : "0",
					(int)app.Item.BookProperties(sKey), sRights);
			}
			return sb.Append("</BOOKS>");
		}

		private static string RightsLetters(App app, string sBookKey, DornenoUser user)
		{
			var rights = new DornenoRights(app, sBookKey, "CONTAINER", user ?? app.User, null);
			return (rights.MayView ? "R" : string.Empty) + (rights.MayAdd ? "A" : string.Empty) + (rights.MayEdit ? "W" : string.Empty) + (rights.MayDelete ? "D" : string.Empty);
		}

		/// <summary>The book (a BOOK element of GetBooksAsXML) holds each of the rights letters asked.</summary>
		public static bool BookHasRights(XmlNode xnBook, string sRights)
		{
			string sHeld = DornenoGlobal.GetAttributeValueFromNode(xnBook, "RIGHTS", string.Empty).ToUpperInvariant();
			foreach (char c in (sRights ?? string.Empty).ToUpperInvariant())
				if (sHeld.IndexOf(c) < 0)
					return false;
			return true;
		}
	}
}
