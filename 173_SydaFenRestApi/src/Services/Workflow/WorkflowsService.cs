using Dorneno.DornenoApp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Dorneno.GaltaNia;
using SydaFen.RestApi.Model;
using SydaFen.RestApi.Filters;
using Dorneno.EvdaBex;
using SydaFen.RestApi.Services.Hateoas;
using SydaFen.RestApi.Services.Item;
using System.Xml;
using ValidationType = SydaFen.RestApi.Services.Item.ValidationType;
namespace SydaFen.RestApi.Services.Workflow
{
    /// <summary>
    /// Service behind the workflow endpoints: lists the workflows of an item type with paging
    /// links, and links or unlinks a workflow instance on a record.
    /// </summary>
    public class WorkflowsService : BaseApiService, IWorkflowsService
    {
        #region Private Member
        private IHateoasService m_HateOasService;
        private IItemRightsService m_ItemRightsService;
        #endregion

        #region Constructor
        public WorkflowsService(IHateoasService hateoas, IItemRightsService rights)
        {
            m_HateOasService = hateoas;
            m_ItemRightsService = rights;
        }
        #endregion

        #region Public Member
        public override DornenoApp.App App
        {
            get
            {
                return base.App;
            }
            // Forwarding App to the HATEOAS and rights services keeps all three on the same App;
            // without it they would run with a stale or unset one.
            set
            {
                base.App = value;
                m_HateOasService.App = value;
                m_ItemRightsService.App = value;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Fetch the workflow item's detail using the item type passed
        /// </summary>
        /// <param name="sItemType">Item type to fetch the workflow instance details.</param>
        /// <param name="dtModifiedSince">Last modified date value for which the request is busy.</param>
        /// <param name="dtLastModified">Last modified date of the item.</param>
        /// <param name="oDataQuery">OData query parameter details.</param>
        /// <returns>Return the list of the workflow associate with the item.</returns>
        public ODataResultSet<Model.Workflow> GetWorkflowsByItemType(string sItemType, DateTime dtModifiedSince, out DateTime dtLastModified, ODataQueryParameters oDataQuery)
        {
            //Dim list of the Workflow
            ODataResultSet<Model.Workflow> lstWorkflow;
            if (string.IsNullOrEmpty(sItemType))
            {
                throw new ArgumentException("ItemType should not be null");
            }
            if (String.IsNullOrEmpty(ItemTypeParser.ParseRequestedItemType(this.App, sItemType)))
            {
                throw new BusinessException(BusinessExceptionType.InvalidReltypeOrNoRelationFound, this.App.User.Language);
            }
            //get the result set of the query
            string sItemTypeLookUp = sItemType + "WORKFLOWS";
            IGaltaNia diItem;
            m_ItemRightsService.ValidateItem(sItemTypeLookUp, ValidationType.View, out diItem);
            // The item's timestamp is the resource's last-modified value, so it is set before the
            // change check that may stop the request.
            dtLastModified = DornenoGlobal.TimestampToDate(diItem.Timestamp);
            //compare last modified time with request time
            ValidateResourceChanged(dtModifiedSince, dtLastModified);

            // This must be set before SetItemFromRel so the full row count is available for Count
            // and the paging links.
            diItem.CountFullDataSetCount = true;
            // A missing skip means 0 and a missing top means the user's list page size, so a
            // request with no paging returns the first page.
            diItem.SetItemFromRel("WORKFLOW", "WFCONTAINER", true, (oDataQuery.Skip.HasValue ? oDataQuery.Skip.Value : 0), (oDataQuery.Top.HasValue ? oDataQuery.Top.Value : this.App.User.ListPageSize));

            //Convert the DataSet to DTO
            lstWorkflow = ConvertWorkflowDataSetToDto(diItem, sItemType, oDataQuery);
            return lstWorkflow;
        }

        /// <summary>
        /// Unlink the workflow item from main item
        /// </summary>
        /// <param name="sItemKey">Parent item key</param>
        /// <param name="sItemKeyToUnlink">Item key needs to be unlink-ed</param>
        /// <returns>True/False</returns>
        public bool UnlinkWorkflow(string sItemKey, string sItemKeyToUnlink)
        {
            IGaltaNia diItem;
            if (string.IsNullOrEmpty(sItemKey))
            {
                throw new ArgumentException("Itemkey should not be null");
            }
            if (string.IsNullOrEmpty(sItemKeyToUnlink))
            {
                throw new ArgumentException("Item key to unlink should not be null");
            }
            // The action right is checked before the item is loaded, so a user without it is
            // refused even for keys that do not exist.
            if (!this.App.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.UNLINKWORKFLOW))
            {
                throw new ForbiddenException();
            }

            m_ItemRightsService.ValidateItem(sItemKey, ValidationType.Edit, out diItem);
            if (diItem.HasWorkflow())
            {
                IGaltaNiaWFInstance wfInstance = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKeyToUnlink, App, "WORKFLOWINSTANCE") as IGaltaNiaWFInstance;
                // The instance's URL column holds the key of the item it belongs to; the
                // comparison ignores case, and a mismatch is rejected instead of unlinking another
                // item's workflow.
                if (string.Compare(wfInstance.ItemDataRow["URL"].ConvertNullAndTrim(), diItem.ItemKey, true) == 0)
                {
                    return this.App.WorkFlow.UnlinkWorkflow(wfInstance, sItemKeyToUnlink, sItemKey);
                }
                throw new FormatException("Item key and workflow instance key both are not linked");

            }
            else
            {
                throw new NotFoundException();
            }
        }

        /// <summary>
        /// Link Workflow with main item
        /// </summary>
        /// <param name="sItemKey">Item Key to link</param>
        /// <param name="sWorkflowItemKey">Workflow instance item key</param>
        /// <returns>Routeid of the Workflow Instance link</returns>
        public string LinkWorkflow(string sItemKey, string sWorkflowItemKey)
        {
            if (string.IsNullOrEmpty(sItemKey))
            {
                throw new ArgumentException("ItemKey should not be null");
            }
            if (string.IsNullOrEmpty(sWorkflowItemKey))
            {
                throw new ArgumentException("Workflow itemKey should not be null");
            }
            IGaltaNia diItem;
            m_ItemRightsService.ValidateItem(sItemKey, ValidationType.Edit, out diItem);
            IGaltaNia diWFItem;
            m_ItemRightsService.ValidateItem(sWorkflowItemKey, ValidationType.View, out diWFItem);
            // This comparison is case sensitive, unlike the key comparison in UnlinkWorkflow.
            IGaltaNiaWorkFlow wfItem = diWFItem as IGaltaNiaWorkFlow;
            if (wfItem != null && string.Compare(diItem.ItemType, wfItem.WorkflowType) == 0)
            {

                string sResult = this.App.WorkFlow.LinkWorkflow(diItem, sWorkflowItemKey);
                // A non-empty result string is an error message from the link call, which is
                // raised as a FormatException.
                if (sResult.Length > 0)
                    throw new FormatException(sResult);

                // Create return URL
                Hateoas.Hateoas hateReference = m_HateOasService.GetHateoasReference("workflow", new string[] { "items", sItemKey, "workflowinstance" });
                return hateReference.Href;
            }
            throw new FormatException("Main item type should be match with workflow item type");

        }
        #endregion

        #region Private Method
        /// <summary>
        /// Convert the dataset with the dto based on the service call
        /// </summary>
        /// <param name="diItem">Workflow data</param>
        /// <param name="sItemType">item type to query.</param>
        /// <param name="oDataQuery">ODate query parameter</param>>
        /// <returns>Return the dto based on service it should call.</returns>
        private ODataResultSet<Model.Workflow> ConvertWorkflowDataSetToDto(IGaltaNia diItem, string sItemType, ODataQueryParameters oDataQuery)
        {
            // A missing data set or one with no tables gives null, not an empty result set.
            if (diItem.ItemDataSet == null || diItem.ItemDataSet.Tables.Count == 0)
                return null;
            List<Model.Workflow> lstResult = new List<Model.Workflow>();
            ODataResultSet<Model.Workflow> oDataResult = new ODataResultSet<Model.Workflow>();
            foreach (System.Data.DataRow rIndexer in diItem.ItemDataSet.Tables[0].Rows)
            {
                Model.Workflow workflow = new Model.Workflow
                {
                    WorkflowName = rIndexer["SUBJECT1"].ConvertNullAndTrim(),
                    Key = rIndexer["ITEM_KEY"].ConvertNullAndTrim()
                };
                lstResult.Add(workflow);
            }
            oDataResult.Content = lstResult;
            // Falls back to the unfiltered record count when full counting is off; in this class
            // it is always on.
            oDataResult.Count = diItem.CountFullDataSetCount ? diItem.FullDataSetCount : diItem.UnfilteredRecordCount;
            oDataResult.Links = new List<Model.Link>();
            // The paging links are built from Count, so Count must be set before this call.
            oDataResult.Links = base.AddPaginationLinks(diItem, sItemType, oDataQuery, m_HateOasService, oDataResult.Count, "workflows");
            return oDataResult;
        }
        #endregion
    }
}
