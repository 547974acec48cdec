using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.QuanoBex;
using Dorneno.Workflow.Designer.Interfaces;

namespace Dorneno.Workflow.Designer
{
	/// <summary>
	/// A workflow as the designer shows it: the WORKFLOW item's settings and the keys of its steps
	/// (its WORKFLOWLINK children). The service loads it by key and saves it in two calls:
	/// BeginSaveWorkflow stores the settings and answers the key the steps are then saved under,
	/// EndSaveWorkflow finishes the save. Settings kept on the item: name SUBJECT1 and result table
	/// DEPARTMENT (as the sub-workflow step reads them), status table TITLE (as the steps read it),
	/// start kind NUM2 (as the case type sync writes it), processing time NUM5/BOL6 (as a step keeps
	/// it), parallel instances BOL1, postponement BOL2/NUM3, rights NUM4.
	/// </summary>
	[DataContract]
	public class Workflow : IWorkflow
	{
		private ObservableCollection<PropertyEditorInfo> m_PropMetaData;

		public Workflow()
		{
			AllLinkKeys = new ObservableCollection<string>();
			ProcessingTime = new WFLinkProcessingTime();
			WorkFlowStart = WFStartType.Synchronous;
			ItemKey = WorkflowName = ResultTableKey = StatusTableKey = WorkflowItemType = WorkflowTypeDescription = string.Empty;
		}

		/// <summary>Loads the workflow of that key; an unknown key gives an empty workflow with that key.</summary>
		public Workflow(string sWFItemKey) : this()
		{
			ItemKey = sWFItemKey;
			App app = QuanoBexGlobal.Application;
			IGaltaNia wf = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sWFItemKey, app);
			if (wf == null || !wf.Exists) return;
			var row = wf.ItemDataRow;
			WorkflowName = DornenoGlobal.ConvertNullAndTrim(row["SUBJECT1"]);
			StatusTableKey = DornenoGlobal.ConvertNullAndTrim(row["TITLE"]);
			ResultTableKey = DornenoGlobal.ConvertNullAndTrim(row["DEPARTMENT"]);
			WorkflowItemType = DornenoGlobal.ConvertNullAndTrim(row["ITEMTYPE_KEY2"]);
			ProcessingTime.CountInWorkDays = DornenoGlobal.ConvertNullToBool(row["BOL6"]);
			ProcessingTime.SetProcessingTime(DornenoGlobal.ConvertStrToNum(DornenoGlobal.ConvertNullAndTrim(row["NUM5"])));
			int iStart = DornenoGlobal.ConvertNullToInt32(row["NUM2"]);
			WorkFlowStart = iStart == (int)WFStartType.Asynchronous ? WFStartType.Asynchronous : WFStartType.Synchronous;
			SupportParallelWorkflow = DornenoGlobal.ConvertNullToBool(row["BOL1"]);
			AllowPostponement = DornenoGlobal.ConvertNullToBool(row["BOL2"]);
			PostponementDuration = DornenoGlobal.ConvertNullToInt32(row["NUM3"]);
			AllUserRights = DornenoGlobal.ConvertNullToInt32(row["NUM4"]);
			string[] asKeys = wf.GetRelItemKeys("WORKFLOWLINK", string.Empty, true);
			if (asKeys != null)
			{
				foreach (string sKey in asKeys) AllLinkKeys.Add(sKey);
			}
			foreach (string sKey in AllLinkKeys)
			{
				var link = WorkflowLink.GetWorkflowLinkFromKey(sKey, false) as WorkflowStartPointLink;
				if (link != null)
				{
					StartLink = link;
					break;
				}
			}
		}

		[DataMember] public string ItemKey { get; set; }
		[DataMember] public string WorkflowName { get; set; }
		[DataMember] public string WorkflowItemType { get; set; }
		[DataMember] public string WorkflowTypeDescription { get; set; }
		[DataMember] public string ResultTableKey { get; set; }
		[DataMember] public string StatusTableKey { get; set; }
		[DataMember] public WFLinkProcessingTime ProcessingTime { get; set; }
		[DataMember] public WFStartType WorkFlowStart { get; set; }
		[DataMember] public bool SupportParallelWorkflow { get; set; }
		[DataMember] public bool AllowPostponement { get; set; }
		[DataMember] public int PostponementDuration { get; set; }
		[DataMember] public int AllUserRights { get; set; }
		[DataMember] public WorkflowStartPointLink StartLink { get; set; }
		[DataMember] public ObservableCollection<string> AllLinkKeys { get; set; }

		[DataMember]
		public ObservableCollection<PropertyEditorInfo> GridMetaData
		{
			get { return m_PropMetaData ?? (m_PropMetaData = PropertyEditorInfo.GetCollectionFromType(GetType())); }
			set { m_PropMetaData = value; }
		}

		/// <summary>Stores the settings on the WORKFLOW item (a new one when the key is empty or unknown) and answers its key; empty when it could not be stored.</summary>
		public string BeginSaveWorkflow()
		{
			return Store(QuanoBexGlobal.Application, ItemKey, WorkflowName, StatusTableKey, ResultTableKey, ProcessingTime,
				WorkFlowStart, SupportParallelWorkflow, AllowPostponement, PostponementDuration, AllUserRights);
		}

		internal static string Store(App app, string sKey, string sName, string sStatusTable, string sResultTable, WFLinkProcessingTime time,
			WFStartType start, bool bParallel, bool bPostpone, int iPostponeDays, int iRights)
		{
			IGaltaNia wf = string.IsNullOrEmpty(sKey) ? null : GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sKey, app);
			if (wf == null || !wf.Exists)
			{
				wf = GaltaNia.GaltaNia.GetIGaltaNiaFromType("WORKFLOW");
				if (wf != null) wf.Application = app;
				if (wf == null || !wf.NewItem("WORKFLOW", "WORKFLOW")) return string.Empty;
			}
			var row = wf.ItemDataRow;
			row["SUBJECT1"] = sName ?? string.Empty;
			row["TITLE"] = sStatusTable ?? string.Empty;
			row["DEPARTMENT"] = sResultTable ?? string.Empty;
			if (time != null)
			{
				row["BOL6"] = time.CountInWorkDays ? "1" : "0";
				row["NUM5"] = time.GetProcessingTime();
			}
			row["NUM2"] = (int)start;
			row["BOL1"] = bParallel ? "1" : "0";
			row["BOL2"] = bPostpone ? "1" : "0";
			row["NUM3"] = iPostponeDays;
			row["NUM4"] = iRights;
			wf.Commit();
			return wf.ItemKey;
		}

		/// <summary>
		/// Ends a save. A save under a new key leaves the old workflow archived, so that the
		/// running instances keep it (GetLatestWorkflowFromArchived finds the newest).
		/// </summary>
		public static void EndSaveWorkflow(string sOldWFKey, string sNewWFKey)
		{
			if (string.IsNullOrEmpty(sOldWFKey) || string.Equals(sOldWFKey, sNewWFKey, StringComparison.OrdinalIgnoreCase)) return;
			IGaltaNia old = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sOldWFKey, QuanoBexGlobal.Application);
			if (old == null || !old.Exists) return;
			old.ItemDataRow["ARCHIVED"] = 1;
			old.Commit();
		}
	}

	/// <summary>A workflow's settings as the designer sends them to BeginSave.</summary>
	[DataContract]
	public class WorkflowBeginSaveData
	{
		[DataMember] public string ItemKey { get; set; }
		[DataMember] public string WorkflowName { get; set; }
		[DataMember] public string ResultTableKey { get; set; }
		[DataMember] public string StatusTableKey { get; set; }
		[DataMember] public WFLinkProcessingTime ProcessingTime { get; set; }
		[DataMember] public WFStartType WorkFlowStart { get; set; }
		[DataMember] public bool SupportParallelWorkflow { get; set; }
		[DataMember] public bool AllowPostponement { get; set; }
		[DataMember] public int PostponementDuration { get; set; }
		[DataMember] public int AllUserRights { get; set; }

		public string BeginSave()
		{
			return Workflow.Store(QuanoBexGlobal.Application, ItemKey, WorkflowName, StatusTableKey, ResultTableKey, ProcessingTime,
				WorkFlowStart, SupportParallelWorkflow, AllowPostponement, PostponementDuration, AllUserRights);
		}
	}
}
