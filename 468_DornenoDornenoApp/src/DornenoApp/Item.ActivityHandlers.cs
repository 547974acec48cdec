// The handler's name that activities carry (TEXT8, the handler's full name, as OGaltaNiaActivity writes and reads
// it) kept in step when a user or user role is renamed: the activities (ACTIVITY, WORKFLOWLINKINSTANCE) in the
// action books of the user's (or role's) 18-character key.
using System;
using System.Collections.Generic;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>Gives the activities in the handled book (bHandled) or in the open books (active, waiting, forwarded)
		/// of the key the new handler's name where they carry the old one (every one of them when no old name is given);
		/// false when the update failed.</summary>
		public bool UpdateHandlerOfActivities(string sKey18, string sOldFullName, string sNewFullName, bool bHandled)
		{
			if (String.IsNullOrEmpty(sKey18) || sNewFullName == null)
				return false;
			var lstBooks = new List<object>();
			foreach (string sState in bHandled ? new[] { "HANDLED" } : new[] { "ACTIVE", "INACTIVE", "FORWARDED" })
				lstBooks.Add("AB_" + sState + "_" + sKey18);
			string sSql = "UPDATE ITEM SET TEXT8 = {0} WHERE ITEMTYPE_KEY IN ('ACTIVITY', 'WORKFLOWLINKINSTANCE') AND ITEM_DELETED IS NULL" +
				" AND ITEM_KEY IN (SELECT CHILD_KEY FROM ITEMREL WHERE PARENT_KEY IN ({1}, {2}, {3}) AND ITEMREL_DELETED IS NULL)";
			var lstValues = new List<object> { sNewFullName };
			lstValues.AddRange(lstBooks);
			while (lstValues.Count < 4)
				lstValues.Add(lstBooks[0]);
			if (!String.IsNullOrEmpty(sOldFullName))
			{
				sSql += " AND TEXT8 = {4}";
				lstValues.Add(sOldFullName);
			}
			try
			{
				m_App.DataConn.SqlExec(m_App.ParamCommand(sSql, lstValues.ToArray()));
				return true;
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
				return false;
			}
		}

		/// <summary>The address fields (a comma list, setting EXTRAADDRESSFIELDS) that a contact shows from its address.</summary>
		public string ExtraAddressFields
		{
			get { return m_App.Config.S("EXTRAADDRESSFIELDS"); }
		}

		/// <summary>The activity's due date (DATE1); DateTime.MinValue when it has none.</summary>
		public DateTime GetActivityDueDate(System.Data.DataRow drActivity)
		{
			return drActivity == null || !drActivity.Table.Columns.Contains("DATE1") ? DateTime.MinValue : DornenoGlobal.ConvertNullToDate(drActivity["DATE1"]);
		}
	}
}
