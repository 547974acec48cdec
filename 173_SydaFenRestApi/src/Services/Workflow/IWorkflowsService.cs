/*
 * Declares workflow lookup by item type, with a modification-time pair and an OData query, and
 * linking or unlinking a workflow item to another item.
 */
using System;
using SydaFen.RestApi.Model;

namespace SydaFen.RestApi.Services.Workflow
{
    public interface IWorkflowsService : IBaseApiService
    {
        ODataResultSet<Model.Workflow> GetWorkflowsByItemType(string itemType, DateTime dtModifiedSince, out DateTime dtLastModified, ODataQueryParameters oDataQuery);

        bool UnlinkWorkflow(string sId, string sItemKeyToUnlink);

        string LinkWorkflow(string id, string workflowItemKey);
    }
}
