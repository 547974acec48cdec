// The workflow designer as the management site's designer service (395) uses it, written from its callers on the
// workflow's items (see IDornenoWorkflowDesigner.cs): the workflow is a WORKFLOW item (its name in SUBJECT1 and TEXT1, its
// status table in TITLE and result table in DEPARTMENT), its steps WORKFLOWLINK items under it (a step's status value in
// TITLE, its result value in DEPARTMENT), what a step links to ITEMREL rows (WORKFLOWLINKACTION, WFLINKDISTALGO,
// WFLINKHANDLINGROLE, WFLINKHANDLINGUSR), a step's decisions DECISION items under it (their outcome XML as memo) with the
// steps they lead to (DECISIONTARGET). Save writes the tables Load gives back: steps, decisions and relations not in
// them go (steps and decisions are marked deleted).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;

namespace Dorneno.EvdaBex
{
	public partial interface IDornenoWorkflowDesigner
	{
		/// <summary>The workflow's item.</summary>
		IGaltaNia WFItem { get; }
		/// <summary>The workflow's own row (table GENERALINFO).</summary>
		DataSet LoadGeneralInfo(string sWorkflowKey);
		/// <summary>Writes the workflow's tables (as Load gives them); ItemKey is then the workflow's key.</summary>
		bool Save(DataSet ds);
		/// <summary>As Save; with bUpdate false the tables are stored as a new workflow (the steps and decisions get new keys).</summary>
		bool Save(DataSet ds, bool bUpdate);
		/// <summary>A new workflow of that name in the book; its key.</summary>
		string NewWorkflow(string sParentKey, string sName);
		bool DeleteWorkflow();
		DataTable GetDistribution();
		DataTable GetUsers();
		DataTable GetActionTypes(string sWorkflowType);
		DataTable GetTableList();
		DataTable GetProfileList(string sProfileType);
		/// <summary>The steps' status values go (the workflow's status table changed).</summary>
		void ClearAllStatusKeys();
		/// <summary>The steps' result values go (the workflow's result table changed).</summary>
		void ClearAllResultKeys();
	}

	public partial class DornenoWorkflowDesigner
	{
		private static readonly string[] s_asStepRelTypes = { "WORKFLOWLINKACTION", "WFLINKDISTALGO", "WFLINKHANDLINGROLE", "WFLINKHANDLINGUSR" };

		public IGaltaNia WFItem
		{
			get { return GaltaNia.GaltaNia.GetIGaltaNiaFromKey(ItemKey, Application, "WORKFLOW"); }
		}

		public DataSet LoadGeneralInfo(string sWorkflowKey)
		{
			DataSet ds = new DataSet("WORKFLOW");
			ds.Tables.Add(GeneralInfoTable(sWorkflowKey));
			return ds;
		}

		private DataTable GeneralInfoTable(string sWorkflowKey)
		{
			DataTable dt = Application.ParamQuery("ITEM", "SELECT * FROM ITEM WHERE ITEM_KEY = {0} AND ITEMTYPE_KEY = 'WORKFLOW'", sWorkflowKey ?? string.Empty).Copy();
			dt.TableName = "GENERALINFO";
			return dt;
		}

		public bool Save(DataSet ds)
		{
			return Save(ds, true);
		}

		public bool Save(DataSet ds, bool bUpdate)
		{
			if (ds == null || !ds.Tables.Contains("GENERALINFO") || ds.Tables["GENERALINFO"].Rows.Count == 0)
				return false;
			DataRow drInfo = ds.Tables["GENERALINFO"].Rows[0];
			string sKey = drInfo.Table.Columns.Contains("ITEM_KEY") ? DornenoGlobal.ConvertNullAndTrim(drInfo["ITEM_KEY"]) : string.Empty;
			if (sKey.Length == 0)
				sKey = (ItemKey ?? string.Empty).Length > 0 && bUpdate ? ItemKey : DornenoGlobal.DornenoGetUID();
			WriteItem(sKey, "WORKFLOW", drInfo, null);
			ItemKey = sKey;
			if (!ds.Tables.Contains("WORKFLOWLINKS"))
				return true;

			// a copy gets keys of its own for its steps and decisions
			Dictionary<string, string> keys = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			Func<string, string> map = s => { string k; return string.IsNullOrEmpty(s) ? s : keys.TryGetValue(s, out k) ? k : s; };
			if (!bUpdate)
			{
				foreach (DataRow dr in ds.Tables["WORKFLOWLINKS"].Rows)
					keys[DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"])] = DornenoGlobal.DornenoGetUID();
				if (ds.Tables.Contains("DECISION"))
					foreach (DataRow dr in ds.Tables["DECISION"].Rows)
						if (string.Compare(DornenoGlobal.ConvertNullAndTrim(dr["CHILD_TYPE"]), "DECISION", true) == 0)
							keys[DornenoGlobal.ConvertNullAndTrim(dr["CHILD_KEY"])] = DornenoGlobal.DornenoGetUID();
			}

			string sNow = DateTime.Now.TimestampString();
			List<string> steps = new List<string>();
			foreach (DataRow dr in ds.Tables["WORKFLOWLINKS"].Rows)
			{
				string sStep = map(DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]));
				if (sStep.Length == 0)
					continue;
				WriteItem(sStep, "WORKFLOWLINK", dr, sKey);
				steps.Add(sStep);
			}
			foreach (DataRow dr in Application.ParamQuery("ITEM", "SELECT ITEM_KEY FROM ITEM WHERE IT_PARENT_KEY = {0} AND ITEMTYPE_KEY = 'WORKFLOWLINK' AND ITEM_DELETED IS NULL", sKey).Rows)
			{
				string sStep = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
				if (!steps.Contains(sStep, StringComparer.OrdinalIgnoreCase))
					Exec("UPDATE ITEM SET ITEM_DELETED = {0} WHERE ITEM_KEY = {1}", sNow, sStep);
			}

			// what the steps link to
			foreach (string sStep in steps)
				foreach (string sRelType in s_asStepRelTypes)
					Exec("DELETE FROM ITEMREL WHERE PARENT_KEY = {0} AND RELTYPE_KEY = {1}", sStep, sRelType);
			if (ds.Tables.Contains("ROLEACTIONALGO"))
				foreach (DataRow dr in ds.Tables["ROLEACTIONALGO"].Rows)
				{
					string sType = DornenoGlobal.ConvertNullAndTrim(dr["CHILD_TYPE"]).ToUpperInvariant();
					string sRelType = sType == "ACTION" ? "WORKFLOWLINKACTION" : sType == "DISTRIBUTIONALGORITHM" ? "WFLINKDISTALGO" : "WFLINKHANDLINGROLE";
					InsertRel(map(DornenoGlobal.ConvertNullAndTrim(dr["PARENT_KEY"])), "WORKFLOWLINK", DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]), sType, sRelType);
				}
			if (ds.Tables.Contains("HANDLERS"))
				foreach (DataRow dr in ds.Tables["HANDLERS"].Rows)
				{
					string sHandler = dr.Table.Columns.Contains("HANDLER_KEY") ? DornenoGlobal.ConvertNullAndTrim(dr["HANDLER_KEY"]) : string.Empty;
					if (sHandler.Length == 0)
						sHandler = DornenoGlobal.ConvertNullAndTrim(dr["HANDLER"]);
					InsertRel(map(DornenoGlobal.ConvertNullAndTrim(dr["PARENT_KEY"])), "WORKFLOWLINK", sHandler, "USRINFO", "WFLINKHANDLINGUSR");
				}

			// the steps' decisions and where they lead
			List<string> decisions = new List<string>();
			if (ds.Tables.Contains("DECISION"))
			{
				foreach (DataRow dr in ds.Tables["DECISION"].Rows)
				{
					if (string.Compare(DornenoGlobal.ConvertNullAndTrim(dr["CHILD_TYPE"]), "DECISION", true) != 0)
						continue;
					string sDecision = map(DornenoGlobal.ConvertNullAndTrim(dr["CHILD_KEY"]));
					string sStep = map(DornenoGlobal.ConvertNullAndTrim(dr["PARENT_KEY"]));
					if (Application.DataConn.SqlFirstNum(Application.ParamCommand("SELECT COUNT(*) FROM ITEM WHERE ITEM_KEY = {0}", sDecision)) == 0)
						Exec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, ITEM_CREATED) VALUES ({0}, 'DECISION', {1}, {2})", sDecision, sStep, sNow);
					else
						Exec("UPDATE ITEM SET IT_PARENT_KEY = {0}, ITEM_DELETED = NULL WHERE ITEM_KEY = {1}", sStep, sDecision);
					Application.Item.SetItemMemo(sDecision, dr.Table.Columns.Contains("MEMO") ? DornenoGlobal.ConvertNullAndTrim(dr["MEMO"]) : string.Empty);
					Exec("DELETE FROM ITEMREL WHERE PARENT_KEY = {0} AND RELTYPE_KEY = 'DECISIONTARGET'", sDecision);
					decisions.Add(sDecision);
				}
				foreach (DataRow dr in ds.Tables["DECISION"].Rows)
					if (string.Compare(DornenoGlobal.ConvertNullAndTrim(dr["CHILD_TYPE"]), "WORKFLOWLINK", true) == 0)
						InsertRel(map(DornenoGlobal.ConvertNullAndTrim(dr["PARENT_KEY"])), "DECISION", map(DornenoGlobal.ConvertNullAndTrim(dr["CHILD_KEY"])), "WORKFLOWLINK", "DECISIONTARGET");
			}
			foreach (string sStep in steps)
				foreach (DataRow dr in Application.ParamQuery("ITEM", "SELECT ITEM_KEY FROM ITEM WHERE IT_PARENT_KEY = {0} AND ITEMTYPE_KEY = 'DECISION' AND ITEM_DELETED IS NULL", sStep).Rows)
					if (!decisions.Contains(DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]), StringComparer.OrdinalIgnoreCase))
						Exec("UPDATE ITEM SET ITEM_DELETED = {0} WHERE ITEM_KEY = {1}", sNow, DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]));
			return true;
		}

		public string NewWorkflow(string sParentKey, string sName)
		{
			string sKey = DornenoGlobal.DornenoGetUID();
			Exec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, SUBJECT1, TEXT1, ITEM_CREATED) VALUES ({0}, 'WORKFLOW', {1}, {2}, {2}, {3})",
				sKey, sParentKey ?? string.Empty, sName ?? string.Empty, DateTime.Now.TimestampString());
			ItemKey = sKey;
			return sKey;
		}

		/// <summary>Marks the workflow deleted (its instances keep their steps).</summary>
		public bool DeleteWorkflow()
		{
			return Exec("UPDATE ITEM SET ITEM_DELETED = {0} WHERE ITEM_KEY = {1} AND ITEMTYPE_KEY = 'WORKFLOW' AND ITEM_DELETED IS NULL", DateTime.Now.TimestampString(), ItemKey ?? string.Empty) > 0;
		}

		/// <summary>The distribution algorithms (DISTRIBUTIONALGORITHM items: ITEM_KEY, SUBJECT1).</summary>
		public DataTable GetDistribution()
		{
			return ItemsOfType("DISTRIBUTIONALGORITHM");
		}

		/// <summary>The users who are not disabled (ITEM_KEY, TEXT7 the name).</summary>
		public DataTable GetUsers()
		{
			return Application.Item.GetDataSetWithUserNames(true).Tables[0];
		}

		/// <summary>The action codes (ACTION items: ITEM_KEY, SUBJECT1); those of the workflow's item type first named so
		/// by their TEXT1, when any is (the item type an action is for; a guess: no file says where it is kept).</summary>
		public DataTable GetActionTypes(string sWorkflowType)
		{
			DataTable dt = Application.ParamQuery("ITEM", "SELECT ITEM_KEY, SUBJECT1 FROM ITEM WHERE ITEMTYPE_KEY = 'ACTION' AND ITEM_DELETED IS NULL"
				+ " AND (TEXT1 IS NULL OR TEXT1 = '' OR TEXT1 = {0}) ORDER BY SUBJECT1", sWorkflowType ?? string.Empty);
			dt.TableName = "ACTIONTYPES";
			return dt;
		}

		/// <summary>The tables (TABLECON items: ITEM_KEY, SUBJECT1).</summary>
		public DataTable GetTableList()
		{
			return ItemsOfType("TABLECON");
		}

		/// <summary>The profiles of the item type (ITEMPROFILE_KEY, PROFILE_NAME).</summary>
		public DataTable GetProfileList(string sProfileType)
		{
			DataTable dt = Application.ParamQuery("ITEMPROFILE", "SELECT ITEMPROFILE_KEY, PROFILE_NAME FROM ITEMPROFILE WHERE ITEMTYPE_KEY = {0} ORDER BY PROFILE_NAME", sProfileType ?? string.Empty);
			dt.TableName = "PROFILES";
			return dt;
		}

		public void ClearAllStatusKeys()
		{
			Exec("UPDATE ITEM SET TITLE = NULL WHERE IT_PARENT_KEY = {0} AND ITEMTYPE_KEY = 'WORKFLOWLINK'", ItemKey ?? string.Empty);
		}

		public void ClearAllResultKeys()
		{
			Exec("UPDATE ITEM SET DEPARTMENT = NULL WHERE IT_PARENT_KEY = {0} AND ITEMTYPE_KEY = 'WORKFLOWLINK'", ItemKey ?? string.Empty);
		}

		private DataTable ItemsOfType(string sType)
		{
			DataTable dt = Application.ParamQuery("ITEM", "SELECT ITEM_KEY, SUBJECT1 FROM ITEM WHERE ITEMTYPE_KEY = {0} AND ITEM_DELETED IS NULL ORDER BY SUBJECT1", sType);
			dt.TableName = sType;
			return dt;
		}

		private int Exec(string sSql, params object[] aoValues)
		{
			return Application.DataConn.SqlExec(Application.ParamCommand(sSql, aoValues));
		}

		/// <summary>Writes the row's values (the ITEM columns it has, but its key) into the item of that key, made when it is
		/// not there yet; under the parent given, when one is.</summary>
		private void WriteItem(string sKey, string sType, DataRow dr, string sParentKey)
		{
			DataTable dtItem = Application.ParamQuery("ITEM", "SELECT * FROM ITEM WHERE 1 = 0");
			bool bExists = Application.DataConn.SqlFirstNum(Application.ParamCommand("SELECT COUNT(*) FROM ITEM WHERE ITEM_KEY = {0}", sKey)) > 0;
			if (!bExists)
				Exec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEM_CREATED) VALUES ({0}, {1}, {2})", sKey, sType, DateTime.Now.TimestampString());
			var columns = new List<string>();
			var values = new List<object>();
			foreach (DataColumn dc in dr.Table.Columns)
			{
				string sColumn = dc.ColumnName.ToUpperInvariant();
				if (sColumn == "ITEM_KEY" || sColumn == "ITEMTYPE_KEY" || sColumn == "ITEM_DELETED" || !dtItem.Columns.Contains(sColumn))
					continue;
				object o = dr[dc];
				if (o is string && ((string)o).Length == 0 && dtItem.Columns[sColumn].DataType != typeof(string))
					o = DBNull.Value;
				columns.Add(sColumn + " = {" + values.Count + "}");
				values.Add(o);
			}
			if (sParentKey != null)
			{
				columns.Add("IT_PARENT_KEY = {" + values.Count + "}");
				values.Add(sParentKey);
			}
			columns.Add("ITEM_DELETED = NULL");
			values.Add(sKey);
			Exec("UPDATE ITEM SET " + string.Join(", ", columns) + " WHERE ITEM_KEY = {" + (values.Count - 1) + "}", values.ToArray());
		}

		private void InsertRel(string sParentKey, string sParentType, string sChildKey, string sChildType, string sRelType)
		{
			if (string.IsNullOrEmpty(sParentKey) || string.IsNullOrEmpty(sChildKey))
				return;
			Exec("INSERT INTO ITEMREL (ITEMREL_KEY, PARENT_KEY, PARENT_TYPE, CHILD_KEY, CHILD_TYPE, RELTYPE_KEY, SEQUENCE, PRIMARY_REL) VALUES ({0}, {1}, {2}, {3}, {4}, {5}, 0, 'N')",
				DornenoGlobal.DornenoGetUID(), sParentKey, sParentType, sChildKey, sChildType, sRelType);
		}
	}
}
