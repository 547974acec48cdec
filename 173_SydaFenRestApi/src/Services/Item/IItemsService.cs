/*
 * Declares the central item contract of the REST API: reading, creating, updating, moving, linking
 * and deleting items, plus their memos, XML data, notes, workflow actions, files, versions, e-mail
 * data and attachments. Many read methods pair an input dtModifiedSince with an out
 * dtLastModified. Results come back as API model types such as Model.Item or ODataResultSet, and
 * GaltaNiaToModelDto turns a DataRow into a Model.Item.
 */
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using SydaFen.RestApi.Model;
using System;
using System.Collections.Generic;
using System.Data;

namespace SydaFen.RestApi.Services.Item
{
    public interface IItemsService : IBaseApiService
    {
        /// <summary>
        /// sSelect and bIncludeProperties shape the returned Model.Item, and the modification time
        /// comes back through the out parameter.
        /// </summary>
        Model.Item GetItem(string id, string sSelect, bool bIncludeProperties, DateTime dtModifiedSince, out DateTime dtLastModified);

        /// <summary>
        /// sRelTypeKey defaults to null and bFetchParents to false, so a caller may pass neither.
        /// </summary>
        ODataResultSet<Model.Item> GetRelatedItems(string id, string relItemType, ODataQueryParameters oDataQuery, bool bIncludeProperties, DateTime dtModifiedSince, out DateTime dtLastModified, string sRelTypeKey = null, bool bFetchParents = false);

        /// <summary>
        /// Creates an item based on the given relation key and pNode item key
        /// </summary>
        /// <param name="sParentKey"> The pNode item key </param>
        /// <param name="sRelItemType">The relation key of the item to create</param>
        /// <param name="item">The data of the items columns</param>
        Model.Item CreateItem(string sParentKey, string sRelItemType, Model.Item item = null, bool properties = false);
        /// <summary>
        /// Array overload of CreateItem. Here items has no default, so a call with only a parent
        /// key and relation item type resolves to the single-item overload.
        /// </summary>
        Model.Item[] CreateItem(string sParentKey, string sRelItemType, Model.Item[] items, bool properties = false);

        /// <summary>
        /// bPartialUpdate is required, so each caller must choose a partial or a full update
        /// explicitly.
        /// </summary>
        Model.Item UpdateItem(string sItemKey, Model.Item dto, bool bPartialUpdate, bool properties = false);

        void DeleteItem(string id);

        /// <summary>
        /// The optional sAddressRoleKey, bItemToLinkIsParent and diTargetItem let callers link
        /// items with only the two keys, the relation item type and the relation type.
        /// </summary>
        string LinkItem(string sItemKey, string sItemKeyToLink, string sRelItemType, string sReltype, string sAddressRoleKey = "", bool bItemToLinkIsParent = false, IGaltaNia diTargetItem = null);

        /// <summary>
        /// Unlike in LinkItem, the parent flag is required here and the relation type is the
        /// optional parameter.
        /// </summary>
        bool UnlinkItem(string sItemKey, string sItemKeyToUnlink, string sRelItemType, bool bItemKeyToUnlinkIsParent, string sReltype = "");

        Model.Item MoveItem(string sItemKey, string sParentKey, bool bProperties);

        /// <summary>
        /// The memo read and write both take CacheParameters, unlike GetItemXmlData and
        /// UpdateXMLData.
        /// </summary>
        string GetItemMemo(string sItemKey, DateTime dtModifiedSince, out DateTime dtLastModified, CacheParameters cacheParameters);

        bool UpdateItemMemo(string sItemKey, string sMemoData, CacheParameters cacheParameters);

        string GetItemXmlData(string sItemKey, DateTime dtModifiedSince, out DateTime dtLastModified);

        bool UpdateXMLData(string sItemKey, string sXmlData);

        ItemNote GetItemNote(string sItemKey, string sNoteKey);

        ApprovalRoute GetApprovalRoute(string id);

        IEnumerable<ItemNote> GetItemNotes(string sItemKey);

        bool UpdateItemNote(string sItemKey, string sNoteKey, string sNoteText);

        string CreateItemNote(string sItemKey, string sNoteText);

        CaseType GetCaseTypeFromItem(string sItemKey);

        /// <summary>
        /// ProcessActions and ForwardAndAssignAction are keyed by sWFLIKey rather than by an item
        /// key, and ActionRemarks is optional with a null default.
        /// </summary>
        bool ProcessActions(string sWFLIKey, string sType, ActionRemarks oActionRemarks = null);

        bool ForwardAndAssignAction(string sWFLIKey, string sUserRoleOrUser, string sUser = "", ActionRemarks oActionRemarks = null);

        BlobInfo GetFile(string sBlobKey, CacheParameters cacheParameters = null);

        BlobInfo GetThumbnail(string sBlobKey, CacheParameters cacheParameters = null);

        /// <summary>
        /// GetUpdateFileTempPath and UpdateFile both take sBlobKey, and UpdateFile receives the
        /// temporary file as a string in sTempFile.
        /// </summary>
        string GetUpdateFileTempPath(string sBlobKey, long lFileSize, bool bIncludeFileName = false);

        bool UpdateFile(string sBlobKey, string sTempFile);

        int GetItemCount(string sId, string sType);

        List<Chapter> GetChapters(string sId);

        List<DecisionMakingStatus> GetDecisionMakingStatuses(string sId);

        List<BookFilter> GetParentBookFilters(string sId, string sRelItemType, bool bForParentRel = false);

        /// <summary>
        /// sFields and dpItemProfile are required, while di is optional and null by default.
        /// </summary>
        Model.Item GaltaNiaToModelDto(DataRow dr, bool bIncludeProperties, string sFields, DornenoProfile dpItemProfile, IGaltaNia di = null);

        EmailInfo GetEmailInfo(string sItemKey, DateTime dtModifiedSince, out DateTime dtLastModified);

        ODataResultSet<EmailAttachment> GetEmailAttachments(string sItemKey, DateTime dtModifiedSince, out DateTime dtLastModified);

        ODataResultSet<Model.Workflow> GetWorkflowInstances(string sItemKey, DateTime dtModifiedSince, out DateTime dtLastModified);

        /// <summary>
        /// iAttachmentIndex selects one attachment by integer position, and GetAttachementContent
        /// uses the same key and index pair.
        /// </summary>
        EmailAttachment GetSingleAttachment(string sItemKey, int iAttachmentIndex, DateTime dtModifiedSince, out DateTime dtLastModified);

        BlobInfo GetAttachementContent(string sItemKey, int iAttachmentIndex, DateTime dtModifiedSince, out DateTime dtLastModified);

        /// <summary>
        /// UnlinkWorkflow and LinkWorkflow have the same signatures as their counterparts in
        /// IWorkflowsService.
        /// </summary>
        bool UnlinkWorkflow(string sId, string sItemKeyToUnlink);

        string LinkWorkflow(string id, string workflowItemKey);

        List<VersionInfo> GetAllFileVersions(string sBlobKey, DateTime dtModifiedSince, out DateTime dtLastModified);

        /// <summary>
        /// version picks one file version by integer number, and DownloadVersionFile takes the same
        /// blob key and version pair.
        /// </summary>
        VersionInfo GetFileVersion(string sBlobKey, int version, DateTime dtModifiedSince, out DateTime dtLastModified);

        BlobInfo DownloadVersionFile(string sBlobKey, int version, CacheParameters cacheParameters = null);

        string HandleCheckInOut(string sItemKey, string sCheckInOut);
    }
}
