namespace Dorneno.GaltaNias
{
	using System;
	using System.Data;
	using System.Diagnostics;
	using Dorneno.DornenoApp;
	using Dorneno.DornenoApp.WorkFlow;
	using Dorneno.EvdaBex;
	using Dorneno.GaltaNia;

	/// <summary>
	/// A workflow (WORKFLOW; TEXT1 its name). Its instances are WORKFLOWINSTANCE items under it, each linked to the item it
	/// runs for by the relation "&lt;item type&gt;WF" and keeping that item's key in URL; the instance's steps are its
	/// WORKFLOWLINKINSTANCE children (relation WFINSTANCELINK), whose NUM1 is the step's kind (LinkType).
	/// </summary>
	public partial class OGaltaNiaWorkFlow : OGaltaNia, IGaltaNiaWorkFlow
	{
		public OGaltaNiaWorkFlow() : base() { }

		public OGaltaNiaWorkFlow(string sItemKey, App app) : base(sItemKey, app) { }

		public OGaltaNiaWorkFlow(string sItemKey) : this(sItemKey, null) { }

		/// <summary>Why the workflow could not be linked to an item of that type, in the user's language; empty when it was.</summary>
		public static string GetWorkflowLinkErrorMessage(WorkflowLinkError error, string sItemType, App app)
		{
			if (error == WorkflowLinkError.NoError || error == WorkflowLinkError.None)
				return string.Empty;
			return app.LoadString("WORKFLOWLINKERROR_" + error.ToString().ToUpperInvariant(), app.User.Language);
		}

		public string WorkflowName
		{
			get { return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT1"]); }
		}

		/// <summary>Makes the workflow from a workflow file: a new workflow is a WORKFLOW item in the book of its item type's
		/// workflows (&lt;type&gt;WORKFLOWS, FOLDER when the file names none) named as the file's root (TEXT1); the file's XML is
		/// kept as the workflow's memo (the step engine that would lay its links down as items is in no file).</summary>
		public string ImportWorkflow(string sFilePath)
		{
			System.Xml.XmlDocument xd = new System.Xml.XmlDocument();
			try
			{
				xd.Load(sFilePath);
			}
			catch (Exception e)
			{
				return "IMPORT_INVALIDFILE: " + e.Message;
			}
			if (xd.DocumentElement == null || xd.DocumentElement.Name != "DornenoWorkflow")
				return "IMPORT_INVALIDFILE";
			string sType = xd.DocumentElement.GetAttribute("Type");
			WorkflowType = sType.Length == 0 ? "FOLDER" : sType;
			if (!Exists && !NewItem(WorkflowType + "WORKFLOWS", "WORKFLOW"))
				return "IMPORT_CREATEFAILED";
			ItemDataRow["TEXT1"] = xd.DocumentElement.GetAttribute("Name");
			Memo = xd.OuterXml;
			Commit();
			return "IMPORT_SUCCESS";
		}

		/// <summary>The live workflow of that name (TEXT1) for the item type; null when there is none.</summary>
		public static IGaltaNiaWorkFlow GetWorkflowItemByName(string sName, string sItemType, App app)
		{
			return Find(app, "TEXT1", sName, sItemType);
		}

		/// <summary>The live workflow of that external id (IT_EXTID) for the item type; null when there is none.</summary>
		public static IGaltaNiaWorkFlow GetWorkflowItemById(string sId, string sItemType, App app)
		{
			return Find(app, "IT_EXTID", sId, sItemType);
		}

		private static IGaltaNiaWorkFlow Find(App app, string sColumn, string sValue, string sItemType)
		{
			if (string.IsNullOrEmpty(sValue))
				return null;
			string sKey = ParamSql.FirstString(app, "SELECT ITEM_KEY FROM ITEM WHERE ITEMTYPE_KEY = 'WORKFLOW' AND IT_PARENT_KEY = @p0 AND " + sColumn + " = @p1 AND ITEM_DELETED IS NULL",
				sItemType + "WORKFLOWS", sValue);
			return sKey.Length > 0 ? new OGaltaNiaWorkFlow(sKey, app) : null;
		}

		/// <summary>The item type the workflow is run for (the manual workflow takes that of the item it is started for); a workflow
		/// read by its key is that of its book, &lt;type&gt;WORKFLOWS.</summary>
		public string WorkflowType
		{
			get
			{
				string sBook = ItemDataRow == null ? string.Empty : DornenoGlobal.ConvertNullAndTrim(ItemDataRow["IT_PARENT_KEY"]);
				return m_sWorkflowType ?? (sBook.EndsWith("WORKFLOWS", StringComparison.OrdinalIgnoreCase) ? sBook.Substring(0, sBook.Length - "WORKFLOWS".Length) : null);
			}
			set { m_sWorkflowType = value; }
		}
		private string m_sWorkflowType;

		/// <summary>The user may start the workflow when the user may see it.</summary>
		public bool HasWorkflowRights
		{
			get { return Rights.MayView; }
		}

		public bool IsWorkflowDeleted
		{
			get { return IsDeleted; }
		}

		/// <summary>BOL3 of the workflow, the flag its field list reads that no other member names.</summary>
		public bool IsPartnerCasetypeWorkflow
		{
			get { return DornenoGlobal.ConvertNullToBool(ItemDataRow["BOL3"]); }
		}

		public void AddInstanceToItem(IGaltaNia diItem)
		{
			WorkflowLinkError error;
			AddInstanceToItem(diItem, out error, DefaultWorklowASyncSettings.None);
		}

		/// <summary>Starts the workflow for the item: a new instance under the workflow, linked to the item; null when it could not be made.</summary>
		public IGaltaNiaWFInstance AddInstanceToItem(IGaltaNia diItem, out WorkflowLinkError error, DefaultWorklowASyncSettings asyncSetting)
		{
			error = WorkflowLinkError.None;
			try
			{
				var diInstance = new OGaltaNiaWFInstance();
				diInstance.Application = Application;
				if (!diInstance.NewItem(ItemKey, "WORKFLOWINSTANCE"))
					return null;
				diInstance.ItemDataRow["TEXT1"] = WorkflowName;
				diInstance.MainItemKey = diItem.ItemKey;
				diInstance.Commit();
				diItem.LinkItemByKey(diInstance.ItemKey, diItem.ItemType + "WF", false);
				diInstance.MainItem = diItem;
				return diInstance;
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
				return null;
			}
		}

		/// <summary>A workflow without laid-down steps for the item: an instance under the item, linked to it, with no workflow
		/// behind it; its steps are added by hand (AddManualActivity). With bCommitMainItem the item is saved with the link.</summary>
		public IGaltaNiaWFInstance AddManualWorkflow(string sMainItemKey, bool bCommitMainItem)
		{
			IGaltaNia diItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sMainItemKey, Application);
			var diInstance = new OGaltaNiaWFInstance();
			diInstance.Application = Application;
			if (diItem == null || !diInstance.NewItem(sMainItemKey, "WORKFLOWINSTANCE"))
				return null;
			diInstance.MainItemKey = sMainItemKey;
			diInstance.Commit();
			diItem.LinkItemByKey(diInstance.ItemKey, diItem.ItemType + "WF", false);
			if (bCommitMainItem)
				diItem.Commit();
			diInstance.MainItem = diItem;
			return diInstance;
		}
	}

	/// <summary>A running workflow (WORKFLOWINSTANCE) for its main item (URL).</summary>
	public partial class OGaltaNiaWFInstance : OGaltaNia, IGaltaNiaWFInstance
	{
		private IGaltaNia m_diMainItem;

		public OGaltaNiaWFInstance() : base() { }

		public OGaltaNiaWFInstance(string sItemKey, App app) : base(sItemKey, app) { }

		/// <summary>An instance object for the main item given; its ItemKey is set to each instance in turn.</summary>
		public OGaltaNiaWFInstance(string sMainItemKey, string sMainItemType, App app) : base()
		{
			Application = app;
			m_sMainItemKey = sMainItemKey;
		}

		private string m_sMainItemKey;

		public string MainItemKey
		{
			get { return m_sMainItemKey ?? (Exists ? DornenoGlobal.ConvertNullAndTrim(ItemDataRow["URL"]) : string.Empty); }
			set
			{
				m_sMainItemKey = value;
				if (ItemDataRow != null)
					ItemDataRow["URL"] = value;
			}
		}

		public IGaltaNia MainItem
		{
			get
			{
				if (m_diMainItem == null && MainItemKey.Length > 0)
					m_diMainItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(MainItemKey, Application);
				return m_diMainItem;
			}
			set
			{
				m_diMainItem = value;
				m_sMainItemKey = value == null ? null : value.ItemKey;
			}
		}

		/// <summary>The book that holds the main item.</summary>
		public string MainItemBookKey
		{
			get { return MainItemKey.Length > 0 ? Application.Item.GetItemParent(MainItemKey) : string.Empty; }
		}

		/// <summary>The workflow's name (TEXT1; empty for a manual workflow).</summary>
		public string WorkflowName
		{
			get { return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT1"]); }
		}

		/// <summary>Adds a step by hand: a new WORKFLOWLINKINSTANCE under the instance, linked to it, for its main item;
		/// the caller fills and commits it.</summary>
		public IGaltaNia AddManualActivity()
		{
			var diLink = new OGaltaNiaWFLinkInstance();
			diLink.Application = Application;
			if (!diLink.NewItem(ItemKey, "WORKFLOWLINKINSTANCE"))
				return null;
			diLink.ItemDataRow["URL"] = MainItemKey;
			diLink.Commit();
			LinkItemByKey(diLink.ItemKey, "WFINSTANCELINK", true); // as LinkInstanceKeys reads the steps
			return diLink;
		}

		/// <summary>The keys of the instance's steps.</summary>
		public string[] LinkInstanceKeys
		{
			get { return GetRelItemKeys("WORKFLOWLINKINSTANCE", "WFINSTANCELINK", true) ?? new string[0]; }
		}

		/// <summary>Recomputes the macros of the steps from the main item.</summary>
		public void UpdateMacroForWFLinkInstances(bool bSendNoMails)
		{
			foreach (string sKey in LinkInstanceKeys)
			{
				var diLink = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sKey, Application, "WORKFLOWLINKINSTANCE") as IGaltaNiaWFLinkInstance;
				if (diLink == null)
					continue;
				diLink.MainItem = MainItem;
				diLink.RecalcAndCommitMathMacros();
			}
		}

		/// <summary>The instance's steps (its WORKFLOWLINKINSTANCE children) that are not deleted, narrowed by the
		/// instance's Filter and sorted by its OrderBy (else oldest first), as table ITEM; the steps that only watch
		/// (status WATCH) are left out unless bIncludeWatch.</summary>
		public DataSet GetVisibleWorkflowLinkInstances(bool bIncludeWatch)
		{
			string sFilter = Filter == null ? string.Empty : Filter.GetFilterSQL();
			string sOrderBy = string.IsNullOrEmpty(OrderBy) ? "ITEM_CREATED" : OrderBy;
			DataTable dt = Application.ParamQuery("ITEM", "SELECT * FROM ITEM WHERE IT_PARENT_KEY = {0} AND ITEMTYPE_KEY = 'WORKFLOWLINKINSTANCE' AND ITEM_DELETED IS NULL"
				+ (sFilter.Length > 0 ? " AND " + sFilter.Replace("{", "{{").Replace("}", "}}") : string.Empty) + " ORDER BY " + sOrderBy, ItemKey);
			if (!bIncludeWatch)
				foreach (DataRow dr in dt.Select())
					if (string.Compare(Application.WorkFlow.TranslateStatus(DornenoGlobal.ConvertNullAndTrim(dr["MARK"])), "WATCH", true) == 0)
						dt.Rows.Remove(dr);
			DataSet ds = dt.DataSet ?? new DataSet();
			if (dt.DataSet == null)
				ds.Tables.Add(dt);
			return ds;
		}

		/// <summary>The instance (started DATE1) is due (DATE2) when its last step is (the steps' DATE3).</summary>
		public void CalculateDueDate()
		{
			DateTime dtDue = DateTime.MinValue;
			foreach (string sKey in LinkInstanceKeys)
			{
				DateTime dt = DornenoGlobal.ConvertNullToDate(Application.Item.QueryField("DATE3", sKey));
				if (dt > dtDue)
					dtDue = dt;
			}
			if (dtDue != DateTime.MinValue)
			{
				ItemDataRow["DATE2"] = dtDue;
				Commit();
			}
		}
	}

	/// <summary>A step of a running workflow (WORKFLOWLINKINSTANCE): its kind in NUM1, its main item's key in URL, its due date in DATE3.</summary>
	public partial class OGaltaNiaWFLinkInstance : OGaltaNia, IGaltaNiaWFLinkInstance, IGaltaNiaDecisionLinkInstance
	{
		private IGaltaNia m_diMainItem;
		private DornenoChecklistInstance m_cliChecklist;

		public string MainItemKey
		{
			get { return ItemDataRow == null ? string.Empty : DornenoGlobal.ConvertNullAndTrim(ItemDataRow["URL"]); }
		}

		public DornenoChecklistInstance ChecklistInstance
		{
			get { return m_cliChecklist ?? (m_cliChecklist = new DornenoChecklistInstance(Application, ItemKey)); }
		}

		public OGaltaNiaWFLinkInstance() : base() { }

		public OGaltaNiaWFLinkInstance(string sItemKey, App app) : base(sItemKey, app) { }

		public IGaltaNia MainItem
		{
			get
			{
				string sKey = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["URL"]);
				if (m_diMainItem == null && sKey.Length > 0)
					m_diMainItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sKey, Application);
				return m_diMainItem;
			}
			set
			{
				m_diMainItem = value;
				if (value != null && ItemDataRow != null)
					ItemDataRow["URL"] = value.ItemKey;
			}
		}

		public LinkType LinkInstanceType
		{
			get { return (LinkType)DornenoGlobal.ConvertNullToInt32(ItemDataRow["NUM1"]); }
		}

		public bool SkipMainItemMacroUpdate { get; set; }

		/// <summary>The step is done: PROCESSED holds a yes ('Y', 'J' or 1).</summary>
		public bool IsCompleted
		{
			get
			{
				string s = ItemDataRow == null ? string.Empty : DornenoGlobal.ConvertNullAndTrim(ItemDataRow["PROCESSED"]).ToUpperInvariant();
				return s == "Y" || s == "J" || s == "1";
			}
		}

		/// <summary>The step's main item is postponed: a POSTPONEMENT of it has not ended.</summary>
		public bool IsSuspended
		{
			get
			{
				string sMainItemKey = MainItemKey;
				return sMainItemKey.Length > 0 &&
					Application.ParamQuery("POSTPONEMENT", "SELECT ITEM_KEY FROM POSTPONEMENT WHERE ITEM_KEY = {0} AND ENDDATE IS NULL", sMainItemKey).Rows.Count > 0;
			}
		}

		/// <summary>The step waits to be handled: neither done nor postponed.</summary>
		public bool IsActive
		{
			get { return !IsCompleted && !IsSuspended; }
		}

		/// <summary>The step was added by hand: no step of a workflow design (WFLINK) made it.</summary>
		public bool IsManual
		{
			get { return WorkflowLink == null; }
		}

		/// <summary>The step's links to the action books it stands in (ITEMREL: PARENT_KEY, RELTYPE_KEY, SEQUENCE).</summary>
		public System.Data.DataSet PendingItemRelation
		{
			get
			{
				var ds = new System.Data.DataSet("ITEMREL");
				ds.Tables.Add(Application.ParamQuery("ITEMREL", "SELECT PARENT_KEY, RELTYPE_KEY, SEQUENCE FROM ITEMREL WHERE CHILD_KEY = {0} AND ITEMREL_DELETED IS NULL AND PARENT_KEY LIKE 'AB\\_%'", ItemKey).Copy());
				return ds;
			}
		}

		/// <summary>The running workflow the step is linked to (WFINSTANCELINK); null when none.</summary>
		public IGaltaNiaWFInstance WorkflowInstance
		{
			get
			{
				string[] saKeys = GetRelItemKeys("WORKFLOWINSTANCE", "WFINSTANCELINK", false);
				return saKeys == null || saKeys.Length == 0 ? null
					: Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(saKeys[0], Application, "WORKFLOWINSTANCE") as IGaltaNiaWFInstance;
			}
		}

		/// <summary>The step is due (DATE3) its delay in days (the setting WorkflowDelayField names the field) after it started (DATE1, else when it was made).</summary>
		public void CalculateDueDate()
		{
			DateTime dtStart = DornenoGlobal.ConvertNullToDate(ItemDataRow["DATE1"]);
			if (dtStart == DateTime.MinValue)
				dtStart = DornenoGlobal.ConvertNullToDate(ItemDataRow["ITEM_CREATED"]);
			string sDelayField = Application.Config.WorkflowDelayField;
			if (dtStart == DateTime.MinValue || string.IsNullOrEmpty(sDelayField) || !ItemDataRow.Table.Columns.Contains(sDelayField))
				return;
			ItemDataRow["DATE3"] = dtStart.Date.AddDays(Math.Floor(DornenoGlobal.ConvertNullToDouble(ItemDataRow[sDelayField])));
			Commit();
		}

		public string WorkflowInstanceKey
		{
			get
			{
				IGaltaNiaWFInstance diInstance = WorkflowInstance;
				return diInstance == null ? string.Empty : diInstance.ItemKey;
			}
		}

		/// <summary>The workflow's step (WORKFLOWLINK, relation WFLINK) the step was made from; null when none.</summary>
		public IGaltaNiaWFLink WorkflowLink
		{
			get
			{
				string[] saKeys = GetRelItemKeys("WORKFLOWLINK", "WFLINK", false);
				return saKeys == null || saKeys.Length == 0 ? null
					: Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(saKeys[0], Application, "WORKFLOWLINK") as IGaltaNiaWFLink;
			}
		}

		/// <summary>A decision (LinkType.Decision) is taken as NUM2 says.</summary>
		public LinkDecisionType DecisionType
		{
			get { return (LinkDecisionType)DornenoGlobal.ConvertNullToInt32(ItemDataRow["NUM2"]); }
		}

		/// <summary>The step is for a user role when its handler (TEXT3) is the name of a role (USRROLE).</summary>
		public WFActionHandlerType ActionHandlerType
		{
			get { return HandlerRoleKey.Length > 0 ? WFActionHandlerType.UserRole : WFActionHandlerType.User; }
		}

		private string HandlerRoleKey
		{
			get
			{
				DataTable dt = Application.ParamQuery("ITEM", "SELECT ITEM_KEY FROM ITEM WHERE ITEMTYPE_KEY = 'USRROLE' AND SUBJECT1 = {0} AND ITEM_DELETED IS NULL",
					DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT3"]));
				return dt.Rows.Count == 0 ? string.Empty : DornenoGlobal.ConvertNullAndTrim(dt.Rows[0][0]);
			}
		}

		/// <summary>The step's handler is still its role, not one of the role's users.</summary>
		public bool AssignedToUserRole
		{
			get { return ActionHandlerType == WFActionHandlerType.UserRole; }
		}

		/// <summary>The user is the step's handler (TEXT3: the user's full or user name); with bIncludeUserRoles also when
		/// the handler is a role the user is in.</summary>
		public bool CanHandleActivity(DornenoUser user, bool bIncludeUserRoles)
		{
			string sHandler = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT3"]);
			if (user == null || sHandler.Length == 0)
				return false;
			if (string.Compare(sHandler, user.FullName, true) == 0 || string.Compare(sHandler, user.UserName, true) == 0)
				return true;
			string sRoleKey = bIncludeUserRoles ? HandlerRoleKey : string.Empty;
			return sRoleKey.Length > 0 && Application.Item.ItemRelExists(sRoleKey, user.UserItemKey);
		}

		public bool UpdateByBulkActionXml(System.Xml.XmlDocument xdItemData, out int iCanArchive, bool bSkipMainItemMacroUpdate)
		{
			SkipMainItemMacroUpdate = bSkipMainItemMacroUpdate;
			return UpdateByBulkActionXml(xdItemData, out iCanArchive);
		}
	}

	/// <summary>A step of a workflow (WORKFLOWLINK) under its workflow.</summary>
	public partial class OGaltaNiaWFLink : OGaltaNia, IGaltaNiaWFLink
	{
		public OGaltaNiaWFLink() : base() { }

		public OGaltaNiaWFLink(string sItemKey, App app) : base(sItemKey, app) { }

		public IGaltaNiaWorkFlow Workflow
		{
			get { return Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(Application.Item.GetItemParent(ItemKey), Application, "WORKFLOW") as IGaltaNiaWorkFlow; }
		}
	}
}
