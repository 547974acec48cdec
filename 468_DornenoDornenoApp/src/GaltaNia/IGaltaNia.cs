using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Xml;
using System.Xml.Xsl;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.EvdaBex.Ztc;
using Dorneno.Search.Entities;
using Dorneno.DornenoApp.Email;
using Dorneno.EldeTra.Interfaces;

namespace Dorneno.GaltaNia
{
	/// <summary>The progress callback of an import by GaltaNiaXml (429), named under this namespace by its callers.</summary>
	public static class GaltaNiaXml
	{
		public delegate void StatusCallbackHandler(int iPercentage, int iRecordsDone, int iTotalRecords);
	}

	/// <summary>Implemented by GaltaNiaXml (429).</summary>
	public interface IGaltaNiaXml
	{
		event GaltaNiaXml.StatusCallbackHandler StatusCallback;
		void Init(IGaltaNia it);
		string ImportBook { get; set; }
		string TransformationFile { get; set; }
		bool CreateXmlFromCSVOrText(string sFilePath, char cDelim, string sBookType);
		bool CreateXmlFromCSVOrText(string sFilePath, char cDelim, string sBookType, out string sLogFile, bool bValidateItems);
		int ImportFile(string sXmlFile);
		int ImportFile(string sXmlFile, XsltArgumentList arglist);
		int ImportFile(string sXmlFile, XsltArgumentList arglist, XslTransform xslt);
		int Import(XmlDocument xdDoc);
		int ImportNode(XmlNode xnNode, string sParentKey, string sItemType, string sLinkTo = "", string sLinkToRelType = "", bool bLinkFilesAsScan = false, bool bDeleteFiles = true, bool bUnlinkParent = false, string sUnlinkRelType = "", bool bUpdateOnly = false);
		bool Validate(XmlDocument xdDoc);
		string Export();
		string Export(int iExportSub);
		string Export(string sItemKey);
		string Export(string sItemKey, int iExportSub);
		string CreateItemPrintXML();
		string CreateItemPrintXSL();
	}
	/// <summary>Implemented nowhere in the first commit; its callers' members are not written yet.</summary>

	public partial interface IGaltaNiaTemplate : IGaltaNiaBlob
	{
		/// <summary>Lets the profile (sRelType "ITEMPROFILE_KEY") or book ("CONTAINER_KEY") use the template.</summary>
		void InsertTemplateRelation(string sRelType, string sKey);
		string TemplateName { get; }
		string TemplateFileName { get; }
		string TemplateFilePath { get; }
		string OutputFileExtension { get; }
		bool IsContentControlTemplate { get; }
		bool IsWVDTemplate { get; }
		bool IsExternalTemplate();
		bool CanUseClientMerge();
		bool IsAvailableInProfile(string sItemProfileKey);
		Dorneno.EvdaBex.IDornenoFileGenerator CreateExternalFileGenerator();
		/// <summary>A new template of that name in the book (DOCUMENTTEMPLATE when none is given) for the item type, on the
		/// file of that name in that folder (under DOTROOT); bCommit stores it at once.</summary>
		bool NewItem(string sParentKey, string sTemplateName, string sItemType, string sFileName, string sPath, bool bCommit);
		/// <summary>A new template of that name without a file, stored at once.</summary>
		bool NewItem(string sTemplateName);
		/// <summary>A new template of that name for the item type in DOCUMENTTEMPLATE, without a file, stored at once.</summary>
		new bool NewItem(string sTemplateName, string sItemType);
	}

	/// <summary>The kind of a decision step (its NUM1): by how it is taken (no file numbers them), or numbered as the step kinds of LinkType.</summary>
	public enum LinkDecisionType
	{
		/// <summary>No kind found yet (a workflow view's node before it is read).</summary>
		NotDefined = 0,
		Choice = 1,
		Checklist = 2,
		Form = 3,
		ChecklistDecision = 20,
		SubWorkflowDecision = 21,
		ManualDecision = 22,
		AutomaticDecision = 23,
		// the names the site (012, 458) gives them: a decision the handler takes (as a decision instance's NUM2 says,
		// Choice; in a workflow view's node, ManualDecision), on a checklist, on a sub workflow, taken automatically
		Beslissing = Choice,
		Manual = Choice,
		edlkdecManualDecision = Choice,
		ldtHandler = ManualDecision,
		ldtChecklist = Checklist,
		DecisionTable = Checklist,
		ldtSubWfLink = SubWorkflowDecision,
		SubWorkflow = SubWorkflowDecision,
		SubworkflowInstance = SubWorkflowDecision,
		WorkflowLink = AutomaticDecision,
		/// <summary>A decision step that is an action, and one asked again (no file numbers them).</summary>
		Action = 30,
		Question_Repeat = 31,
		/// <summary>The notices a decision form shows: before the decision, the decision document checked out by
		/// someone, the decision recorded (no file numbers them; they are not stored).</summary>
		PreDecision = 40,
		CheckedOut = 41,
		Checkout = CheckedOut,
		RecordDecision = 42,
		/// <summary>The MideTec site's (011) kinds: a step only acknowledged (its decision fields TEXT5/TEXT7 hidden), and a
		/// validating decision (no file numbers them).</summary>
		Ok = 32,
		Validative = 33
	}

	/// <summary>Who a step is for: a user, or a user role (one of whose users takes it on).</summary>
	public enum WFActionHandlerType
	{
		User,
		UserRole,
		// the MideTec site's (011) name
		USERROLE = UserRole
	}

	/// <summary>A decision step: a step (IGaltaNiaWFLinkInstance) whose kind of decision NUM2 gives.</summary>
	public partial interface IGaltaNiaDecisionLinkInstance : IGaltaNiaWFLinkInstance
	{
		LinkDecisionType DecisionType { get; }
		/// <summary>The step's checklist and its answers (for a checklist decision).</summary>
		Dorneno.EvdaBex.DornenoChecklistInstance ChecklistInstance { get; }
	}

	public partial interface IGaltaNiaWFLinkInstance : IGaltaNia
	{
		/// <summary>The step is done (PROCESSED).</summary>
		bool IsCompleted { get; }
		/// <summary>The step's main item is postponed (a running POSTPONEMENT).</summary>
		bool IsSuspended { get; }
		/// <summary>The step waits to be handled: neither done nor postponed.</summary>
		bool IsActive { get; }
		/// <summary>The step was added by hand, not made from a step of a workflow design.</summary>
		bool IsManual { get; }
		/// <summary>The item (case or document) the workflow runs for.</summary>
		IGaltaNia MainItem { get; set; }
		/// <summary>The key of the item the workflow runs for.</summary>
		string MainItemKey { get; }
		Dorneno.DornenoApp.WorkFlow.LinkType LinkInstanceType { get; }
		/// <summary>The step's links to its action books (ITEMREL: PARENT_KEY, RELTYPE_KEY, SEQUENCE).</summary>
		System.Data.DataSet PendingItemRelation { get; }
		/// <summary>Saving the step does not recompute the main item's macros.</summary>
		bool SkipMainItemMacroUpdate { get; set; }
		void CalculateDueDate();
		/// <summary>The running workflow the step belongs to.</summary>
		IGaltaNiaWFInstance WorkflowInstance { get; }
		string WorkflowInstanceKey { get; }
		/// <summary>The workflow's step (WORKFLOWLINK) this one was made from; null when none.</summary>
		IGaltaNiaWFLink WorkflowLink { get; }
		WFActionHandlerType ActionHandlerType { get; }
		/// <summary>The step waits for one of its role's users to take it on.</summary>
		bool AssignedToUserRole { get; }
		bool CanHandleActivity(DornenoUser user, bool bIncludeUserRoles);
		/// <summary>As IGaltaNia.UpdateByBulkActionXml, without recomputing the main item's macros when asked.</summary>
		bool UpdateByBulkActionXml(System.Xml.XmlDocument xdItemData, out int iCanArchive, bool bSkipMainItemMacroUpdate);
	}

	public partial interface IGaltaNiaWorkFlow : IGaltaNia
	{
		/// <summary>The workflow is one of a partner's case type, whose steps only their handlers may take.</summary>
		bool IsPartnerCasetypeWorkflow { get; }
		/// <summary>Starts the workflow for the item.</summary>
		void AddInstanceToItem(IGaltaNia diItem);
		/// <summary>Starts a workflow without steps laid down for the item, to which steps are added by hand.</summary>
		IGaltaNiaWFInstance AddManualWorkflow(string sMainItemKey, bool bCommitMainItem);
		/// <summary>The item type the workflow is run for.</summary>
		string WorkflowType { get; set; }
		/// <summary>The workflow's name (TEXT1).</summary>
		string WorkflowName { get; }
		/// <summary>Makes the workflow (when it is new) from a workflow file (DornenoWorkflow: Name, Type, its links):
		/// IMPORT_SUCCESS, or what was wrong with the file.</summary>
		string ImportWorkflow(string sFilePath);
	}

	/// <summary>How a workflow is started for an item (its NUM2), numbered as the designer (476) numbers them.</summary>
	public enum WFStartType
	{
		Synchronous = 1,
		Asynchronous = 2
	}

	public partial interface IGaltaNiaWFInstance : IGaltaNia
	{
		string WorkflowName { get; }
		void CalculateDueDate();
		/// <summary>Adds a step by hand; the caller fills and commits it.</summary>
		IGaltaNia AddManualActivity();
		System.Data.DataSet GetVisibleWorkflowLinkInstances(bool bIncludeWatch = false);
	}

	public partial interface IGaltaNiaWFLink : IGaltaNia
	{
		/// <summary>The workflow the step is part of.</summary>
		IGaltaNiaWorkFlow Workflow { get; }
	}

	public partial interface IGaltaNiaChecklist : IGaltaNia
	{
		/// <summary>The checklist's general description (SUBJECT1).</summary>
		string Description { get; set; }
		/// <summary>Hides the checklist (BOL1), or shows it again.</summary>
		void MarkHidden(bool bHidden);
	}

	/// <summary>A check's flags are its BOL1 to BOL4 (no file names their columns).</summary>
	public interface IGaltaNiaCheck : IGaltaNia
	{
		bool IsOptional { get; set; }
		bool IsAutomatic { get; set; }
		bool IsDefaultEmpty { get; set; }
		bool AnswerDoesNotAffectOutcome { get; set; }
		/// <summary>The check's description as it reads in that language (the SINGULAR DORNENO_STRING of its STRING_KEY).</summary>
		void SetDescription(string sDescription, string sLanguage);
	}

	public interface IGaltaNiaChapter : IGaltaNia
	{
	}

	public interface IGaltaNiaDecisionChapter : IGaltaNia
	{
	}

	public interface IGaltaNiaRule : IGaltaNia
	{
		/// <summary>The rule's conditions (NAME, OPERATOR, VALUE, COMPOSITE), and the same table empty.</summary>
		System.Data.DataTable GetConditionsAsDataTable();
		System.Data.DataTable CreateEmptyTable();
		/// <summary>The fields the rule's report highlights (NAME, PROFILE), and the same table empty.</summary>
		System.Data.DataTable GetHighlightedFieldsAsDataTable();
		System.Data.DataTable CreateEmptyTableForHighlightedFields();
	}

	public interface IGaltaNiaActionLinkInstance : IGaltaNia
	{
	}

	public interface IGaltaNiaWaitPointLinkInstance : IGaltaNiaWFLinkInstance
	{
		/// <summary>Whether what the step waits for has come.</summary>
		bool WaitCompleted();
		/// <summary>Whether the step's workflow instance is no longer linked to its item.</summary>
		bool IsUnlinked { get; }
	}

	/// <summary>Implemented by OGaltaNia.</summary>
	public interface IGaltaNia
	{
		bool SendAsEmail(string sTo,string sCC,bool bSendCopy,string sSubject,string sBodyText);
		string GetEmailSubject();
		bool SetItemParams(string[] asValues);
		bool IsProcessed { get; }
		string CalculateFileNameMacro();
		string CalculateFileNameMacro(string sDocItemKey);
		void CorrectFolderTableFieldValue(IGaltaNia diLinkedItem);
		ArrayList GetRelatedDocumentItems();
		string[] GetRelItemKeys(string sRelItemType, string sRelType, bool bIsParent, GetRelItemKeysParameters oParameters);
		string PrimaryRelatedItems(string sItemType);
		List<string> ExclusiveChildKeys(string sChildType, string sRelType = null, string sItemFilterCondition = null, string sOrderBy = null);
		bool IsExclusiveChild(string sChildKey, string sRelType);
		void CopyLinkFields(string sRelItemKey);
		void CopyFieldsFromSource(IGaltaNia Source);
		void CopyFieldsFromSource(IGaltaNia Source, string sFieldsNotToCopy);
		void CopyFieldsFromSource(IGaltaNia Source, string sFieldsNotToCopy, bool bSkipCommit);
		bool CopyRelatedItem(IGaltaNia diSource, string sRelatedItemtype);
		bool CopyRelatedItem(IGaltaNia diSource, string sRelatedItemtype, string sRelatedItemKeysToCopy);
		bool ChangedItemFields(DataRow drItemData, out ArrayList oFields, out ArrayList oValues, bool bUpdatedataRow = false, bool bSkipScriptRemoval = false);
		bool ItemFieldChanged(string sFieldNames);
		string ValidateItem();
		string ValidateItem(DornenoProfile.ValidateItemFormat format);
		string ValidateItem(System.Collections.Hashtable htItemFields, DornenoProfile.ValidateItemFormat format);
		void CacheReset();
		bool Locked();
		void UndeleteItem();
		void UndeleteItem(bool bUnDeleteRelation);
		void SetTimestamp();
		void SetTimestamp(String sTimeStamp);
		bool HasWorkflow(string sMainItemBookKey);
		bool HasWorkflow();
		bool CanLinkWorkflow(bool bSetSingleton = false);
		bool CanLinkWorkflowInBackground();
		void ClearWorkflowSingleton();
		String SqlFieldList(DornenoProfile.ProfileType ptProfileType, String sTablePrefix);
		String SqlFieldList(DornenoProfile.ProfileType ptProfileType, String sTablePrefix, String sItemType, bool bDistinctItemKey);
		String SqlFieldList(DornenoProfile.ProfileType ptProfileType, String sTablePrefix, String sItemType);
		void AddDefaultFields(DornenoStringList dslFieldList, string sItemType, string sTablePrefix);
		bool NewItem(string sParentKey, string sItemType);
		bool NewItem(string sParentKey, string sItemType, string sItemKey);
		bool NewItemFrom(string sSourceItemkey, string sParentKey, string sItemType);
		void CacheReset(string strParentKey, string sItemType);
		void Commit();
		void AddOrUpdateExternalSearchIndex();
		void DeleteExternalSearchIndex();
		string LastError { get; }
		void SetItemAsProcessed(bool bCommit=true);
		bool SetItemFilter(string sFilterFields, string sFilterValues);
		string OrganizationalUnitId { get; }
		void SetProgressCallback(Func<int, int, bool> callback);
		bool IndexChildRecords { set; get; }
		bool ActiveDecisionMakingDocumentLinked { get; }
		void UpdateRelType(string sLinkedItemKey, string sNewRelType, bool bWasParent);
		void LinkSelection(string sSelectionKey, bool bLinkAsParents);
		void LinkSelection(string sSelectionKey, bool bLinkAsParents, bool bClearSelection, bool bRecalcMacros);
		void LinkSelection(string sSelectionKey, bool bLinkAsParents, bool bClearSelection, bool bRecalcMacros, string sRelType);
		void LinkSelection(string sSelectionKey, bool bLinkAsParents, bool bClearSelection, bool bRecalcMacros, string sRelType, string sItemRelExtra);
		void UnlinkSelection(string sSelectionKey, bool bWereLinkedAsParents);
		void UnlinkSelection(string sSelectionKey, bool bWereLinkedAsParents, bool bClearSelection);
		void UnlinkSelection(string sSelectionKey, bool bWereLinkedAsParents, bool bClearSelection, string sRelTypeKey);
		void UnlinkSelection(string sSelectionKey, bool bWereLinkedAsParents, bool bClearSelection, string sRelTypeKey, out int iSucceededUnlinkedCount);
		string FolderTableField();
		string FolderTableField(out string sRelFolderField);
		string LbCatalogTableField { get; }
		string CustomItemTypeTableField(string sCustomItemType);
		IGaltaNiaContainer Container { get; set; }
		string GetLinkedItemKeyFromFieldValue(string sRelatedItemType);
		string AddressTableField { get; }
		string ContactTableField { get; }
		string MainLinkedItemKey(string sLinkedItemType);
		string GetActItemReference();
		string GetActItemReference(bool bSeqOrMarkFirst);
		string GetActItemReferenceWithoutBookName();
		void SetItemFromParent(string sChildType);
		void SetItemFromParent(string sChildType, int iStartRecord, int iMaxRecords);
		void SetItemFromParent(string sChildType, string sRelType);
		void SetItemFromParent(string sChildType, string sRelType, Dorneno.GaltaNia.GaltaNia.ItemIncludeDeletedRecords idrIncludeDeleted);
		void SetItemFromParent(string sChildType, string sRelType, int iStartRecord, int iMaxRecords);
		void SetItemFromParent(string sChildType, string sRelType, int iStartRecord, int iMaxRecords , Dorneno.GaltaNia.GaltaNia.ItemIncludeDeletedRecords idrIncludeDeleted);
		void SetItemFromParent(string sChildType, string sRelType, int iStartRecord, int iMaxRecords , Dorneno.GaltaNia.GaltaNia.ItemIncludeDeletedRecords idrIncludeDeleted, string sTableAlias);
		void SetItemFromRel(string sRelItemType, string sItemRelType, bool bRelItemIsChild, int iStartRecord, int iMaxRecords);
		string CheckedOutBy { get; }
		App.BookProperty BookProperties { get; set; }
		App.BookProperty ParentBookProperties { get; }
		App.BookListTypes BookListType { get; set; }
		bool DisableWFOnInvisibleItem { get; }
		App.CheckInOutStatus MayCheckInOutItem();
		string UpdateCheckInOutStatus(bool bCheckOut);
		IGaltaNiaXml Xml { get; set; }
		DornenoProfile ListFields { get; }
		bool IsDeleted { get; }
		bool IsArchived { get; }
		string Timestamp { get; }
		string GetHierarchicalBookKeys(string sNeededRight);
		void SetItemFromRel(string sRelItemType, string sItemRelType, bool bRelItemIsChild, int iStartRecord, int iMaxRecords, Dorneno.GaltaNia.GaltaNia.ItemIncludeDeletedRecords idrIncludeDeleted);
		string GetPossibleHierachicalBookKeys(string sParentKey);
		string GetPossibleHierachicalBookKeys(string sParentKey, bool bHierarchicalSubBook);
		string GetPossibleHierarchicalBookKeys(string sParentKey, string sNeededRights);
		string SetLinkedProfile(string sRelItemType, string sFirstLinkedItemKey);
		string FirstLinkedItemKey { get; }
		string ItemKeyInDataset(string sFilter);
		DataSet ItemDataSet { get; set; }
		BookSearchResult ExternalSearchBookSearchResult { get; set; }
		string ChildType { get; }
		string RelType { get; }
		bool KeysOnly { get; set; }
		bool AllFields { get; set; }
		string FieldList { get; set; }
		string ChildXml { get; }
		string GetAutomaticWorkflow();
		string GetAutomaticWorkflow(out DefaultWorklowASyncSettings wasASyncSetting);
		string LinkAutomaticWorkflow();
		string LinkAutomaticWorkflow(string sAutomaticWFKey);
		string LinkAutomaticWorkflow(string sAutomaticWFKey, out Dorneno.DornenoApp.WorkFlow.WorkflowLinkError WorkflowLinkErrorMessage);
		bool SetItemVisible(bool bVisible);
		Dorneno.GaltaNia.GaltaNia.ItemVisibleState GetItemVisible();
		string GenerateBarcode();
		bool SendAsEmail(SendEmailParameter EmailParam);
		bool SendAsEmail(SendEmailParameter EmailParam, Dorneno.GaltaNia.GaltaNia.IncludeItemFieldType FieldsToEmail);
		SendEmailParameter AppendMailBody(SendEmailParameter EmailParam, Dorneno.GaltaNia.GaltaNia.IncludeItemFieldType FieldsToEmail);
		void LinkItemByKey(string sItemKeyToLink, string sRelType, bool bLinkAsParent, long lSequence, bool bPrimaryRel, string sItemTypeToLink, ref string sRelItemKey, string sItemRelExtra, string sRoleKey);
		void UnlinkItemByKey(string sItemKeyToUnlink, string sRelType, bool bWasParent);
		void UnlinkItemByKey(string sItemKeyToUnlink, string sRelType, bool bWasParent, string sItemRelExtra);
		bool Archive(bool bArchive);
		bool Archive(bool bArchive, bool bArchiveLinked);
		string ItemDescription { get; }
		string CreateItemPrintHTML();
		string FolderTab { get; set; }
		bool IsMainItemType { get; }
		bool IsWorkflowMainItemType { get; }
		bool IncludeCharFilter { get; set; }
		bool DetectMultiLevelTableKeys { get; set; }
		Hashtable PreviousMultiLevelTableValues { get; }
		int UnfilteredRecordCount { get; }
		string LetterTemplateKey { get; }
		string ContainerItemKey { get; }
		DataSet GetRoleDataSet();
		System.Collections.Hashtable RefCopySelectedRoleLinkedItems { get; set; }
		string GetFirstBlobKey();
		IGaltaNia ValidationSettings { get; }
		bool SetItemRelExtension(string sItemKeyToLink, string sItemTypeToLink, string sRelTypeKey, bool bLinkAsParent);
		void LinkItemByKey(string sItemKeyToLink, string sRelType, bool bLinkAsParent);
		void LinkItemByKey(string sItemKeyToLink, string sRelType, bool bLinkAsParent, long lSequence);
		void LinkItemByKey(string sItemKeyToLink, string sRelType, bool bLinkAsParent, bool bPrimaryRel);
		void LinkItemByKey( string sItemKeyToLink, string sRelType, bool bLinkAsParent, long lSequence, bool bPrimaryRel);
		void LinkItemByKey(string sItemKeyToLink, string sRelType, bool bLinkAsParent, string sItemTypeToLink);
		void LinkItemByKey(string sItemKeyToLink, string sRelType, bool bLinkAsParent, string sItemTypeToLink, string sItemRelExtra);
		void LinkItemByKey( string sItemKeyToLink, string sRelType, bool bLinkAsParent, long lSequence, bool bPrimaryRel, string sItemTypeToLink);
		void LinkItemByKey(string sItemKeyToLink, string sRelType, bool bLinkAsParent, long lSequence, bool bPrimaryRel, string sItemTypeToLink, ref string sRelItemKey);
		void LinkItemByKey(string sItemKeyToLink, string sRelType, bool bLinkAsParent, long lSequence, bool bPrimaryRel, string sItemTypeToLink, ref string sRelItemKey, string sItemRelExtra);
		bool UpdateByBulkActionXml(System.Xml.XmlDocument xdItemData, out int iCanArchive);
		int AllUserRights { get; set; }
		bool PdfFormAttached();
		void SetFormFieldProperties(DataRow drField, string sFieldName);
		string DefaultTemplateKey { get; }
		bool IsEmailItem { get; }
		bool DestroyItem();
		string GenerateChangeHistory(string sTargetXslFile);
		string GenerateChangeHistory(string sTargetXslFile, Dorneno.GaltaNia.GaltaNia.AuditHistoryFormat afHistoryFormat);
		IGaltaNiaRelExtension RelExtension { get; set; }
		DataTable GetRelItemsForTabs();
		DataTable GetRelItemsForTabs(string sItemType);
		bool UpdateByEditFormXml(XmlDocument xdItemData);
		void UpdateItemFromContentControl(XmlDocument xdItemData);
		int FullDataSetCount { get; set; }
		bool CountFullDataSetCount { get; set; }
		string GetExclusiveHierarchicalSubBookKeys(string sExclusiveSubBookName, string sSelectedExclusiveItemKey, BookSearchRequest bsRequest);
		void SearchSubBooks(int iStartRecord, int iMaxRecords, string sNeededRights);
		bool MoveChildItems(string[] sChildItemKeys, string sChildItemType);
		bool MoveChildItems(string[] sChildItemKeys, string sTargetKey, string sChildItemType);
		string OrderBy { get; set; }
		void DeleteItem();
		void DeleteItem(DateTime dtDateOfDeletion);
		void DeleteItem(string sSqlEncodedDateTime);
		void SetItemFromRel(string sRelItemType, string sItemRelType, bool bRelItemIsChild, int iStartRecord, int iMaxRecords, GaltaNia.ItemIncludeDeletedRecords idrIncludeDeleted, string sTableAlias);
		DataRow ItemDataRow { get; }
		DornenoRights Rights { get; }
		string OrderByItemRelExtensionField { get; set; }
		bool UseStrictFilterCondition { get; }
		IGaltaNiaDisplayContext DisplayContext { get; }
		string RefCopySkipItemTypes { get; set; }
		bool AddBookFields { get; set; }
		Dorneno.DornenoApp.Item.ProgressChanged onLinkItemProgressChanged { get; set; }
		string ExternalIdentifierType { get; set; }
		bool InheritFolderItemType { get; }
		bool CanSign { get; }
		bool CanBeSigned { get; }
		CanArchiveStatusCode CanArchive();
		void Reset();
		bool MoveItem(string sNewParentkey, string sParentType, string sChildType);
		bool MoveItem(string sNewParentKey, ref bool bRenumber);
		bool MoveItem(string sNewParentKey, string sParentType, string sChildType, ref bool bRenumber);
		System.ComponentModel.BindingList<Dorneno.GaltaNia.Note> ItemNotes { get; }
		int AddNote(string sNote, Note.enNoteType nt);
		String UpdateNote(string sNoteKey, string sNote);
		String UpdateNote(string sNoteKey, string sNote, bool bCommit);
		string LoadString(string sStringID);
		string LoadString(string sStringID, string sLanguage);
		string StringList { get; set; }
		string GetCheckOutAlert();
		string GetCheckOutAlert(bool bOnlyList);
		void Init(string sItemKey, Dorneno.DornenoApp.App app);
		void Init(string sItemKey);
		void Init();
		Dorneno.DornenoApp.App Application { get; set; }
		string ItemKey { get; set; }
		string Memo { get; set; }
		string XmlData { get; set; }
		bool XmlDataChanged { get; }
		string XsdSchema { get; set; }
		string XslFileName { get; set; }
		void CommitMemo();
		Dorneno.EvdaBex.DornenoFilter Filter { get; set; }
		int TableLevel { get; set; }
		string ItemType { get; set; }
		bool DoNotUpdateItemCreatedNullValue { get; set; }
		bool AreHandledItemsReadOnly();
		string StringKey { get; set; }
		string ItemType2 { get; set; }
		string ItemProfileKey { get; }
		string ItemParentProfileKey { get; }
		string ParentItem { get; set; }
		bool Exists { get; }
		bool ExistsOrDeleted { get; }
		bool AllowDeleted { get; set; }
		Dorneno.EvdaBex.DornenoProfile FormFields { get; }
		Dorneno.GaltaNia.GaltaNia.RelTypeInfo GetRelTypeInfo(string sParentKey, string sChildType);
		Dorneno.GaltaNia.GaltaNia.RelTypeInfo GetParentRelTypeInfo(string sParentType);
		bool DisableMathMacros { get; set; }
		bool DisableUpdateLinkedMathMacros { get; set; }
		bool RecalcAndCommitMathMacros();
		bool RecalcAndCommitMathMacros(bool bCommitAllChanges);
		bool RecalcAndCommitLinkedMathMacrosInChildren(string sChildItemType, string[] asExcludeItemKeys);
		bool RecalcAndCommitMathMacros(bool bCommitAllChanges, out ArrayList oFields, out ArrayList oValues);
		bool HasChildren(string sChildType, string sRelType);
		bool HasChildren(string sChildType);
		bool HasParents(string sParentType);
		bool HasParents(string sParentType, string sRelType);
		int CountChildren(string sChildType, string sRelType);
		int CountChildren(string sChildType);
		string PrimaryRelatedItems();
		string[] GetRelItemKeys(string sRelItemType, string sRelType, bool bIsParent);
		string[] GetRelItemKeys(string sRelItemType, string sRelType, bool bIsParent, string sItemFilterCondition);
		string[] GetRelItemKeys(string sRelItemType, bool bIsParent, Dorneno.GaltaNia.GaltaNia.ItemRelIncludeRecords irInclude);
		string[] GetRelItemKeys(string sRelItemType, string sRelType);
		string[] GetRelItemKeys(string sRelItemType, string sRelType, GetRelItemKeysParameters oParameters = null, bool useSkipDeletedRelations = true);
	}

	/// <summary>Implemented by OGaltaNiaAction.</summary>
	public interface IGaltaNiaAction : IGaltaNia
	{
		bool Explanatory { get; }
		ActionExecutionType UseWorkflow { get; }
		string Description { get; }
		double DueTerm { get; }
		bool CalculateInWorkdays { get; }
		string RappelSetting { get; }
	}

	/// <summary>Implemented by OGaltaNiaActivity.</summary>
	public interface IGaltaNiaActivity : IGaltaNia
	{
		IGaltaNia MainItem { get; set; }
		string LinkNewActivityToItem(IGaltaNia diItem);
		bool UserMayHandle(DornenoUser du);
		bool CreatedFromForwardedAction { set; get; }
		bool AddingStandardRoute { set; get; }
	}

	/// <summary>Implemented by OGaltaNiaAddress.</summary>
	public interface IGaltaNiaAddress : IGaltaNia
	{
		void DeleteItem();
		string ItemType { get; set; }
		void DeleteItem(string sTimeStamp);
		DataSet GetContacts();
		bool MergeAddress(string sAdrKeys);
	}

	/// <summary>Implemented by OGaltaNiaAdminContainer.</summary>
	public interface IGaltaNiaAdminContainer : IGaltaNia
	{
		void AddNonItemToContainer(string sItemKey, string sTable);
		bool NewAdminContainer(string sParentKey, string sAdminContainerName);
		bool NewAdminContainer(string sParentKey, string sAdminContainerName, string sFields, string sValues);
		bool Rename(string sAdminContainerName);
		int FixArchivedWorkflowEntries();
		void FixArchivedChecklistEntries();
		bool UpdateOtherValues(string sFields, string sValues);
	}

	/// <summary>Implemented by OGaltaNiaAdminData.</summary>
	public interface IGaltaNiaAdminData : IGaltaNia
	{
		string ItemType { set; get; }
		string ItemProfileKey { get; }
	}

	/// <summary>Implemented by OGaltaNiaAdminLevel.</summary>
	public interface IGaltaNiaAdminLevel : IGaltaNia
	{
		string Name { get; set; }
		GaltaNiaAdminLevel.AdminRightResult GetAdminLevelRight( string sAdminNodeKey, string sAdminLevelKey );
		GaltaNiaAdminLevel.AdminRightResult GetAdminLevelRight(string sAdminNodeKey, string sAdminLevelKey, bool bUseCache);
		void SetAdminLevelRight( string sAdminNodeKey, string sAdminLevelKey, bool bAllowAccess );
		void SetAdminLevelRight( string sAdminNodeKey, string sAdminLevelKey, bool bAllowAccess, GaltaNiaAdminLevel.AdminNodeType nodeType );
		void SetAdminLevelRight(string sAdminNodeKey, string sAdminLevelKey, bool bAllowAccess, GaltaNiaAdminLevel.AdminNodeType nodeType, bool bAdjustTreeRights);
		void SetDefaultAdminLevelRights( string sAdminNodeKey );
		void ResetDefaultAdminLevels();
	}

	/// <summary>Implemented by OGaltaNiaApprovalRoute.</summary>
	public interface IGaltaNiaApprovalRoute : IGaltaNia
	{
		DataSet GetApprovalRoutes(string sOrganizationalUnitId);
	}

	/// <summary>Implemented by OGaltaNiaApprovalRouteDetails.</summary>
	public interface IGaltaNiaApprovalRouteDetails : IGaltaNia
	{
	}

	/// <summary>Implemented by OGaltaNiaBlob.</summary>
	public interface IGaltaNiaBlob : IGaltaNia
	{
		string ToPDF();
		void CopyBlobToFile(string sTargetFile);
		long GetFileSize();
		string GetFileName();
		string GetFileName(string sItemKey);
		bool FileExists { get; }
		bool IsRemote { get; }
		long GetFileSize(string sItemKey);
		DateTime GetFileModifiedDate(string sItemKey);
		DateTime GetFileModifiedDate(string sItemKey, bool bUseUTCTime);
		DateTime GetFileModifiedDate(bool bUseUTCTime);
		DateTime GetFileModifiedDate();
		DateTime GetFileCreatedDate(string sItemKey);
		DateTime GetFileCreatedDate(string sItemKey, bool bUseUTCTime);
		DateTime GetFileCreatedDate(bool bUseUTCTime);
		DateTime GetFileCreatedDate();
		string[] StoreScan(string sTIF, string sParentItemType);
		string[] StoreScan(string sTIF, string sParentItemType, bool bIsPDF);
		string[] StoreScan(string[] sPages);
		void UpdateBlobMetaData();
		void CreateFirstVersionFile(string sTargetFile);
		bool StoreTemplateFile(string sFilePath, string sTargetName);
		bool StoreTemplateFile(string sFilePath, string sTargetName, bool bCreateBlankFile);
		string LocalPath { get; }
		string OriginalFilePath { get; }
		string GetDefaultFileName(string sExtension);
		bool Update(string sFileOnClient, bool bCreateNewVersion, bool bCompressed);
		bool Update(string sFileOnClient, bool bCreateNewVersion);
		DataSet GetFileVersionDataSet();
		DataSet GetFileVersionDataSet(out DataRelation drVersionToRepresentations);
		bool UseVersionManagement { get; }
		bool HasPDF { get; set; }
		void ProcessConvertedPdf(string sTempPdfFile);
		bool ProcessConvertedPdf(string sTempPdfFile, bool bSignedPdf);
		bool CreateFileFromTemplate(string sTemplateKey, out string sTemplateFilePath, out string sDataSource);
		bool CreateFileFromTemplate(string sTemplateKey, out string sTemplateFilePath, out string sDataSource, out string sExternalUrl);
		string GetTemplateDataSourcePath(string sParentItemKey, Dorneno.GaltaNia.IGaltaNiaTemplate diTemplate);
		/// <summary>The signing service's signatures have no expiry (it is not written while the service is on).</summary>
		bool UpdateAfterSign(string sSigner, string sSignerFullName, DateTime dtSignedDate, DateTime dtExpiryDate = default(DateTime));
		string GetNewFileNameForItem(string sExtension);
		bool UnlinkScans(string[][] sScanKeysAndOutputFiles);
		bool UnlinkFile(string sOutputFile, bool bNodeDrop);
		bool MoveScans(string[] sScanKeys);
		bool MoveScans(string[] sScanKeys, string sInsertAfterScanKey);
		string LockedBy { get; }
		DateTime LockDate { get; }
		long LockNextVersion { get; }
		string OldHash { get; set; }
		string Version { get; set; }
		Dorneno.EldeTra.Interfaces.IDbFileStorageDFile DatabaseBlob { get; }
		Dorneno.EldeTra.Interfaces.IDbFileStorageScan DatabaseScan { get; }
		int GetTotalScanPages();
		bool AllowAllFileExtensions { get; set; }
		string ExternalFileGenerationError { get; set; }
		bool IsSymbolicBlob { get; }
		IGaltaNiaBlob TargetBlob { get; }
		bool DCRMergePending { get; }
		bool IsUserBlob { get; }
		bool AllowedToEditDMDAttachment { get; }
		bool LockedByDMD(string sDMDItemKey = null);
		bool LockedByCollaboration();
		SeparateSignedBlob SignedBlobStoredSeparately { get; }
		IGaltaNiaBlob SignedBlob { get; }
		IGaltaNiaBlob UnsignedBlob { get; }
		bool LinkSignedPdf(IGaltaNiaBlob dibSignedPdf, bool bCommitChanges);
		System.Threading.Tasks.Task<List<string>> StoreScanAsync(string[] sPages, string sParentItemType);
		string[] StoreScan(string sTIF);
		bool StoreFile(string sDocumentItemKey, string sFilePath, string sTargetName);
		bool StoreFile(string sDocumentItemKey, string sFilePath, string sTargetName, bool bCreateBlankFile);
		bool IsTemplate { get; }
		bool UpdateTemplate(string sFileOnClient);
		void UpdateParentItemFromContentControl(string sFilePath);
		void UpdateParentItemFromContentControl(Dorneno.GaltaNia.IGaltaNia di, string sFilePath);
		bool IsScan { get; }
		string FileName { get; }
		void Init(string sBlobItemKey, string sDocumentItemKey);
		void Init(string sBlobItemKey, Dorneno.DornenoApp.App app);
		void Init(string sBlobItemKey, string sDocumentItemKey, Dorneno.DornenoApp.App app);
		void Init(string sBlobItemKey);
		void Init();
		BlobError Error { get; }
		string ErrorMessage { get; }
		bool NewItem(string sDocumentItemKey, string sItemType, string sItemKey, string sFilePath);
		bool NewItem(string sDocumentItemKey, string sItemType, string sItemKey, string sFilePath, string sTargetName);
		bool NewItem(string sDocumentItemKey, string sItemType, string sItemKey, string sFilePath, string sTargetName, bool bCreateBlankFile);
		bool IsPasswordProtected { get; }
		void DeleteFileParts();
		int ResetFilePartsUploadStatus();
		bool ScanPdfExists { get; }
		string ToPDF(string sLocalTargetFileName);
		string GetLastVersionNumber();
		string GetScanHeader(bool bIsNonScan = false);
		string ProcessScanHeaderFooterMacro(string sMacroString);
		bool DeleteScanPages(string[] sScanKeys);
		bool Lock(string sUserName, DateTime dtStartTime);
		bool Unlock(string sCurrentUserName);
		bool UnlockForAdmin();
		DataSet GetFileVersionDataSet(out DataRelation drVersionToRepresentations, bool bCalculateRepresentation = true, bool bGetFileTime = true);
		bool FileVersionsExist { get; }
		string GetFileVersionName(string sDirectory, string sFileName);
		string GetFileVersionName(long lVersionNo);
		string GetFileVersionName(long lVersionNo, out string sVersionDisplayName);
		IGaltaNiaScan[] GetScanPages(bool bFirstOnly);
		IGaltaNiaBlobPart[] GetBlobParts();
		string Extension { get; }
		bool IndexContentsInMemoField();
		string IndexingResult { get; set; }
		int Rotation { get; set; }
		bool HasSignedPDF { get; set; }
		bool HasAnonymizedPDF { get; set; }
		bool IsSignedPDF { get; }
		string PDFFileName { get; }
	}

	/// <summary>Implemented by OGaltaNiaBlobPart.</summary>
	public interface IGaltaNiaBlobPart : IGaltaNia
	{
		void DeleteItem();
		int PartSequence { get; set; }
		bool Complete { get; set; }
		int Size { get; set; }
		string File { get; }
		string PartFileName { get; set; }
		IGaltaNiaBlob Parent { get; }
	}

	/// <summary>Implemented by OGaltaNiaBookData.</summary>
	public interface IGaltaNiaBookData : IGaltaNia
	{
		IGaltaNiaContainer MetaDataContainerItem { get; set; }
	}

	/// <summary>Implemented by OGaltaNiaCaseRelation.</summary>
	public interface IGaltaNiaCaseRelation : IGaltaNia
	{
		string Name { get; set; }
		string NewCaseRelation(string sCaseRelationName, Dorneno.EvdaBex.Ztc.CaseTypeRelation.CaseTypeRelationType eCaseTypeRelation);
		bool LinkCaseRelation(IGaltaNia diMainItem);
		DataSet GetCaseRelations(bool bAddAllNode, bool bAddUnknownNode);
		string GetCaseRelationByRelationType(Dorneno.EvdaBex.Ztc.CaseTypeRelation.CaseTypeRelationType eCaseTypeRelation);
		bool CaseRelationsExist();
	}

	/// <summary>Implemented by OGaltaNiaContact.</summary>
	public interface IGaltaNiaContact : IGaltaNia
	{
		void DeleteItem();
		string DefaultAddressTypeKey { get; set; }
		bool MergeContact(string sCntKeys);
		string ItemType { get; set; }
		string[] GetParentAddressItemkeys();
		IGaltaNiaAddress ExtraAddressItem { get; }
		string GetExtraAddressItemKey(string sAddressTypeKey);
		bool CreateExtraAddressItemOnAbsence { get; set; }
	}

	/// <summary>Implemented by OGaltaNiaContainer.</summary>
	public interface IGaltaNiaContainer : IGaltaNia
	{
		void DeleteItem();
		bool NewItem( string sParentKey, string sChildItemType, string sItemKey, string sBookName );
		bool NewItem( string sParentKey, string sChildItemType, string sItemKey, string sBookName, string sShortPath );
		bool NewItem( string sParentKey, string sChildItemType, string sItemKey, string sBookName, Dorneno.DornenoApp.App.BTBookType btType );
		void DeleteItem( string sTimeStamp );
		int CountChildContainers();
		DataSet ContainerDataSet { get; }
		bool CheckBookProperty( App.BookProperty bpValue );
		string HierarchyPath { get; }
		string HierarchicalRootBookKey { get; }
		string HierarchyFieldDescription { get; }
		bool IsHierarchicalBook { get; }
		bool ZTCSharedCaseType { get; }
		bool IsDirectingPartner { get; }
		bool IsContractingPartner { get; }
		string HierarchicalSubBookSelected { get; }
		bool SetAllChildrenAsHierarchicalSubBook( out string sBooksMadeHidden );
		bool SetChildAsHierarchicalSubBook( string sChildBookKey, string sHierarchicalPath, out string sBookMadeHidden );
		void ResetHierarchicalSubBooks();
		DataView GetRelContainers( DataView dvAllContainers );
		DataView GetAllRelContainers( string sChildType );
		DataView GetAllRelContainers( string sChildType, bool bIncludeDeleted );
		DataView GetMainRootNodeBooks( string sItemType );
		DataView GetRelContainers( string sRelItemType );
		DataView GetRelContainers( string sRelItemType, bool bCalculateRights );
		DataSet GetRelItems( string sItemType );
		bool LinkBookFormula( string sFieldKey, string sFormula1, string sSeparator, string sFormula2 );
		bool UnLinkBookFormula( string sFieldKey );
		int GetMaximumSequenceNumber();
		int GetNextHighestSequenceNumber();
		bool SetNewSequenceNumber( int iPrevSequenceNumber, int iNewSequenceNumber );
		string Title { get; }
		bool CopyContainer( string sDestinationContainerKey );
		bool CopyContainer();
		bool IsLargeBook { get; }
		string FullBookName { get; }
		string DefaultAnswerBook { get; set; }
		string DefaultMailBook { get; set; }
		string DefaultDeliveryBook { get; set; }
		string DefaultLbCatalogBook { get; set; }
		string DefaultContactBook { get; set; }
		string DefaultFolderBook { get; set; }
		string GetSelectionBookForType( string sBookType );
		bool PrepareChildItemForLink( string sChildItemKey );
		bool IsPlaceHolderBook { get; }
		bool IsEmptyPlaceHolderBook { get; }
		bool UseRootContainerProfile { get; set; }
		int MinSequence { get; }
		int MaxSequence { get; }
		bool HideUnhideChildContainers( bool bHide );
		bool AddRemoveChildContainerBookProperty( App.BookProperty bookProperty, bool bAdd );
		bool MayUseAnswerBook( string sAnswerBookKey );
		IGaltaNiaContainer CreateExclusiveDocumentBook( string sExclusiveDocProfileKey );
		IGaltaNiaContainer CreateExclusiveDocumentBook( string sBookName, string sExclusiveDocProfileKey );
		IGaltaNiaContainer RootExclusiveDocumentBook { get; set; }
		Hashtable ExclusiveDocumentBooks { get; set; }
		bool IsExclusiveDocumentBook { get; }
		void CreateOrRestoreMetaDataBook( string sProfileKey );
		IGaltaNiaContainer MetaDataBook { get; }
		IGaltaNiaBookData MetaDataItem { get; set; }
		bool UseMetaDataContainerProfile { get; set; }
		bool PrepareChildItemForLink( ref string sChildItemKey );
		void SetRelatedItems( string sParentKey );
		bool PrepareRelChildItemForLink( ref string sChildItemKey, string sParentKey );
		bool AlwaysSaveDocumentsInThisBook { get; }
		string ExclusiveRootFolderBookKey { get; }
		DataView GetRelContainersForExclusiveBooks( string sRelItemType, string sExclusiveBookKeys, bool bCalculateRights );
		IGaltaNiaContainer ExclusiveParentFolderBook { get; }
		IGaltaNiaContainer RootDecisionBook { get; set; }
		Hashtable DecisionBooks { get; set; }
		bool IsDecisionBook { get; }
		IGaltaNiaContainer CreateDecisionBook(string sBookName);
		string GetPartnerCustomerName(string sPartnerId);
		string GetParnerCustomerKey(string sPartnerName);
		string DefaultAddressBook { get; set; }
		string HierarchicalRootBookKeyOfMetaData { get; }
		bool DecisionMakingDocumentBook { get; }
		string ChapterSetId { get; }
		string DecisionTakerId { get; }
		string SecretaryId { get; }
		bool SkipApprovalPhase { get; }
	}

	/// <summary>Implemented by OGaltaNiaCustomFunction.</summary>
	public interface IGaltaNiaCustomFunction : IGaltaNia
	{
		string Name { get; set; }
		string Description { get; set; }
		string Displaytext { get; set; }
		string Tooltip { get; set; }
		string Formula { get; set; }
		string FunctionUrl { get; set; }
		string Height { get; set; }
		string Width { get; set; }
		bool ShowInPendingItems { get; set; }
		bool Scrollbar { get; set; }
		int OpenFunctionOption { get; set; }
		string MinimalRights { get; set; }
		string ButtonIcon { get; set; }
		string CustomFunctionTypesSelected { get; set; }
		string TransformCustomFunctionData();
	}

	/// <summary>Implemented by OGaltaNiaDecision.</summary>
	public interface IGaltaNiaDecision : IGaltaNia
	{
		IGaltaNiaFolder ExclusiveParentFolderItem { get; }
		string GetOURSINForItem();
	}

	/// <summary>Implemented by OGaltaNiaDestructionList.</summary>
	public interface IGaltaNiaDestructionList : IGaltaNia
	{
		/// <summary>The federated sign-in link that lets the user approve the list; empty for a user who signs in otherwise.</summary>
		string ApprovalAuthUrl(Dorneno.EvdaBex.DornenoUser du, string sAdditionalQueryParameters, bool bFullAdminUrl = false);
		event DestructionListProgressChange onDestructionListProgressChange;
		string ListName { get; set; }
		string SelectionType { get; set; }
		ListStatus Status { get; set; }
		DateTime DestructionDate { get; set; }
		ApprovalMethod ApproveMethod { get; set; }
		Dorneno.DornenoRpt.DornenoRpt Report { get; set; }
		string DestructionListPdf { get; }
		string RetainListPdf { get; }
		string DestructionListExcel { get; }
		string RetainListExcel { get; }
		string SavedDestructionList { get; }
		string SavedRetainList { get; }
		string DestructionListPath { get; }
		string RetainListPath { get; }
		bool ListIsGenerated();
		string ExportPath { get; }
		int GenerateList();
		int ConfirmListItems(string sBgRequestKey);
		bool SaveToItem();
		void SetStatus(int iValue);
		bool IsListAuthenticated();
		int AuthenticateList(string sUserName, ApprovalMethod currentApprovalMethod);
		string CopyDestructionList();
		bool RemoveCopiesOnAbort(string sBgRequestKey);
		string Confirm(string sBgRequestKey);
		bool Approve();
		void UpdateDestructionList(string sItemKeys, string sNewStatus);
		void SetBgRequestKeyAndProgressData(string sBgRequestKey);
		int PerformExport(string sBgRequestKey);
		int PerformDestruction(string sBgRequestKey);
		void Cancel(string sBgRequestKey);
		bool ResetApprovals();
		int ProcessDigitalSignatures(string[] sSigners);
	}

	/// <summary>Implemented by OGaltaNiaDisplayContext.</summary>
	public interface IGaltaNiaDisplayContext : IDictionary
	{
		void CopyFrom(IGaltaNiaDisplayContext didcSource);
	}

	/// <summary>Implemented by OGaltaNiaDocument.</summary>
	public interface IGaltaNiaDocument : IGaltaNia
	{
		DataSet GetBlobItems();
		DataSet GetBlobItems(string sBlobItemType);
		DataSet GetBlobItems(bool bIncludeScans, string sBlobKeys);
		DataSet GetBlobItems(string sBlobItemType, bool bIncludeScans);
		DataSet GetBlobItems(string sBlobItemType, bool bIncludeScans, string sSortOrder, bool bIncludeDeleted = false);
		NameValueCollection GetUpdatedAddressData(out string sUpdatedAddressData);
		void UpdateFolderTabField(string sFolderKey, string sFolderTabKey);
		IGaltaNiaFolder ExclusiveParentFolderItem { get; }
		bool IsExclusiveDocumentItem { get; }
		IGaltaNiaContainer GetExclusiveTargetBook(IGaltaNiaFolder difTargetFolder, ref string sSelectedTreeItem, ref bool bHasTargetRight);
		bool IsDocumentOwner { get; }
		bool ProposalCreated { get; }
		string GetOURSINForItem();
	}

	/// <summary>Implemented by OGaltaNiaFastMenuBlock.</summary>
	public interface IGaltaNiaFastMenuBlock : IGaltaNia
	{
		string BookKey { get; }
		string BookItemType { get; }
		string SortField { get; }
		string Title { get; }
		bool SortDescending { get; }
		int Rows { get; }
		int Columns { get; }
	}

	/// <summary>Implemented by OGaltaNiaFavorite.</summary>
	public interface IGaltaNiaFavorite : IGaltaNia
	{
		string BookKey { get; set; }
		string BookItemType { get; set; }
		int Sequence { get; }
		string FavoriteName { get; }
		string UserName { get; }
		string FilterFields { get; }
		string FilterValues { get; }
		string SortOrder { get; }
		string GlobalFilterValue { get; }
		IGaltaNiaContainer BaseItem { get; }
		bool UseBaseItemData { get; set; }
		bool ExtendedRssFeed { get; set; }
	}

	/// <summary>An item that belongs to one folder only (a decision of a case).</summary>
	public interface IDornenoExclusiveItem
	{
		IGaltaNiaFolder ExclusiveParentFolderItem { get; }
	}

	/// <summary>Implemented by OGaltaNiaFolder.</summary>
	public interface IGaltaNiaFolder : IGaltaNia
	{
		DataSet GetIndirectBlobItems();
		CaseType CaseType { get; }
		string CaseResultRemarks { get; set; }
		void SendNotificationForLinkedItem(IGaltaNia di);
		string GetRootExclusiveDocumentBookKey();
		void CopyFieldsFromMainCase(IGaltaNiaFolder diSubCaseItem);
		string GetOURSINForItem();
	}

	/// <summary>Implemented by OGaltaNiaFolderTab.</summary>
	public interface IGaltaNiaFolderTab : IGaltaNia
	{
		bool NewFolderTabItem(string sFolderKey, string sFolderTabText);
		DataSet GetFolderTabs(string sFolderItemKey);
		DataSet GetFolderTabs(string sFolderItemKey, string sValueStartsWith);
		string GetLinkedFolderTabKey(string sDocumentKey, string sFolderKey);
		string GetLinkedFolderTabKey(string sDocumentKey, string sFolderKey, out string sFolderTabText);
		bool FolderTabExists(string sFolderKey, string sFolderTabText);
		bool UpdateTabText(string sNewFolderTabText);
		bool LinkFolderTab(string sDocumentKey, string sFolderKey);
		bool LinkFolderTab(string sFolderTabKey, string sDocumentKey, string sFolderKey);
		bool UnLinkFolderTab(string sDocumentKey, string sFolderKey);
		DataSet GetLinkedFolderTabKey(string sFolderKey, List<string> lsDocumentKeys);
	}

	/// <summary>Implemented by OGaltaNiaHtmlTemplate.</summary>
	public interface IGaltaNiaHtmlTemplate : IGaltaNia
	{
		string TemplateName { get; set; }
		bool UseMainItemAddress { get; set; }
		string GetTemplateContent();
		bool SaveTemplateContent(string sContent);
		string GetImageItemKey(string sImageFileName);
	}

	/// <summary>Implemented by OGaltaNiaLBcatalog.</summary>
	public interface IGaltaNiaLBcatalog : IGaltaNia
	{
	}

	/// <summary>Implemented by OGaltaNiaMailBox.</summary>
	public interface IGaltaNiaMailBox : IGaltaNiaContainer
	{
		string DornenoMailboxServer { get; set; }
		string DornenoMailboxEmail { get; set; }
		string SMTPServer { get; set; }
		string SMTPUser { get; set; }
		string SMTPPassword { get; set; }
		string EmailAddress { get; set; }
		string NameShownInEmail { get; set; }
		bool IsUseDornenoMailbox { get; set; }
		bool IsExchangeOnline { get; set; }
		bool IsDocumentBookToStoreEmailIn { get; set; }
		string DocumentBookKey { get; set; }
		string DocumentBookName { get; }
		string FileFolder { get; set; }
		string RegisteredMailboxName { get; set; }
		string RegisteredMailboxServer { get; set; }
		string Password { get; set; }
		string CopyContainerKey { get; set; }
		string CopyContainerName { get; }
		bool IsEmailHandlerSetPassword { get; set; }
		bool IsDeleteRegisteredMessageFromMailbox { get; set; }
		string AllowedSenders { get; set; }
		bool IsInformSenders { get; set; }
		string TheseEmailAddresses { get; set; }
		string Settings { get; set; }
		bool IsSecuredMailbox { get; set; }
		int PortNumber { get; set; }
	}

	/// <summary>Implemented by OGaltaNiaManagementReportQuery.</summary>
	public interface IGaltaNiaManagementReportQuery : IGaltaNia
	{
		string ReportKey { get; set; }
		string Title { get; set; }
		string SubTitle { get; set; }
		int Sequence { get; set; }
	}

	/// <summary>Implemented by OGaltaNiaQrSplitterPage.</summary>
	public interface IGaltaNiaQrSplitterPage : IGaltaNia
	{
		string BookItemKey { get; set; }
		string WorkflowItemKey { get; set; }
		string[] LinkedAddressKeys { get; }
		string[] LinkedFolderKeys { get; }
		string TemplateName { get; set; }
		string Description { get; set; }
		string GenerateQRSplitterPage();
		IGaltaNia ProcessScanOutput(string[] asPages);
	}

	/// <summary>Implemented by OGaltaNiaRecentContainer.</summary>
	public interface IGaltaNiaRecentContainer : IGaltaNiaContainer, IGaltaNia
	{
		bool NewItem(string sNewItemKey);
		void SetItemFromRel();
		List<IGaltaNiaRecentItem> RecentItems { get; set; }
	}

	/// <summary>Implemented by OGaltaNiaRecentItem.</summary>
	public interface IGaltaNiaRecentItem : IGaltaNia
	{
		string RecentContainerKey { get; }
		int Position { get; set; }
		string Title { get; }
		string ImageUrl { get; }
		string NavigationUrl { get; }
		bool NewItem();
		IGaltaNiaRecentContainer RecentContainerItem { get; }
	}

	/// <summary>Implemented by OGaltaNiaRelExtension.</summary>
	public interface IGaltaNiaRelExtension : IGaltaNia
	{
		string Role { get; set; }
		bool IsAllowToEdit { get; set; }
		DateTime StartDate { get; set; }
		DateTime EndDate { get; set; }
		string AddressItemKey { get; set; }
		bool SetItemRelExtension(string sParentKey, string sParentType, string sChildKey, string sChildType, string sRelTypeKey);
		bool CreateItemRelExtension();
		bool CreateItemRelExtension(string sItemRelKey);
		bool CreateItemRelExtension(string sItemRelKey,bool bIgnoreParentKey);
		bool DeleteItemRelExtension();
		bool CanLink();
		bool CreateFromSource(string sItemRelKey, IGaltaNiaRelExtension diSrcItemRelExt);
		IGaltaNiaRole RoleItem { get; }
		IGaltaNiaCaseRelation CaseRelationItem { get; }
	}

	/// <summary>Implemented by OGaltaNiaRole.</summary>
	public interface IGaltaNiaRole : IGaltaNia
	{
		string Name { get; set; }
		bool LinkRole(IGaltaNia diMainItem);
		DataSet GetRoles(bool bAddAllNode, bool bAddNoneNode);
		void LinkRoleFromXML(string sXmlLinkData);
		void GenerateLinkRoleXML(StringDictionary sdLinkRole, ref XmlDocument xdLinkData);
	}

	/// <summary>Implemented by OGaltaNiaRpt.</summary>
	public interface IGaltaNiaRpt : IGaltaNia
	{
		bool NewItem(Dorneno.DornenoRpt.DornenoRpt.RptReportType rptReportType, Dorneno.DornenoRpt.DornenoRpt rtpObject);
		void DeleteItem();
		void DeleteItem(string sTimeStamp);
		DornenoRpt.DornenoRpt RptObject { get; set; }
	}

	/// <summary>Implemented by OGaltaNiaScan.</summary>
	public interface IGaltaNiaScan : IGaltaNia
	{
		void DeleteItem();
		void DeleteItem(string sTimeStamp);
		int Offset { get; }
		string DSCFile { get; }
		bool ExtractTiff(string sTargetPath);
		string ConvertToPNG();
		string ConvertToPNG(int iTargetWidth, int iTargetHeight);
		bool PerformOcr();
		bool PerformOcr(out string sOcrText, double dLeft, double dTop, double dWidth, double dHeight);
		bool SaveStickyNotes(string sNotes, double dNum1, double dNum2);
		bool SaveScanMarkers(double dNum1, double dNum2, double dNum3, double dNum4);
		DataTable GetStickyNotes();
		DataTable GetMarkers();
		bool DeleteMarkers();
		char PageFileFormat();
		IDbFileStorageScanPage DatabaseScanPage { get; }
	}

	/// <summary>Implemented by OGaltaNiaSelection.</summary>
	public interface IGaltaNiaSelection : IGaltaNia
	{
		string StartSelection(string sItemType);
		void AddToSelection(string sItemKey);
		void RemoveFromSelection(string sItemKey);
		void ClearSelection();
		System.Data.DataSet SelectedKeys { get; }
		string SelectedKeysAsString { get; }
		string SelectionType { get; set; }
		int TotalItemsToLink { get; }
	}

	/// <summary>Implemented by OGaltaNiaTable.</summary>
	public interface IGaltaNiaTable : IGaltaNia
	{
		ArrayList SubLevels { get; }
		int CurrentLevel { get; set; }
		bool AdvancedFilter { get; set; }
		bool ShowTableValueDescription { get; set; }
		GaltaNiaTable.TableValueStyle CurrentTableValueStyle { set; get; }
		bool NewItem(string sTableName);
		bool NewSubItem(string sSubTableName, int iSubLevel);
		void FromXML(XmlNode oNode);
		XmlElement ToXml();
		bool NewSubItem(string sSubTableName);
		void DeleteItem();
		void DeleteSubItem(int iTableLevel);
		void DeleteSubItem(string sTableName);
		void UpdateSubItem(string sNewValue, int iLevelToUpdate);
		DataSet GetTableValues();
		DataSet GetTableValues(string sTableKey, string sChildType, string sValueStartsWith, bool bUseLargeTable, int iTableLevel, object oUpperLevelValues);
		DataSet GetTableValues(string sTableKey, string sChildType, string sValueStartsWith, bool bUseLargeTable, int iTableLevel, object oUpperLevelValues, string sBookKey);
		DataSet GetTableValues(string sTableKey, string sChildType, string sValueStartsWith, bool bUseLargeTable, int iTableLevel, object oUpperLevelValues, string sBookKey, bool bUseForValidate, bool bFindFromHierarchy);
		DataSet GetTableValues(string sTableKey, string sChildType, string sValueStartsWith, bool bUseLargeTable, int iTableLevel, object oUpperLevelValues, string sBookKey, bool bUseForValidate, bool bFindFromHierarchy, bool bDescriptionStartsWith, string sOrderBy = "");
		DataSet GetTableValues(string sTableKey, string sChildType, string sValueStartsWith, bool bUseLargeTable, int iTableLevel, object oUpperLevelValues, string sBookKey, bool bUseForValidate);
		DataSet GetTableValuesWithKey(string sTableKey);
		DataSet GetTableValuesWithKey(string sTableKey, int iLevel);
		DataSet GetTableValuesWithKey(string sTableKey, int iLevel, string sForValue, bool bDisabled = false);
		DataSet GetTableValuesWithKey(string sTableKey, int iLevel, LinkedList<string> llForValues, bool bDisabled = false);
		DataTable GetValidTableValuesForDecision(DataTable dtTableValues, Dorneno.GaltaNia.IGaltaNiaDecisionLinkInstance diDecisionLinkInstance);
		bool AddTableValue(string sSubject1, string sText1, bool bDisabled = false);
		string GetFirstTableValue(string sTableKey, string sChildType);
		string GetFirstTableValue(string sTableKey, string sChildType, string sPreviousTableValueKey, int iCurrentLevel);
		string FindTableValueKey(string sPreviousTableValueKey, int iCurrentLevel, string sCurrentValue);
		Hashtable GetPrevTableValues(string sTableKey, int iCurrentTableLevel, string sSelectedTableValue);
		string TableValuesToDescriptions(string sCurrentValue, DornenoField df, string sLanguage);
		string TableDescriptionsToValues(string sEnteredValue, DornenoField df);
	}

	/// <summary>Implemented by OGaltaNiaTemplateBlock.</summary>
	public interface IGaltaNiaTemplateBlock : IGaltaNia
	{
		string BlockName { get; set; }
		string BlockContent { get; set; }
		bool IsTemplateBlockNameExist(string sBlockName);
		string ParseBlockWithRow(DataRow drMergeData);
	}

	/// <summary>Implemented by OGaltaNiaUser.</summary>
	public interface IGaltaNiaUser : IGaltaNia
	{
		string UserName { get; set; }
		string UserProfileKey { get; set; }
		bool Enabled { get; set; }
		int UserType { get; set; }
		bool IsAdmin { get; }
		string EmailItemKey { get; }
		int PasswordComplexityScore { get; }
		bool NewItem(string sUserName);
		string FullName();
		bool InitActionBooks();
		void InitForwardActionBook();
		bool SetUserType(DornenoUser.DornenoUserType iUserType);
		bool ClearUserType(DornenoUser.DornenoUserType iUserType);
		bool SetUserType(DornenoUser.DornenoUserType iUserType, bool bSet);
		bool IsUserType(DornenoUser.DornenoUserType iUserType);
		bool EmailRegistration { get; set; }
		bool SentEmailRegistration { get; set; }
		bool SetAdminLevel(string sAdminLevelKey);
		DataSet GetDataSetWithFullNames();
		DataSet GetDataSetWithFullNames(bool bIncludeDisabledUsers, bool bIncludeUsersWithBlankNames);
		DataSet GetActiveUsers(string sApplicationId);
		DataSet GetActiveUsers(string sApplicationId, TimeSpan tsActivityPeriod);
		DataSet GetAllUsers(bool bOnlyActiveUser);
		bool UserNameAvailable(string sLogin);
		bool CanDeleteUser();
		bool UpdateUserRightsFromUserProfiles(string sNewlyLinkedUserProfiles);
		bool UpdateHandlerOfActivities(string sOldFullName);
	}

	/// <summary>Implemented by OGaltaNiaUserRole.</summary>
	public interface IGaltaNiaUserRole : IGaltaNia
	{
		string UserRoleName { get; }
		void InitActionBooksForUserRole();
		bool DeleteValidation();
	}

	/// <summary>Implemented by OGaltaNiaValidationSet.</summary>
	public interface IGaltaNiaValidationSet : IGaltaNia
	{
		string Name { get; set; }
		string Description { get; set; }
	}

}
