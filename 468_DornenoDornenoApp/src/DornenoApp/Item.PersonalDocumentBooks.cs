// The personal document books that 460's job BACKGROUNDSERVICE_ADD_PERSONAL_DOCUMENT_BOOKS adds, which no file made:
// written from its caller and the books' users. A user's personal book is PERSONAL_<user key of 18>
// (DornenoUser.PersonalBookKey), a book of documents with the user's name (TEXT7) as the action books carry it; it
// stands under PERSONALBOOKS, the key the sites read as "the user's personal book" (a guess: no file names its parent).
using System;
using System.Data;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>Adds the personal document book of every user who has none (users who are not disabled), telling the
		/// progress per user.</summary>
		public void CreatePersonalDocumentBook()
		{
			DataTable dt = m_App.ParamQuery("ITEM", "SELECT TEXT7, SUBJECT1 FROM ITEM WHERE IT_PARENT_KEY = 'USERMENU' AND ITEMTYPE_KEY = 'USRINFO' AND ITEM_DELETED IS NULL AND (BOL6 IS NULL OR BOL6 = 0)");
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				string sUserName = dt.Rows[i]["TEXT7"].ConvertNullAndTrim().ToUpperInvariant();
				string sKey = "PERSONAL_" + DornenoUser.ToUserKey18(sUserName);
				if (sUserName.Length > 0 && !ItemExistsOrDeleted(sKey))
				{
					string sNow = DateTime.Now.TimestampString();
					string sTitle = dt.Rows[i]["SUBJECT1"].ConvertNullAndTrim();
					m_App.DataConn.SqlExec(Command("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEMTYPE_KEY2, IT_PARENT_KEY, ITEM_CREATED, ITEM_TIMESTAMP, SUBJECT1, TEXT7, TEXT8)" +
						" VALUES ({0}, 'CONTAINER', 'DOCUMENT', 'PERSONALBOOKS', {1}, {1}, {2}, {3}, 'USER')", sKey, sNow, sTitle.Length > 0 ? sTitle : sUserName, sUserName));
					m_App.DataConn.SqlExec(Command("INSERT INTO ITEMREL (ITEMREL_KEY, PARENT_KEY, PARENT_TYPE, CHILD_KEY, CHILD_TYPE, RELTYPE_KEY, SEQUENCE, PRIMARY_REL) VALUES ({0}, 'PERSONALBOOKS', 'CONTAINER', {1}, 'CONTAINER', 'CONTAINER', 0, 'Y')",
						Guid.NewGuid().ToString("N").ToUpperInvariant(), sKey));
				}
				Status = sUserName;
				SetProgress((i + 1) * 100 / dt.Rows.Count);
			}
		}
	}
}
