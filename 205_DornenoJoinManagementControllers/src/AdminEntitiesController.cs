/*
 * Serves the admin API for containers. A GET lists the whole container tree below a root as one
 * flat list. Two GETs read per-user and per-user-group rights of one container from the RIGHTS
 * list provider, and two POSTs hand edited rights to the user and user group controllers. Both
 * rights GETs share GetEntityRights, which loads the thread's right labels through LoadResources
 * before BuildRightItems reads them. Exceptions are traced rather than thrown: reads then return a
 * partial list or null, and writes return a 500 response.
 */
using Dorneno.QuanoBex;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.Join.Management.Authorization.Model;
using Dorneno.Join.Management.Common;
using Dorneno.Join.Management.Controllers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Net.Http;
using System.Web;
using System.Web.Http;

namespace Dorneno.Join.Management.Controllers
{
    public class AdminEntitiesController : BaseController
    {
        /// <summary>
        /// Returns the subtree under id depth first, with each container directly before its
        /// descendants; an exception ends the walk and returns what was gathered so far rather than
        /// an error.
        /// </summary>
        [System.Web.Http.HttpGet()]
        public List<Entity> GetEntities(string id)
        {
            string root = id;
            List<Entity> lstEntity = new List<Entity>();
            StartSqlRecording("GetEntities");
            {
                try
                {
                    // The case type id is mapped to the configured root book key before the walk.
                    if(string.Compare(id, "casetype", true) == 0)
                        id = App.Config.ZtcRootBookKey;

                    // The list is filled in place, so entries added before a failure are still
                    // returned from the catch branch.
                    GetEntitiesInternal(id, lstEntity);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                    return lstEntity;
                }
                finally
                {
                    StopSqlRecording();
                }
                return lstEntity;
            }
        }

        /// <summary>
        /// Get list of entities function
        /// </summary>
        private void GetEntitiesInternal(string sParentId, List<Entity> lstEntity)
        {
            // Reads the children of sParentId from the BOOKS list provider, keyed by the
            // upper-cased id with TEXT1 as the name column. Each kept row becomes an entity, and
            // containers that have children are walked recursively, so the list ends up in
            // pre-order.
            DornenoListProvider lp = DornenoListProvider.CreateListProvider("BOOKS|" + sParentId.ToUpper(), App, "TEXT1", "", "", "");
            DataTable dtBooks = lp.GetData();

            string sItemKey = string.Empty;
            foreach (DataRow dr in dtBooks.Rows)
            {
                sItemKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
                // Only when listing FOLDER (case-insensitive) is a row dropped, and then only the
                // case type root book, so case types do not appear as a folder. Under parent
                // "folder", the item whose key equals ZtcRootBookKey is skipped and every other
                // key is added.
                if (string.Compare(sParentId, "FOLDER", true) != 0 || (string.Compare(sParentId, "FOLDER", true) == 0 && string.Compare(sItemKey, App.Config.ZtcRootBookKey, true) != 0))
                {    
                    lstEntity.Add(new Entity()
                    {
                        Id = sItemKey,
                        Name = DornenoGlobal.ConvertNullAndTrim(dr["TEXT1"]),
                        ParentId = sParentId.ToUpper(),
                        EntityTypeId = DornenoGlobal.ConvertNullAndTrim(dr["ITEMTYPE_KEY2"]),
                        HasChildEntities = App.Item.HasChildContainers(
                        DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]))
                    });
                    //if folder exists within the container, recall for subfolders
                    if (App.Item.HasChildContainers(sItemKey))
                    {
                        // Recursion passes the child key as the new parent, so the FOLDER filter
                        // only affects the direct children of FOLDER.
                        GetEntitiesInternal(sItemKey, lstEntity);
                    }
                }
            }
        }


        /// <summary>
        /// Returns per-user rights for one container, or null when there are no rows or an error
        /// occurs.
        /// </summary>
        // Reached by its action segment only (adminapi/AdminEntities/{id} is GetEntities, which the default route would otherwise
        // not tell from the rights of the same signature).
        [System.Web.Http.HttpGet(), System.Web.Http.Route("adminapi/AdminEntities/{id}/UserRights")]
        public List<Rights> UserRights(string id)
        {
            string sParentId = id;           
            try
            {
                StartSqlRecording("GetEntityUserRights");
                // For an id X the parameter string is ITEM|X|USER, which selects user rows for
                // that item; ITEM_FULL_DESC supplies the description column.
                string sUserRightsListProviderParameters = "ITEM|" + sParentId + "|USER";
                return GetEntityRights(sParentId, sUserRightsListProviderParameters, "ITEM_FULL_DESC");
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                return null;
            }
            finally
            {
                StopSqlRecording();
            }
        }

        /// <summary>
        /// Same flow as the user rights GET but with USERPROFILE rows and the ITEM_DESC column;
        /// null covers both an empty result and a failure.
        /// </summary>
        [System.Web.Http.HttpGet(), System.Web.Http.Route("adminapi/AdminEntities/{id}/UserGroupRights")]
        public List<Rights> UserGroupRights(string id)
        {
            string sParentId = id;
            
            try
            {
                StartSqlRecording("GetEntityUserGroupRights");
                string sUserGroupRightsListProviderParameters = "ITEM|" + sParentId + "|USERPROFILE";
                return GetEntityRights(sParentId, sUserGroupRightsListProviderParameters, "ITEM_DESC");
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                return null;
            }
            finally
            {
                StopSqlRecording();
            }
        }

        /// <summary>
        /// Builds one Rights per row of the RIGHTS list provider for sEntityKey, and returns null,
        /// not an empty list, when the provider gives no table or no rows.
        /// </summary>
        private List<Rights> GetEntityRights(string sEntityKey, string sListProviderParameters, string sDescriptionColumnName)
        {
            // Must run before BuildRightItems, which reads the thread-static labels this fills.
            LoadResources();
            List<Rights> lstRights = new List<Rights>();
            String sChildItemType = App.Item.GetBookChildItemType(sEntityKey);
            DornenoListProvider dlp = DornenoListProvider.CreateListProvider("RIGHTS", App, sDescriptionColumnName, "", "", "");
            dlp.SetParameter(sListProviderParameters);
            DataTable dtRights = dlp.GetData();
            if (dtRights == null || dtRights.Rows.Count == 0)
            {
                return null;
            }
            bool bInherited = false;
            // The Handle right is reported only when the table has an ITEMRIGHT_HANDLE column; the
            // check is made once for all rows.
            bool bHandleRightsArePresent = (dtRights.Columns.IndexOf("ITEMRIGHT_HANDLE") >= 0);
            for (int i = 0; i < dtRights.Rows.Count; i++)
            {
                // ITEMRIGHT_USEPROFILE marks the row as inherited, and that one flag is copied
                // onto every right item of the row.
                bInherited = DornenoGlobal.ConvertNullToBool(dtRights.Rows[i]["ITEMRIGHT_USEPROFILE"]);
                lstRights.Add(new Rights()
                {
                    EntityId = sEntityKey,
                    UserOrGroupId = DornenoGlobal.ConvertNullAndTrim(dtRights.Rows[i]["ITEM_KEY"]),
                    Description = DornenoGlobal.ConvertNullAndTrim(dtRights.Rows[i][sDescriptionColumnName]),
                    Values = BuildRightItems(dtRights.Rows[i], bHandleRightsArePresent, bInherited)
                });
            }
            return lstRights;

        }
        /// <summary>
        /// Items come in a fixed order: NoAccess, Read, Change, Add, Delete, then Handle when
        /// present. Change is labelled with UpdateDescription and Add with CreateDescription.
        /// </summary>
        private List<RightsItems> BuildRightItems(DataRow dr, bool bHandleRightsArePresent, bool bInherited)
        {
            List<RightsItems> lstRightsItems = new List<RightsItems>();

            lstRightsItems.Add(RightsCommon.AddRightItem("NoAccess", BaseController.NoAccessDescription, AddRightsByKey(dr, "NoAccess"), bInherited));
            lstRightsItems.Add(RightsCommon.AddRightItem("Read", BaseController.ReadDescription, AddRightsByKey(dr, "Read"), bInherited));
            lstRightsItems.Add(RightsCommon.AddRightItem("Change", BaseController.UpdateDescription, AddRightsByKey(dr, "Change"), bInherited));
            lstRightsItems.Add(RightsCommon.AddRightItem("Add", BaseController.CreateDescription, AddRightsByKey(dr, "Add"), bInherited));
            lstRightsItems.Add(RightsCommon.AddRightItem("Delete", BaseController.DeleteDescription, AddRightsByKey(dr, "Delete"), bInherited));
            if (bHandleRightsArePresent)
            {
                lstRightsItems.Add(RightsCommon.AddRightItem("Handle", BaseController.HandleDescription, AddRightsByKey(dr, "Handle"), bInherited));
            }

            return lstRightsItems;
        }

        private bool AddRightsByKey(DataRow dr, string sRightsKey)
        {
            // The column name is built from the key in upper case, so Change reads
            // ITEMRIGHT_CHANGE and NoAccess reads ITEMRIGHT_NOACCESS; the row must contain each
            // such column.
            return DornenoGlobal.ConvertNullToBool(dr["ITEMRIGHT_" + sRightsKey.ToUpper()]);
        }

        /// <summary>
        /// This function calls AdminUsersController to communicate with the servers.
        /// </summary>
        [HttpPost()]
        public IHttpActionResult UserRights(List<Rights> lstRights)
        {
            // Any exception from EntityRights is traced and answered with a 500 response carrying
            // no detail; success is a plain 200.
            try
            {
                AdminUsersController users = new AdminUsersController()
                {
                    App = App  //We call AdminUsersController C# code directly (not ApiController) so the App should be setted by hand
                };
                users.EntityRights(lstRights);

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                return InternalServerError();
            }

            return Ok();
        }

        /// <summary>
        /// This function calls AdminUserGroupsController to communicate with the servers.
        /// </summary>
        [HttpPost()]
        public IHttpActionResult UserGroupRights(List<Rights> lstRights)
        {
            try
            {
                AdminUserGroupsController users = new AdminUserGroupsController()
                {
                    App = App  //We call AdminUserGroupsController C# code directly (not ApiController) so the App should be setted by hand
                };
                // Errors are handled as in the user POST: traced and answered with 500.
                users.EntityRights(string.Empty, lstRights);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                return InternalServerError();
            }

            return Ok();
        }

    }
}
