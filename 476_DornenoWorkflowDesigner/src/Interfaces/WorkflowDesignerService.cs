/*
 * Declares the WCF service contract that the designer calls to load, edit and save workflows, plus
 * the interfaces for a workflow and for each kind of link in it. Most operations take a token
 * string, which GetToken returns; GetToken, the storage-context pair, EndSaveWorkflow, WriteLog,
 * the book lookups, GetWFLinkPathsForWorkflowLink, GetActionTypeProperties and
 * GetCaseTypeTreeViewItems take none. Save-related work is split into BeginSaveWorkflow or
 * BeginSave, per-link commit and save operations, and EndSaveWorkflow, which receives the old and
 * new workflow keys. Every link interface extends IWorkflowLink, whose LinkType uses the LinkTypes
 * values and whose State uses ObjectState.
 */
using System.Collections.ObjectModel;
using System.ServiceModel;
using Dorneno.GaltaNia;
using Dorneno.Workflow.Designer.WCF;

namespace Dorneno.Workflow.Designer.Interfaces
{
	/// <summary>
	/// ServiceKnownType on an operation lets DataContractSerializer accept the listed types where
	/// that operation declares a base type. A subtype that is not listed on the operation cannot be
	/// deserialized there.
	/// </summary>
	[ServiceContract]
	public interface IWFDesignerService
	{
		/// <summary>
		/// Returns the string that the other operations take as sToken, including Authenticate.
		/// </summary>
		[OperationContract]
		string GetToken();

		/// <summary>
		/// sWFItemKey selects the workflow. PropertyEditorInfo and DropDownEditor are listed so
		/// that objects of those types inside the returned Workflow graph can be deserialized.
		/// </summary>
		[OperationContract]
		[ServiceKnownType(typeof(Workflow))]
		[ServiceKnownType(typeof(PropertyEditorInfo))]
		[ServiceKnownType(typeof(DropDownEditor))]
		Workflow GetWorkflow(string sToken, string sWFItemKey);

		[OperationContract]
		WorkflowLink GetWorkflowLinkFromType(string sToken, LinkTypes LinkType);

		[OperationContract]
		[ServiceKnownType(typeof(WorkflowLink))]
		WorkflowLink GetWorkflowLinkFromKey(string sToken, string sLinkkey);

		[OperationContract]
		[ServiceKnownType(typeof(WorkflowLink))]
		ObservableCollection<WorkflowLink> GetWorkflowLinks(string sToken, ObservableCollection<string> asLinkKeys);

		/// <summary>
		/// Receives the whole source link instead of a key and token, so the full link graph is
		/// serialized with the request.
		/// </summary>
		[OperationContract]
		[ServiceKnownType(typeof(WFLinkPath))]
		ObservableCollection<WFLinkPath> GetWFLinkPathsForWorkflowLink(WorkflowLink SourceLink);

		/// <summary>
		/// Both begin-save operations return a string. This one sends the entire Workflow graph,
		/// while BeginSave sends a WorkflowBeginSaveData instead.
		/// </summary>
		[OperationContract]
		[ServiceKnownType(typeof(Workflow))]
		string BeginSaveWorkflow(string sToken, Workflow oWorkflow);

		[OperationContract]
		[ServiceKnownType(typeof(WorkflowBeginSaveData))]
		string BeginSave(string sToken, WorkflowBeginSaveData data);

		[OperationContract]
		[ServiceKnownType(typeof(WorkflowLink))]
		[ServiceKnownType(typeof(WFLinkPath))]
		bool CommitLinkedPath(string sToken, ObservableCollection<WFLinkPath> WFLinkPathsToSave);

		[OperationContract]
		[ServiceKnownType(typeof(WorkflowLink))]
		WorkflowLink CommitWorkflowLink(string sToken, WorkflowLink WFLinkToSave, int iWFLinkSequence);

		/// <summary>
		/// SaveWorkflowLink sends the full link with its sequence number, while
		/// SaveUnchangedWorkflowLink sends only UnchangedWorkflowLinkData. Both return
		/// SaveWorkflowLinkResult and carry sSenderId.
		/// </summary>
		[OperationContract]
		[ServiceKnownType(typeof(WorkflowLink))]
		[ServiceKnownType(typeof(SaveWorkflowLinkResult))]
		SaveWorkflowLinkResult SaveWorkflowLink(string sToken, WorkflowLink WFLinkToSave, int iWFLinkSequence, string sSenderId);

		[OperationContract]
		[ServiceKnownType(typeof(UnchangedWorkflowLinkData))]
		[ServiceKnownType(typeof(SaveWorkflowLinkResult))]
		SaveWorkflowLinkResult SaveUnchangedWorkflowLink(string sToken, UnchangedWorkflowLinkData data, string sSenderId);

		[OperationContract]
		ObservableCollection<DropDownItem> GetListDataTable(string sToken, string sListType, string sSortField);

		[OperationContract]
		[ServiceKnownType(typeof(ListData))]
		ListData GetListData(string sToken, string sListType, string sSenderId);

		[OperationContract]
		[ServiceKnownType(typeof(ListSelected))]
		ListSelected GetListSelected(string sToken, string sListType, string sSelectedValue, string sSenderId);

		[OperationContract]
		[ServiceKnownType(typeof(BookItemType))]
		BookItemType GetBookItemType(string sBookKey, string sSenderId);

		[OperationContract]
		[ServiceKnownType(typeof(BookName))]
		BookName GetBookName(string sBookKey, string sSenderId);

		[OperationContract]
		[ServiceKnownType(typeof(SaveWorkflowLinkResult))]
		SaveWorkflowLinkResult LoadConditionsForAutomaticDecision(string sToken, WorkflowAutomaticDecisionLink wfLink, string sSenderId);

		/// <summary>
		/// The declared return type is ComputerActionProperties, and the listed subtypes are the
		/// ones the serializer can send in its place. A new properties subtype must be added both
		/// here and on GetComputerActionPropertiesData, or it cannot be returned.
		/// </summary>
		[OperationContract]
		[ServiceKnownType(typeof(WorkflowComputerActionLink))]
		[ServiceKnownType(typeof(ComputerActionProperties))]
		[ServiceKnownType(typeof(WebServiceCallProperties))]
		[ServiceKnownType(typeof(CreateMergeFileProperies))]
		[ServiceKnownType(typeof(ChangeSingleFieldProperties))]
		[ServiceKnownType(typeof(CreateHTMLEmailProperties))]
		[ServiceKnownType(typeof(CreateItemAndStartWorkflowProperties))]
		ComputerActionProperties GetComputerActionProperties(string sToken, WorkflowComputerActionLink WFComputerLink, ComputerActionCallMethods CallMethod, StandardActionTypes StandardAction);

		/// <summary>
		/// Same return contract as GetComputerActionProperties, but the link is identified by its
		/// item key instead of being sent whole.
		/// </summary>
		[OperationContract]
		[ServiceKnownType(typeof(ComputerActionProperties))]
		[ServiceKnownType(typeof(WebServiceCallProperties))]
		[ServiceKnownType(typeof(CreateMergeFileProperies))]
		[ServiceKnownType(typeof(ChangeSingleFieldProperties))]
		[ServiceKnownType(typeof(CreateHTMLEmailProperties))]
		[ServiceKnownType(typeof(CreateItemAndStartWorkflowProperties))]
		ComputerActionProperties GetComputerActionPropertiesData(string sToken, string sWFLinkItemKey, ComputerActionCallMethods CallMethod, StandardActionTypes StandardAction, string sSenderId);

		[OperationContract]
		DropDownFieldInfo GetListDataWithFieldInfo(string sToken, string sListType, string sSenderId);

		[OperationContract]
		ObservableCollection<CustomTreeViewItem> GetTreeViewItems(string sToken, string sParentKey);

		[OperationContract]
		ObservableCollection<DropDownItem> GetDecisionTableFromWorkflow(string sToken, string sSubworkflowKey);

		[OperationContract]
		[ServiceKnownType(typeof(WorkflowTableData))]
		WorkflowTableData GetResultTableDataForWorkflow(string sToken, string sWorkflowItemKey, string sSenderId);

		[OperationContract]
		bool WriteLog(ClientLogMetaData ClientLog);

		/// <summary>
		/// Returns a WorkflowStorageContext. ResetAppContextForStorage takes such a context back
		/// and reports the outcome as a bool.
		/// </summary>
		[OperationContract]
		[ServiceKnownType(typeof(WorkflowStorageContext))]
		WorkflowStorageContext SetAppContextForStorage();

		[OperationContract]
		[ServiceKnownType(typeof(WorkflowStorageContext))]
		bool ResetAppContextForStorage(WorkflowStorageContext WFContext);

		/// <summary>
		/// Returns nothing and takes the old and new workflow keys instead of a token.
		/// </summary>
		[OperationContract]
		[ServiceKnownType(typeof(Workflow))]
		void EndSaveWorkflow(string sOldWFKey, string sNewWFKey);

		[OperationContract]
		bool Authenticate(string sToken);

		[OperationContract]
		ActionTypeProperties GetActionTypeProperties(string sActionCodeKey);

		[OperationContract]
		ObservableCollection<CustomTreeViewItem> GetCaseTypeTreeViewItems();
	}
	/// <summary>
	/// Its BeginSaveWorkflow takes no token, unlike the service operation of the same name, and it
	/// also returns a string.
	/// </summary>
	public interface IWorkflow
	{
		WFLinkProcessingTime ProcessingTime
		{
			get;
			set;
		}

		string ResultTableKey
		{
			get;
			set;
		}

		WorkflowStartPointLink StartLink
		{
			get;
			set;
		}

		string StatusTableKey
		{
			get;
			set;
		}

		WFStartType WorkFlowStart
		{
			get;
			set;
		}

		bool SupportParallelWorkflow
		{
			get;
			set;
		}

		string ItemKey
		{
			get;
			set;
		}

		string WorkflowItemType
		{
			get;
			set;
		}

		string WorkflowName
		{
			get;
			set;
		}

		string BeginSaveWorkflow();
	}
	public interface IWorkflowAutomaticDecisionLink : IWorkflowDecisionLink, IWorkflowLink
	{
		AutomaticDecisionFilterTypes FilterType
		{
			get;
			set;
		}

		string ItemProfileKey
		{
			get;
			set;
		}

		/// <summary>
		/// Conditions has only a getter, so callers edit the collection in place instead of
		/// replacing it.
		/// </summary>
		ObservableCollection<AutomaticCondition> Conditions
		{
			get;
		}
	}
	public interface IWorkflowChecklistLink : IWorkflowDecisionLink, IWorkflowLink
	{
		/// <summary>
		/// Each name beside it (ChecklistName here; DecisionTableName, BookName, SubWorkflowName
		/// and ResultValue on the other link interfaces) is getter-only, while its key is settable.
		/// Callers can change only the key.
		/// </summary>
		string ChecklistItemKey
		{
			get;
			set;
		}

		string ChecklistName
		{
			get;
		}
	}
	public interface IWorkflowComputerActionLink : IWorkflowLink
	{
		ComputerActionCallMethods CallMethodType
		{
			get;
			set;
		}

		ComputerActionProperties Properties
		{
			get;
			set;
		}

		StandardActionTypes StandardAction
		{
			get;
			set;
		}
	}
	public interface IWorkflowEndPointLink : IWorkflowLink
	{
		string ResultValue
		{
			get;
		}

		string ResultValueItemkey
		{
			get;
			set;
		}
	}
	/// <summary>
	/// Base contract that every link interface in this file extends. State takes ObjectState
	/// values, where the default is ChangedOnClient and not Unknown.
	/// </summary>
	public interface IWorkflowLink
	{
		ObjectState State
		{
			get;
			set;
		}

		string ItemKey
		{
			get;
			set;
		}

		string ParentKey
		{
			get;
			set;
		}

		string Description
		{
			get;
			set;
		}

		string DesignerDescription
		{
			get;
			set;
		}

		string DesignerSubDescription
		{
			get;
			set;
		}

		ObservableCollection<WFLinkPath> LinkedPaths
		{
			get;
			set;
		}

		WFLinkForwarding LinkForwarding
		{
			get;
			set;
		}

		WFLinkHandling LinkHandling
		{
			get;
			set;
		}

		WFLinkProcessingTime LinkProcessingTime
		{
			get;
			set;
		}

		WFLinkPosition Location
		{
			get;
			set;
		}

		string StatusTableValueItemKey
		{
			get;
			set;
		}

		LinkTypes LinkType
		{
			get;
			set;
		}

		/// <summary>
		/// Loading the link itself and loading its LinkedPaths are separate calls. Commit reports
		/// its outcome as a bool.
		/// </summary>
		void LoadWorkflowLinkPaths();

		void Load();

		bool Commit();
	}
	public interface IWorkflowManualDecisionLink : IWorkflowDecisionLink, IWorkflowLink
	{
		string DecisionTableItemkey
		{
			get;
			set;
		}

		string DecisionTableName
		{
			get;
		}
	}
	/// <summary>
	/// This declares the same two members as IWorkflowEndPointLink, but the two interfaces are
	/// unrelated types, so one cannot be cast to the other.
	/// </summary>
	public interface IWorkflowSetProcessedLink : IWorkflowLink
	{
		string ResultValue
		{
			get;
		}

		string ResultValueItemkey
		{
			get;
			set;
		}
	}
	public interface IWorkflowSubWorkflowLink : IWorkflowDecisionLink, IWorkflowLink
	{
		string BookKey
		{
			get;
			set;
		}

		string BookName
		{
			get;
		}

		string DecisionTableKey
		{
			get;
		}

		string SubWorkflowItemKey
		{
			get;
			set;
		}

		string SubWorkflowName
		{
			get;
		}
	}
	public interface IWorkflowWaitLink : IWorkflowLink
	{
		WaitingTypeProperties Properties
		{
			get;
			set;
		}

		WaitingType WaitingType
		{
			get;
			set;
		}
	}
}
