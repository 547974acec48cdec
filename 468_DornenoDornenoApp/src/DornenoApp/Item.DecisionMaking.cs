// Item members the TorraDex site's pending items, decision and answer pages (012, 458, 011) ask and no file declared,
// written from their callers: the books of the main items in an action book, the case's decision book, the roles chosen
// for an answer, the answer document itself (made in the answer book, linked below the item it answers by
// DOCUMENTANSWER, a guessed relation name) and the note of the reply on the answered item.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>The relation of an answer document below the item it answers.</summary>
		public const string AnswerRelType = "DOCUMENTANSWER";

		/// <summary>The books holding the main items (URL) of the steps in the action book, as "book key|book name", by name.</summary>
		public string[] GetActivityParentBooks(string sActionBookKey)
		{
			var lst = new List<string>();
			foreach (DataRow dr in m_App.ParamQuery("ITEM", "SELECT DISTINCT B.ITEM_KEY, B.TEXT1 FROM ITEMREL R JOIN ITEM S ON S.ITEM_KEY = R.CHILD_KEY JOIN ITEM M ON M.ITEM_KEY = S.URL" +
				" JOIN ITEM B ON B.ITEM_KEY = M.IT_PARENT_KEY WHERE R.PARENT_KEY = {0} AND R.ITEMREL_DELETED IS NULL AND S.ITEM_DELETED IS NULL AND M.ITEM_DELETED IS NULL ORDER BY B.TEXT1",
				sActionBookKey ?? string.Empty).Rows)
				lst.Add(DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]) + "|" + DornenoGlobal.ConvertNullAndTrim(dr["TEXT1"]));
			return lst.ToArray();
		}

		/// <summary>The key of the root decision book of the item's book (IGaltaNiaContainer.RootDecisionBook); "" when none.</summary>
		public string GetRootDecisionBookKeyFromParentItem(IGaltaNia diItem)
		{
			IGaltaNiaContainer diBook = diItem == null ? null : diItem.Container;
			IGaltaNiaContainer diDecisionBook = diBook == null ? null : diBook.RootDecisionBook;
			return diDecisionBook == null ? string.Empty : diDecisionBook.ItemKey;
		}

		/// <summary>A decision may be added to the item: it is not done, its book has a decision book and the user may add
		/// to that book.</summary>
		public bool AllowedToAddNewDecision(IGaltaNia diItem)
		{
			if (diItem == null || !diItem.Exists || diItem.IsProcessed)
				return false;
			string sBookKey = GetRootDecisionBookKeyFromParentItem(diItem);
			return sBookKey.Length > 0 && new DornenoRights(m_App, sBookKey, "CONTAINER", m_App.User, null).MayAdd;
		}

		/// <summary>The items of the role set chosen for an answer: those holding one of the chosen roles (a |-list of role
		/// keys; all roles when empty) and among the chosen addresses and contacts (a |-list of item keys; all when empty),
		/// item key → "role|relation extension key".</summary>
		public Hashtable GetSelectedRoleItems(DataSet dsRoles, string sSelectedRoleKeys, string sSelectedItemKeys)
		{
			var roles = new HashSet<string>((sSelectedRoleKeys ?? string.Empty).Split(new[] { '|', ',' }, StringSplitOptions.RemoveEmptyEntries), StringComparer.OrdinalIgnoreCase);
			var items = new HashSet<string>((sSelectedItemKeys ?? string.Empty).Split(new[] { '|', ',' }, StringSplitOptions.RemoveEmptyEntries), StringComparer.OrdinalIgnoreCase);
			var ht = new Hashtable();
			foreach (DictionaryEntry de in GetSelectedRoleItems(dsRoles, null))
			{
				string sRole = de.Value.ToString().Split('|')[0];
				if ((roles.Count == 0 || roles.Contains(sRole)) && (items.Count == 0 || items.Contains(de.Key.ToString())))
					ht[de.Key] = de.Value;
			}
			return ht;
		}

		/// <summary>Makes the answer to the item: a new document in the answer book (a book name, else a book key), with the
		/// subject of the item it answers, linked below it (DOCUMENTANSWER); the chosen role items (addresses and
		/// contacts) are linked above it (ADDRESSDOC1) in their role. sFiles and bFromTemplate are taken as the callers pass them (the file is made afterwards by the caller).</summary>
		public IGaltaNiaDocument CreateAnswerItem(string sSourceItemKey, string sAnswerBook, string sFiles, bool bFromTemplate, IGaltaNia diMainItem, Hashtable htRoleItems)
		{
			string sBookKey = GetBookKeyFromName(sAnswerBook, "DOCUMENT");
			if (sBookKey.Length == 0)
				sBookKey = sAnswerBook ?? string.Empty;
			IGaltaNiaDocument diAnswer = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType("DOCUMENT") as IGaltaNiaDocument;
			if (diAnswer == null || sBookKey.Length == 0)
				return diAnswer;
			diAnswer.Application = m_App;
			if (!diAnswer.NewItem(sBookKey, "DOCUMENT"))
				return diAnswer;
			IGaltaNia diSource = diMainItem != null && diMainItem.ItemKey == sSourceItemKey ? diMainItem : Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sSourceItemKey, m_App);
			if (diSource != null && diSource.ItemDataRow != null && diSource.ItemDataRow.Table.Columns.Contains("SUBJECT1"))
				diAnswer.ItemDataRow["SUBJECT1"] = diSource.ItemDataRow["SUBJECT1"];
			diAnswer.Commit();
			if (!string.IsNullOrEmpty(sSourceItemKey))
				diAnswer.LinkItemByKey(sSourceItemKey, AnswerRelType, true);
			if (htRoleItems != null)
				foreach (DictionaryEntry de in htRoleItems)
				{
					string[] asRole = (de.Value ?? string.Empty).ToString().Split('|');
					string sRelKey = string.Empty;
					string sItemKey = de.Key.ToString();
					diAnswer.LinkItemByKey(sItemKey, "ADDRESSDOC1", true, -1L, false, GetItemType(sItemKey), ref sRelKey, string.Empty, asRole[0]);
				}
			return diAnswer;
		}

		/// <summary>Notes on each item the answer answers (its DOCUMENTANSWER parents) that it was answered by it.</summary>
		public void UpdateReplyInMemo(IGaltaNia diAnswer)
		{
			if (diAnswer == null || !diAnswer.Exists)
				return;
			string sNote = m_App.LoadString("ANSWERED_BY") + " " + diAnswer.GetActItemReference();
			foreach (DataRow dr in m_App.ParamQuery("ITEMREL", "SELECT PARENT_KEY FROM ITEMREL WHERE CHILD_KEY = {0} AND RELTYPE_KEY = {1} AND ITEMREL_DELETED IS NULL", diAnswer.ItemKey, AnswerRelType).Rows)
			{
				IGaltaNia diSource = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(DornenoGlobal.ConvertNullAndTrim(dr[0]), m_App);
				if (diSource == null)
					continue;
				diSource.AddNote(sNote.Trim(), Note.enNoteType.nType_General);
				diSource.CommitMemo();
			}
		}
	}
}
