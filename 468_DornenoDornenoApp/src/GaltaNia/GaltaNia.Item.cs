// The items' base: every item class of the object model (304's OGaltaNia and the classes built on it) derives from
// GaltaNia and implements IGaltaNia itself, so callers may hold an item as GaltaNia or as IGaltaNia. GaltaNia's
// members hand on to the item's own implementation of the interface.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.Search.Entities;
using Dorneno.DornenoApp.Email;

namespace Dorneno.GaltaNia
{
	public abstract partial class GaltaNia : IGaltaNia
	{
		private IGaltaNia I { get { return this; } }

		public bool SendAsEmail(string sTo,string sCC,bool bSendCopy,string sSubject,string sBodyText) { return I.SendAsEmail(sTo, sCC, bSendCopy, sSubject, sBodyText); }
		public string GetEmailSubject() { return I.GetEmailSubject(); }
		public bool SetItemParams(string[] asValues) { return I.SetItemParams(asValues); }
		public bool IsProcessed { get { return I.IsProcessed; } }
		public string CalculateFileNameMacro() { return I.CalculateFileNameMacro(); }
		public string CalculateFileNameMacro(string sDocItemKey) { return I.CalculateFileNameMacro(sDocItemKey); }
		public void CorrectFolderTableFieldValue(IGaltaNia diLinkedItem) { I.CorrectFolderTableFieldValue(diLinkedItem); }
		public ArrayList GetRelatedDocumentItems() { return I.GetRelatedDocumentItems(); }
		public string[] GetRelItemKeys(string sRelItemType, string sRelType, bool bIsParent, GetRelItemKeysParameters oParameters) { return I.GetRelItemKeys(sRelItemType, sRelType, bIsParent, oParameters); }
		public string PrimaryRelatedItems(string sItemType) { return I.PrimaryRelatedItems(sItemType); }
		public List<string> ExclusiveChildKeys(string sChildType, string sRelType = null, string sItemFilterCondition = null, string sOrderBy = null) { return I.ExclusiveChildKeys(sChildType, sRelType, sItemFilterCondition, sOrderBy); }
		public bool IsExclusiveChild(string sChildKey, string sRelType) { return I.IsExclusiveChild(sChildKey, sRelType); }
		public void CopyLinkFields(string sRelItemKey) { I.CopyLinkFields(sRelItemKey); }
		public void CopyFieldsFromSource(IGaltaNia Source) { I.CopyFieldsFromSource(Source); }
		public void CopyFieldsFromSource(IGaltaNia Source, string sFieldsNotToCopy) { I.CopyFieldsFromSource(Source, sFieldsNotToCopy); }
		public void CopyFieldsFromSource(IGaltaNia Source, string sFieldsNotToCopy, bool bSkipCommit) { I.CopyFieldsFromSource(Source, sFieldsNotToCopy, bSkipCommit); }
		public bool CopyRelatedItem(IGaltaNia diSource, string sRelatedItemtype) { return I.CopyRelatedItem(diSource, sRelatedItemtype); }
		public bool CopyRelatedItem(IGaltaNia diSource, string sRelatedItemtype, string sRelatedItemKeysToCopy) { return I.CopyRelatedItem(diSource, sRelatedItemtype, sRelatedItemKeysToCopy); }
		public bool ChangedItemFields(DataRow drItemData, out ArrayList oFields, out ArrayList oValues, bool bUpdatedataRow = false, bool bSkipScriptRemoval = false) { return I.ChangedItemFields(drItemData, out oFields, out oValues, bUpdatedataRow, bSkipScriptRemoval); }
		public bool ItemFieldChanged(string sFieldNames) { return I.ItemFieldChanged(sFieldNames); }
		public string ValidateItem() { return I.ValidateItem(); }
		public string ValidateItem(DornenoProfile.ValidateItemFormat format) { return I.ValidateItem(format); }
		public string ValidateItem(System.Collections.Hashtable htItemFields, DornenoProfile.ValidateItemFormat format) { return I.ValidateItem(htItemFields, format); }
		public void CacheReset() { I.CacheReset(); }
		public bool Locked() { return I.Locked(); }
		public void UndeleteItem() { I.UndeleteItem(); }
		public void UndeleteItem(bool bUnDeleteRelation) { I.UndeleteItem(bUnDeleteRelation); }
		public void SetTimestamp() { I.SetTimestamp(); }
		public void SetTimestamp(String sTimeStamp) { I.SetTimestamp(sTimeStamp); }
		public bool HasWorkflow(string sMainItemBookKey) { return I.HasWorkflow(sMainItemBookKey); }
		public bool HasWorkflow() { return I.HasWorkflow(); }
		public bool CanLinkWorkflow(bool bSetSingleton = false) { return I.CanLinkWorkflow(bSetSingleton); }
		public bool CanLinkWorkflowInBackground() { return I.CanLinkWorkflowInBackground(); }
		public void ClearWorkflowSingleton() { I.ClearWorkflowSingleton(); }
		public String SqlFieldList(DornenoProfile.ProfileType ptProfileType, String sTablePrefix) { return I.SqlFieldList(ptProfileType, sTablePrefix); }
		public String SqlFieldList(DornenoProfile.ProfileType ptProfileType, String sTablePrefix, String sItemType, bool bDistinctItemKey) { return I.SqlFieldList(ptProfileType, sTablePrefix, sItemType, bDistinctItemKey); }
		public String SqlFieldList(DornenoProfile.ProfileType ptProfileType, String sTablePrefix, String sItemType) { return I.SqlFieldList(ptProfileType, sTablePrefix, sItemType); }
		public void AddDefaultFields(DornenoStringList dslFieldList, string sItemType, string sTablePrefix) { I.AddDefaultFields(dslFieldList, sItemType, sTablePrefix); }
		public bool NewItem(string sParentKey, string sItemType) { return I.NewItem(sParentKey, sItemType); }
		public bool NewItem(string sParentKey, string sItemType, string sItemKey) { return I.NewItem(sParentKey, sItemType, sItemKey); }
		public bool NewItemFrom(string sSourceItemkey, string sParentKey, string sItemType) { return I.NewItemFrom(sSourceItemkey, sParentKey, sItemType); }
		public void CacheReset(string strParentKey, string sItemType) { I.CacheReset(strParentKey, sItemType); }
		public void Commit() { I.Commit(); }
		public void AddOrUpdateExternalSearchIndex() { I.AddOrUpdateExternalSearchIndex(); }
		public void DeleteExternalSearchIndex() { I.DeleteExternalSearchIndex(); }
		public string LastError { get { return I.LastError; } }
		public void SetItemAsProcessed(bool bCommit=true) { I.SetItemAsProcessed(bCommit); }
		public bool SetItemFilter(string sFilterFields, string sFilterValues) { return I.SetItemFilter(sFilterFields, sFilterValues); }
		public string OrganizationalUnitId { get { return I.OrganizationalUnitId; } }
		public void SetProgressCallback(Func<int, int, bool> callback) { I.SetProgressCallback(callback); }
		public bool IndexChildRecords { get { return I.IndexChildRecords; } set { I.IndexChildRecords = value; } }
		public bool ActiveDecisionMakingDocumentLinked { get { return I.ActiveDecisionMakingDocumentLinked; } }
		public void UpdateRelType(string sLinkedItemKey, string sNewRelType, bool bWasParent) { I.UpdateRelType(sLinkedItemKey, sNewRelType, bWasParent); }
		public void LinkSelection(string sSelectionKey, bool bLinkAsParents) { I.LinkSelection(sSelectionKey, bLinkAsParents); }
		public void LinkSelection(string sSelectionKey, bool bLinkAsParents, bool bClearSelection, bool bRecalcMacros) { I.LinkSelection(sSelectionKey, bLinkAsParents, bClearSelection, bRecalcMacros); }
		public void LinkSelection(string sSelectionKey, bool bLinkAsParents, bool bClearSelection, bool bRecalcMacros, string sRelType) { I.LinkSelection(sSelectionKey, bLinkAsParents, bClearSelection, bRecalcMacros, sRelType); }
		public void LinkSelection(string sSelectionKey, bool bLinkAsParents, bool bClearSelection, bool bRecalcMacros, string sRelType, string sItemRelExtra) { I.LinkSelection(sSelectionKey, bLinkAsParents, bClearSelection, bRecalcMacros, sRelType, sItemRelExtra); }
		public void UnlinkSelection(string sSelectionKey, bool bWereLinkedAsParents) { I.UnlinkSelection(sSelectionKey, bWereLinkedAsParents); }
		public void UnlinkSelection(string sSelectionKey, bool bWereLinkedAsParents, bool bClearSelection) { I.UnlinkSelection(sSelectionKey, bWereLinkedAsParents, bClearSelection); }
		public void UnlinkSelection(string sSelectionKey, bool bWereLinkedAsParents, bool bClearSelection, string sRelTypeKey) { I.UnlinkSelection(sSelectionKey, bWereLinkedAsParents, bClearSelection, sRelTypeKey); }
		public void UnlinkSelection(string sSelectionKey, bool bWereLinkedAsParents, bool bClearSelection, string sRelTypeKey, out int iSucceededUnlinkedCount) { I.UnlinkSelection(sSelectionKey, bWereLinkedAsParents, bClearSelection, sRelTypeKey, out iSucceededUnlinkedCount); }
		public string FolderTableField() { return I.FolderTableField(); }
		public string FolderTableField(out string sRelFolderField) { return I.FolderTableField(out sRelFolderField); }
		public string LbCatalogTableField { get { return I.LbCatalogTableField; } }
		public string CustomItemTypeTableField(string sCustomItemType) { return I.CustomItemTypeTableField(sCustomItemType); }
		public IGaltaNiaContainer Container { get { return I.Container; } set { I.Container = value; } }
		public string GetLinkedItemKeyFromFieldValue(string sRelatedItemType) { return I.GetLinkedItemKeyFromFieldValue(sRelatedItemType); }
		public string AddressTableField { get { return I.AddressTableField; } }
		public string ContactTableField { get { return I.ContactTableField; } }
		public string MainLinkedItemKey(string sLinkedItemType) { return I.MainLinkedItemKey(sLinkedItemType); }
		public string GetActItemReference() { return I.GetActItemReference(); }
		public string GetActItemReference(bool bSeqOrMarkFirst) { return I.GetActItemReference(bSeqOrMarkFirst); }
		public string GetActItemReferenceWithoutBookName() { return I.GetActItemReferenceWithoutBookName(); }
		public void SetItemFromParent(string sChildType) { I.SetItemFromParent(sChildType); }
		public void SetItemFromParent(string sChildType, int iStartRecord, int iMaxRecords) { I.SetItemFromParent(sChildType, iStartRecord, iMaxRecords); }
		public void SetItemFromParent(string sChildType, string sRelType) { I.SetItemFromParent(sChildType, sRelType); }
		public void SetItemFromParent(string sChildType, string sRelType, Dorneno.GaltaNia.GaltaNia.ItemIncludeDeletedRecords idrIncludeDeleted) { I.SetItemFromParent(sChildType, sRelType, idrIncludeDeleted); }
		public void SetItemFromParent(string sChildType, string sRelType, int iStartRecord, int iMaxRecords) { I.SetItemFromParent(sChildType, sRelType, iStartRecord, iMaxRecords); }
		public void SetItemFromParent(string sChildType, string sRelType, int iStartRecord, int iMaxRecords , Dorneno.GaltaNia.GaltaNia.ItemIncludeDeletedRecords idrIncludeDeleted) { I.SetItemFromParent(sChildType, sRelType, iStartRecord, iMaxRecords, idrIncludeDeleted); }
		public void SetItemFromParent(string sChildType, string sRelType, int iStartRecord, int iMaxRecords , Dorneno.GaltaNia.GaltaNia.ItemIncludeDeletedRecords idrIncludeDeleted, string sTableAlias) { I.SetItemFromParent(sChildType, sRelType, iStartRecord, iMaxRecords, idrIncludeDeleted, sTableAlias); }
		public void SetItemFromRel(string sRelItemType, string sItemRelType, bool bRelItemIsChild, int iStartRecord, int iMaxRecords) { I.SetItemFromRel(sRelItemType, sItemRelType, bRelItemIsChild, iStartRecord, iMaxRecords); }
		public string CheckedOutBy { get { return I.CheckedOutBy; } }
		public App.BookProperty BookProperties { get { return I.BookProperties; } set { I.BookProperties = value; } }
		public App.BookProperty ParentBookProperties { get { return I.ParentBookProperties; } }
		public App.BookListTypes BookListType { get { return I.BookListType; } set { I.BookListType = value; } }
		public bool DisableWFOnInvisibleItem { get { return I.DisableWFOnInvisibleItem; } }
		public App.CheckInOutStatus MayCheckInOutItem() { return I.MayCheckInOutItem(); }
		public string UpdateCheckInOutStatus(bool bCheckOut) { return I.UpdateCheckInOutStatus(bCheckOut); }
		public IGaltaNiaXml Xml { get { return I.Xml; } set { I.Xml = value; } }
		public DornenoProfile ListFields { get { return I.ListFields; } }
		public bool IsDeleted { get { return I.IsDeleted; } }
		public bool IsArchived { get { return I.IsArchived; } }
		public string Timestamp { get { return I.Timestamp; } }
		public string GetHierarchicalBookKeys(string sNeededRight) { return I.GetHierarchicalBookKeys(sNeededRight); }
		public void SetItemFromRel(string sRelItemType, string sItemRelType, bool bRelItemIsChild, int iStartRecord, int iMaxRecords, Dorneno.GaltaNia.GaltaNia.ItemIncludeDeletedRecords idrIncludeDeleted) { I.SetItemFromRel(sRelItemType, sItemRelType, bRelItemIsChild, iStartRecord, iMaxRecords, idrIncludeDeleted); }
		public string GetPossibleHierachicalBookKeys(string sParentKey) { return I.GetPossibleHierachicalBookKeys(sParentKey); }
		public string GetPossibleHierachicalBookKeys(string sParentKey, bool bHierarchicalSubBook) { return I.GetPossibleHierachicalBookKeys(sParentKey, bHierarchicalSubBook); }
		public string GetPossibleHierarchicalBookKeys(string sParentKey, string sNeededRights) { return I.GetPossibleHierarchicalBookKeys(sParentKey, sNeededRights); }
		public string SetLinkedProfile(string sRelItemType, string sFirstLinkedItemKey) { return I.SetLinkedProfile(sRelItemType, sFirstLinkedItemKey); }
		public string FirstLinkedItemKey { get { return I.FirstLinkedItemKey; } }
		public string ItemKeyInDataset(string sFilter) { return I.ItemKeyInDataset(sFilter); }
		public DataSet ItemDataSet { get { return I.ItemDataSet; } set { I.ItemDataSet = value; } }
		public BookSearchResult ExternalSearchBookSearchResult { get { return I.ExternalSearchBookSearchResult; } set { I.ExternalSearchBookSearchResult = value; } }
		public string ChildType { get { return I.ChildType; } }
		public string RelType { get { return I.RelType; } }
		public bool KeysOnly { get { return I.KeysOnly; } set { I.KeysOnly = value; } }
		public bool AllFields { get { return I.AllFields; } set { I.AllFields = value; } }
		public string FieldList { get { return I.FieldList; } set { I.FieldList = value; } }
		public string ChildXml { get { return I.ChildXml; } }
		public string GetAutomaticWorkflow() { return I.GetAutomaticWorkflow(); }
		public string GetAutomaticWorkflow(out DefaultWorklowASyncSettings wasASyncSetting) { return I.GetAutomaticWorkflow(out wasASyncSetting); }
		public string LinkAutomaticWorkflow() { return I.LinkAutomaticWorkflow(); }
		public string LinkAutomaticWorkflow(string sAutomaticWFKey) { return I.LinkAutomaticWorkflow(sAutomaticWFKey); }
		public string LinkAutomaticWorkflow(string sAutomaticWFKey, out Dorneno.DornenoApp.WorkFlow.WorkflowLinkError WorkflowLinkErrorMessage) { return I.LinkAutomaticWorkflow(sAutomaticWFKey, out WorkflowLinkErrorMessage); }
		public bool SetItemVisible(bool bVisible) { return I.SetItemVisible(bVisible); }
		public Dorneno.GaltaNia.GaltaNia.ItemVisibleState GetItemVisible() { return I.GetItemVisible(); }
		public string GenerateBarcode() { return I.GenerateBarcode(); }
		public bool SendAsEmail(SendEmailParameter EmailParam) { return I.SendAsEmail(EmailParam); }
		public bool SendAsEmail(SendEmailParameter EmailParam, Dorneno.GaltaNia.GaltaNia.IncludeItemFieldType FieldsToEmail) { return I.SendAsEmail(EmailParam, FieldsToEmail); }
		public SendEmailParameter AppendMailBody(SendEmailParameter EmailParam, Dorneno.GaltaNia.GaltaNia.IncludeItemFieldType FieldsToEmail) { return I.AppendMailBody(EmailParam, FieldsToEmail); }
		public void LinkItemByKey(string sItemKeyToLink, string sRelType, bool bLinkAsParent, long lSequence, bool bPrimaryRel, string sItemTypeToLink, ref string sRelItemKey, string sItemRelExtra, string sRoleKey) { I.LinkItemByKey(sItemKeyToLink, sRelType, bLinkAsParent, lSequence, bPrimaryRel, sItemTypeToLink, ref sRelItemKey, sItemRelExtra, sRoleKey); }
		public void UnlinkItemByKey(string sItemKeyToUnlink, string sRelType, bool bWasParent) { I.UnlinkItemByKey(sItemKeyToUnlink, sRelType, bWasParent); }
		public void UnlinkItemByKey(string sItemKeyToUnlink, string sRelType, bool bWasParent, string sItemRelExtra) { I.UnlinkItemByKey(sItemKeyToUnlink, sRelType, bWasParent, sItemRelExtra); }
		public bool Archive(bool bArchive) { return I.Archive(bArchive); }
		public bool Archive(bool bArchive, bool bArchiveLinked) { return I.Archive(bArchive, bArchiveLinked); }
		public string ItemDescription { get { return I.ItemDescription; } }
		public string CreateItemPrintHTML() { return I.CreateItemPrintHTML(); }
		public string FolderTab { get { return I.FolderTab; } set { I.FolderTab = value; } }
		public bool IsMainItemType { get { return I.IsMainItemType; } }
		public bool IsWorkflowMainItemType { get { return I.IsWorkflowMainItemType; } }
		public bool IncludeCharFilter { get { return I.IncludeCharFilter; } set { I.IncludeCharFilter = value; } }
		public bool DetectMultiLevelTableKeys { get { return I.DetectMultiLevelTableKeys; } set { I.DetectMultiLevelTableKeys = value; } }
		public Hashtable PreviousMultiLevelTableValues { get { return I.PreviousMultiLevelTableValues; } }
		public int UnfilteredRecordCount { get { return I.UnfilteredRecordCount; } }
		public string LetterTemplateKey { get { return I.LetterTemplateKey; } }
		public string ContainerItemKey { get { return I.ContainerItemKey; } }
		public DataSet GetRoleDataSet() { return I.GetRoleDataSet(); }
		public System.Collections.Hashtable RefCopySelectedRoleLinkedItems { get { return I.RefCopySelectedRoleLinkedItems; } set { I.RefCopySelectedRoleLinkedItems = value; } }
		public string GetFirstBlobKey() { return I.GetFirstBlobKey(); }
		public IGaltaNia ValidationSettings { get { return I.ValidationSettings; } }
		public bool SetItemRelExtension(string sItemKeyToLink, string sItemTypeToLink, string sRelTypeKey, bool bLinkAsParent) { return I.SetItemRelExtension(sItemKeyToLink, sItemTypeToLink, sRelTypeKey, bLinkAsParent); }
		public void LinkItemByKey(string sItemKeyToLink, string sRelType, bool bLinkAsParent) { I.LinkItemByKey(sItemKeyToLink, sRelType, bLinkAsParent); }
		public void LinkItemByKey(string sItemKeyToLink, string sRelType, bool bLinkAsParent, long lSequence) { I.LinkItemByKey(sItemKeyToLink, sRelType, bLinkAsParent, lSequence); }
		public void LinkItemByKey(string sItemKeyToLink, string sRelType, bool bLinkAsParent, bool bPrimaryRel) { I.LinkItemByKey(sItemKeyToLink, sRelType, bLinkAsParent, bPrimaryRel); }
		public void LinkItemByKey(string sItemKeyToLink, string sRelType, bool bLinkAsParent, long lSequence, bool bPrimaryRel) { I.LinkItemByKey(sItemKeyToLink, sRelType, bLinkAsParent, lSequence, bPrimaryRel); }
		public void LinkItemByKey(string sItemKeyToLink, string sRelType, bool bLinkAsParent, string sItemTypeToLink) { I.LinkItemByKey(sItemKeyToLink, sRelType, bLinkAsParent, sItemTypeToLink); }
		public void LinkItemByKey(string sItemKeyToLink, string sRelType, bool bLinkAsParent, string sItemTypeToLink, string sItemRelExtra) { I.LinkItemByKey(sItemKeyToLink, sRelType, bLinkAsParent, sItemTypeToLink, sItemRelExtra); }
		public void LinkItemByKey(string sItemKeyToLink, string sRelType, bool bLinkAsParent, long lSequence, bool bPrimaryRel, string sItemTypeToLink) { I.LinkItemByKey(sItemKeyToLink, sRelType, bLinkAsParent, lSequence, bPrimaryRel, sItemTypeToLink); }
		public void LinkItemByKey(string sItemKeyToLink, string sRelType, bool bLinkAsParent, long lSequence, bool bPrimaryRel, string sItemTypeToLink, ref string sRelItemKey) { I.LinkItemByKey(sItemKeyToLink, sRelType, bLinkAsParent, lSequence, bPrimaryRel, sItemTypeToLink, ref sRelItemKey); }
		public void LinkItemByKey(string sItemKeyToLink, string sRelType, bool bLinkAsParent, long lSequence, bool bPrimaryRel, string sItemTypeToLink, ref string sRelItemKey, string sItemRelExtra) { I.LinkItemByKey(sItemKeyToLink, sRelType, bLinkAsParent, lSequence, bPrimaryRel, sItemTypeToLink, ref sRelItemKey, sItemRelExtra); }
		public bool UpdateByBulkActionXml(System.Xml.XmlDocument xdItemData, out int iCanArchive) { return I.UpdateByBulkActionXml(xdItemData, out iCanArchive); }
		public int AllUserRights { get { return I.AllUserRights; } set { I.AllUserRights = value; } }
		public bool PdfFormAttached() { return I.PdfFormAttached(); }
		public void SetFormFieldProperties(DataRow drField, string sFieldName) { I.SetFormFieldProperties(drField, sFieldName); }
		public string DefaultTemplateKey { get { return I.DefaultTemplateKey; } }
		public bool IsEmailItem { get { return I.IsEmailItem; } }
		public bool DestroyItem() { return I.DestroyItem(); }
		public string GenerateChangeHistory(string sTargetXslFile) { return I.GenerateChangeHistory(sTargetXslFile); }
		public string GenerateChangeHistory(string sTargetXslFile, Dorneno.GaltaNia.GaltaNia.AuditHistoryFormat afHistoryFormat) { return I.GenerateChangeHistory(sTargetXslFile, afHistoryFormat); }
		public IGaltaNiaRelExtension RelExtension { get { return I.RelExtension; } set { I.RelExtension = value; } }
		public DataTable GetRelItemsForTabs() { return I.GetRelItemsForTabs(); }
		public DataTable GetRelItemsForTabs(string sItemType) { return I.GetRelItemsForTabs(sItemType); }
		public bool UpdateByEditFormXml(XmlDocument xdItemData) { return I.UpdateByEditFormXml(xdItemData); }
		public void UpdateItemFromContentControl(XmlDocument xdItemData) { I.UpdateItemFromContentControl(xdItemData); }
		public int FullDataSetCount { get { return I.FullDataSetCount; } set { I.FullDataSetCount = value; } }
		public bool CountFullDataSetCount { get { return I.CountFullDataSetCount; } set { I.CountFullDataSetCount = value; } }
		public string GetExclusiveHierarchicalSubBookKeys(string sExclusiveSubBookName, string sSelectedExclusiveItemKey, BookSearchRequest bsRequest) { return I.GetExclusiveHierarchicalSubBookKeys(sExclusiveSubBookName, sSelectedExclusiveItemKey, bsRequest); }
		public void SearchSubBooks(int iStartRecord, int iMaxRecords, string sNeededRights) { I.SearchSubBooks(iStartRecord, iMaxRecords, sNeededRights); }
		public bool MoveChildItems(string[] sChildItemKeys, string sChildItemType) { return I.MoveChildItems(sChildItemKeys, sChildItemType); }
		public bool MoveChildItems(string[] sChildItemKeys, string sTargetKey, string sChildItemType) { return I.MoveChildItems(sChildItemKeys, sTargetKey, sChildItemType); }
		public string OrderBy { get { return I.OrderBy; } set { I.OrderBy = value; } }
		public void DeleteItem() { I.DeleteItem(); }
		public void DeleteItem(DateTime dtDateOfDeletion) { I.DeleteItem(dtDateOfDeletion); }
		public void DeleteItem(string sSqlEncodedDateTime) { I.DeleteItem(sSqlEncodedDateTime); }
		public void SetItemFromRel(string sRelItemType, string sItemRelType, bool bRelItemIsChild, int iStartRecord, int iMaxRecords, GaltaNia.ItemIncludeDeletedRecords idrIncludeDeleted, string sTableAlias) { I.SetItemFromRel(sRelItemType, sItemRelType, bRelItemIsChild, iStartRecord, iMaxRecords, idrIncludeDeleted, sTableAlias); }
		public DataRow ItemDataRow { get { return I.ItemDataRow; } }
		public DornenoRights Rights { get { return I.Rights; } }
		public string OrderByItemRelExtensionField { get { return I.OrderByItemRelExtensionField; } set { I.OrderByItemRelExtensionField = value; } }
		public bool UseStrictFilterCondition { get { return I.UseStrictFilterCondition; } }
		public IGaltaNiaDisplayContext DisplayContext { get { return I.DisplayContext; } }
		public string RefCopySkipItemTypes { get { return I.RefCopySkipItemTypes; } set { I.RefCopySkipItemTypes = value; } }
		public bool AddBookFields { get { return I.AddBookFields; } set { I.AddBookFields = value; } }
		public Dorneno.DornenoApp.Item.ProgressChanged onLinkItemProgressChanged { get { return I.onLinkItemProgressChanged; } set { I.onLinkItemProgressChanged = value; } }
		public string ExternalIdentifierType { get { return I.ExternalIdentifierType; } set { I.ExternalIdentifierType = value; } }
		public bool InheritFolderItemType { get { return I.InheritFolderItemType; } }
		public bool CanSign { get { return I.CanSign; } }
		public bool CanBeSigned { get { return I.CanBeSigned; } }
		public CanArchiveStatusCode CanArchive() { return I.CanArchive(); }
		public void Reset() { I.Reset(); }
		public bool MoveItem(string sNewParentkey, string sParentType, string sChildType) { return I.MoveItem(sNewParentkey, sParentType, sChildType); }
		public bool MoveItem(string sNewParentKey, ref bool bRenumber) { return I.MoveItem(sNewParentKey, ref bRenumber); }
		public bool MoveItem(string sNewParentKey, string sParentType, string sChildType, ref bool bRenumber) { return I.MoveItem(sNewParentKey, sParentType, sChildType, ref bRenumber); }
		public System.ComponentModel.BindingList<Dorneno.GaltaNia.Note> ItemNotes { get { return I.ItemNotes; } }
		public int AddNote(string sNote, Note.enNoteType nt) { return I.AddNote(sNote, nt); }
		public String UpdateNote(string sNoteKey, string sNote) { return I.UpdateNote(sNoteKey, sNote); }
		public String UpdateNote(string sNoteKey, string sNote, bool bCommit) { return I.UpdateNote(sNoteKey, sNote, bCommit); }
		public string LoadString(string sStringID) { return I.LoadString(sStringID); }
		public string LoadString(string sStringID, string sLanguage) { return I.LoadString(sStringID, sLanguage); }
		public string StringList { get { return I.StringList; } set { I.StringList = value; } }
		public string GetCheckOutAlert() { return I.GetCheckOutAlert(); }
		public string GetCheckOutAlert(bool bOnlyList) { return I.GetCheckOutAlert(bOnlyList); }
		public void Init(string sItemKey, Dorneno.DornenoApp.App app) { I.Init(sItemKey, app); }
		public void Init(string sItemKey) { I.Init(sItemKey); }
		public void Init() { I.Init(); }
		public Dorneno.DornenoApp.App Application { get { return I.Application; } set { I.Application = value; } }
		public string ItemKey { get { return I.ItemKey; } set { I.ItemKey = value; } }
		public string Memo { get { return I.Memo; } set { I.Memo = value; } }
		public string XmlData { get { return I.XmlData; } set { I.XmlData = value; } }
		public bool XmlDataChanged { get { return I.XmlDataChanged; } }
		public string XsdSchema { get { return I.XsdSchema; } set { I.XsdSchema = value; } }
		public string XslFileName { get { return I.XslFileName; } set { I.XslFileName = value; } }
		public void CommitMemo() { I.CommitMemo(); }
		public Dorneno.EvdaBex.DornenoFilter Filter { get { return I.Filter; } set { I.Filter = value; } }
		public int TableLevel { get { return I.TableLevel; } set { I.TableLevel = value; } }
		public string ItemType { get { return I.ItemType; } set { I.ItemType = value; } }
		public bool DoNotUpdateItemCreatedNullValue { get { return I.DoNotUpdateItemCreatedNullValue; } set { I.DoNotUpdateItemCreatedNullValue = value; } }
		public bool AreHandledItemsReadOnly() { return I.AreHandledItemsReadOnly(); }
		public string StringKey { get { return I.StringKey; } set { I.StringKey = value; } }
		public string ItemType2 { get { return I.ItemType2; } set { I.ItemType2 = value; } }
		public string ItemProfileKey { get { return I.ItemProfileKey; } }
		public string ItemParentProfileKey { get { return I.ItemParentProfileKey; } }
		public string ParentItem { get { return I.ParentItem; } set { I.ParentItem = value; } }
		public bool Exists { get { return I.Exists; } }
		public bool ExistsOrDeleted { get { return I.ExistsOrDeleted; } }
		public bool AllowDeleted { get { return I.AllowDeleted; } set { I.AllowDeleted = value; } }
		public Dorneno.EvdaBex.DornenoProfile FormFields { get { return I.FormFields; } }
		public Dorneno.GaltaNia.GaltaNia.RelTypeInfo GetRelTypeInfo(string sParentKey, string sChildType) { return I.GetRelTypeInfo(sParentKey, sChildType); }
		public Dorneno.GaltaNia.GaltaNia.RelTypeInfo GetParentRelTypeInfo(string sParentType) { return I.GetParentRelTypeInfo(sParentType); }
		public bool DisableMathMacros { get { return I.DisableMathMacros; } set { I.DisableMathMacros = value; } }
		public bool DisableUpdateLinkedMathMacros { get { return I.DisableUpdateLinkedMathMacros; } set { I.DisableUpdateLinkedMathMacros = value; } }
		public bool RecalcAndCommitMathMacros() { return I.RecalcAndCommitMathMacros(); }
		public bool RecalcAndCommitMathMacros(bool bCommitAllChanges) { return I.RecalcAndCommitMathMacros(bCommitAllChanges); }
		public bool RecalcAndCommitLinkedMathMacrosInChildren(string sChildItemType, string[] asExcludeItemKeys) { return I.RecalcAndCommitLinkedMathMacrosInChildren(sChildItemType, asExcludeItemKeys); }
		public bool RecalcAndCommitMathMacros(bool bCommitAllChanges, out ArrayList oFields, out ArrayList oValues) { return I.RecalcAndCommitMathMacros(bCommitAllChanges, out oFields, out oValues); }
		public bool HasChildren(string sChildType, string sRelType) { return I.HasChildren(sChildType, sRelType); }
		public bool HasChildren(string sChildType) { return I.HasChildren(sChildType); }
		public bool HasParents(string sParentType) { return I.HasParents(sParentType); }
		public bool HasParents(string sParentType, string sRelType) { return I.HasParents(sParentType, sRelType); }
		public int CountChildren(string sChildType, string sRelType) { return I.CountChildren(sChildType, sRelType); }
		public int CountChildren(string sChildType) { return I.CountChildren(sChildType); }
		public string PrimaryRelatedItems() { return I.PrimaryRelatedItems(); }
		public string[] GetRelItemKeys(string sRelItemType, string sRelType, bool bIsParent) { return I.GetRelItemKeys(sRelItemType, sRelType, bIsParent); }
		public string[] GetRelItemKeys(string sRelItemType, string sRelType, bool bIsParent, string sItemFilterCondition) { return I.GetRelItemKeys(sRelItemType, sRelType, bIsParent, sItemFilterCondition); }
		public string[] GetRelItemKeys(string sRelItemType, bool bIsParent, Dorneno.GaltaNia.GaltaNia.ItemRelIncludeRecords irInclude) { return I.GetRelItemKeys(sRelItemType, bIsParent, irInclude); }
		public string[] GetRelItemKeys(string sRelItemType, string sRelType) { return I.GetRelItemKeys(sRelItemType, sRelType); }

		/// <summary>The keys of the related items of the type (children when the relation type has this item's type as its parent
		/// type, parents when they are of this item's own type too), live links first; unless useSkipDeletedRelations, the deleted links follow. Null when there are none.</summary>
		public string[] GetRelItemKeys(string sRelItemType, string sRelType, GetRelItemKeysParameters oParameters = null, bool useSkipDeletedRelations = true)
		{
			bool bIsParent = string.Compare(Application.Item.GetRelTypeParentType(sRelType), ItemType, true) == 0 && string.Compare(sRelItemType, ItemType, true) != 0;
			string[] asKeys = I.GetRelItemKeys(sRelItemType, sRelType, bIsParent, oParameters);
			if (useSkipDeletedRelations)
				return asKeys;
			GetRelItemKeysParameters oDeleted = oParameters != null ? oParameters.Clone() : new GetRelItemKeysParameters();
			oDeleted.IncludeRecords = ItemRelIncludeRecords.OnlyDeletedItemRels;
			string[] asDeletedKeys = I.GetRelItemKeys(sRelItemType, sRelType, bIsParent, oDeleted);
			if (asDeletedKeys == null || asDeletedKeys.Length == 0)
				return asKeys;
			return (asKeys ?? new string[0]).Concat(asDeletedKeys).Distinct().ToArray();
		}
	}
}
