// The management folder of a copy, as the management site's workflow designer (395) sets it after copying a workflow:
// written from that caller on ADMINCONTREL (REL_TABLE, REL_KEY, ADMINCONT_KEY), as GetAdminContainerOfItem reads it.
using System;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>Puts the copy (a row of the table) in the management folder of the row it was copied from; where that has
		/// none, the copy is in none either.</summary>
		public void SetAdminContainerOfCopiedItem(string sSourceKey, string sCopyKey, string sTable)
		{
			string sTableName = (sTable ?? String.Empty).Trim().ToUpperInvariant();
			string sContainer = GetAdminContainerOfItem(sSourceKey, sTableName);
			m_App.DataConn.SqlExec(m_App.ParamCommand("DELETE FROM ADMINCONTREL WHERE REL_TABLE = {0} AND REL_KEY = {1}", sTableName, (sCopyKey ?? String.Empty).Trim()));
			if (sContainer.Length > 0)
				m_App.DataConn.SqlExec(m_App.ParamCommand("INSERT INTO ADMINCONTREL (REL_TABLE, REL_KEY, ADMINCONT_KEY) VALUES ({0}, {1}, {2})",
					sTableName, (sCopyKey ?? String.Empty).Trim(), sContainer));
		}
	}
}
