/*
 * Serves the administration API for user groups, which are stored as user profiles: it lists
 * groups, reads and writes a group's entity rights and privileges, and lists the users linked to a
 * group. Each action brackets its work with StartSqlRecording and StopSqlRecording and writes any
 * exception to Trace. Because of that, read actions return an empty or partly filled list on
 * failure, not an error status. Saving privileges first calls GetUserGroupPrivileges to get the
 * current set. It then merges the posted values onto that set and applies the resulting rights XML
 * to every user linked to the group.
 */
using Dorneno.QuanoBex;
using Dorneno.EvdaBex;
using Dorneno.Join.Management.Authorization.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Web.Http;

namespace Dorneno.Join.Management.Controllers
{
  public class AdminUserGroupsController : BaseController
  {
    #region Usergroup controller methods
    /// <summary>
    /// GetUserGroups
    /// </summary>
    /// <returns></returns>
    [HttpGet]
    public List<UserGroup> GetUserGroups()
    {
      StartSqlRecording("GetUserGroups");
      List<UserGroup> objReturn = new List<UserGroup>();
      try
      {
        // Every row from the USERPROFILES list becomes one UserGroup, built from its ITEM_KEY and
        // PROFILE_NAME columns.
        DornenoListProvider hListProvider = DornenoListProvider.CreateListProvider("USERPROFILES", App, "TEXT1", "", "", "");
        DataTable hDatatable = hListProvider.GetData();
        foreach (DataRow oRow in hDatatable.Rows)
        {
          objReturn.Add(new UserGroup()
          {
            Id = DornenoGlobal.ConvertNullAndTrim(oRow["ITEM_KEY"]),
            Name = DornenoGlobal.ConvertNullAndTrim(oRow["PROFILE_NAME"])
          });
        }
      }
      catch (Exception ex)
      {
        // The exception is swallowed, so the caller gets whatever groups were added before the
        // failure.
        Trace.WriteLine(ex);
      }
      finally
      {
        StopSqlRecording();
      }
      return objReturn;
    }

    /// <summary>
    /// GetUserGroupRights
    /// </summary>
    /// <param name="id"></param>
    /// <param name="sParentId"></param>
    /// <returns></returns>
    [HttpGet]
    public List<Rights> EntityRights(string id, string sParentId)
    {
      string sUserGroup = id;
      StartSqlRecording("GetUserGroupRights");
      LoadResources();
      List<Rights> objReturn = new List<Rights>();
      try
      {
        // If either the group id or sParentId is null or empty, no lookup runs and the result is
        // an empty list.
        if (!string.IsNullOrEmpty(sUserGroup) && !string.IsNullOrEmpty(sParentId))
        {
          // The comparison ignores case, so "casetype" and "CaseType" both switch the parent to
          // the configured root book key.
          if (string.Compare(sParentId, "casetype", true) == 0)
          {
            sParentId = App.Config.ZtcRootBookKey;
          }
          RightsCommon hRightsCommon = new RightsCommon(App);
          // The group is passed as the group argument and the user arguments are left empty;
          // matching rights are appended into objReturn.
          hRightsCommon.GetEntityRightsonUserorUserGroup(sParentId, objReturn, sUserGroup, string.Empty, string.Empty, Language);
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
      finally
      {
        StopSqlRecording();
      }
      return objReturn;
    }

    #region Privileges
    /// <summary>
    /// GetUserGroupPrivileges
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    [HttpGet]
    [ActionName("Privileges")]
    public List<Privilege> GetUserGroupPrivileges(string id)
    {
      string sUserGroup = id;
      StartSqlRecording("GetUserGroupPrivileges");

      List<Privilege> objReturn = new List<Privilege>();

      object[] arrRights = null;

      try
      {
        QuanoBexRights hUserRigts = new QuanoBexRights(App);
        var objUserProfile = new DornenoUserProfile(sUserGroup, App);

        // The method starts from the base rights array and then evaluates it against the rows of
        // the users linked to the profile. The same array is translated afterwards, so the result
        // reflects whatever the evaluation writes into it.
        arrRights = hUserRigts.GetRightsForUser(true);

        DataTable dtData = objUserProfile.GetUsersLinkedToProfile();
        // If no linked-users table comes back, the base rights are translated unchanged.
        if (dtData != null)
        {
          hUserRigts.EvaluateUserRightsFromUsers(dtData, arrRights, true, false, true);
        }

        // The return sits inside try, but finally still runs, so recording is stopped on this path
        // too.
        return PrivilegesCommon.TranslateRightsInfoToList(App, arrRights);
      }
      catch (Exception ex)
      {
        Trace.Write(ex);
      }
      finally
      {
        StopSqlRecording();
      }
      return objReturn;
    }


    /// <summary>
    /// SaveUserGroupPrivileges
    /// </summary>
    /// <param name="id"></param>
    /// <param name="lstPrivileges"></param>
    /// <returns></returns>
    [HttpPost]
    [ActionName("Privileges")]
    public IHttpActionResult SaveUserGroupPrivileges(string id, [FromBody] List<Privilege> lstPrivileges)
    {
      try
      {
        // This call is made before StartSqlRecording because it starts and stops its own
        // recording. If it fails, it returns an empty list.
        List<Privilege> lstUserPrivileges = GetUserGroupPrivileges(id);
        StartSqlRecording("SaveUserGroupPrivileges");
        // An empty current list, which is also what a failed read produces, yields 400.
        if (lstUserPrivileges == null || lstUserPrivileges.Count == 0)
        {
          return BadRequest();
        }

        // A posted privilege replaces the current one only when its Id matches and its Value
        // differs; posted Ids not in the current set are ignored. Example: current {A:true,
        // B:false} and posted {B:true, C:true} give {A:true, B:true}.
        var lstListPrivilege = new List<Privilege>();
        foreach (var pOld in lstUserPrivileges)
        {
          // If the posted list repeats an Id, the first entry wins. A null posted list makes Where
          // throw, which ends in BadRequest.
          var pNew = lstPrivileges.Where(p => p.Id == pOld.Id).FirstOrDefault();
          if (pNew != null && pOld.Value != pNew.Value)
          {
            lstListPrivilege.Add(pNew);
          }
          else
          {
            lstListPrivilege.Add(pOld);
          }
        }

        var xmlRights = PrivilegesCommon.TranslatePrivilegesToXml(lstListPrivilege);
        DornenoUserProfile oUserProfile = new DornenoUserProfile(id, App);

        // Each user linked to the profile has its data row updated from the same rights XML,
        // looked up by that row's USERNAME.
        foreach (DataRow oUserRow in oUserProfile.GetUsersLinkedToProfile().Rows)
        {
          QuanoBexGlobal.UpdateUserItemDataRowByRightsXml(new DornenoUser(App, DornenoGlobal.ConvertNullAndTrim(oUserRow["USERNAME"])), oUserRow, xmlRights);
        }

        // This is called once, after every linked user's row has been updated.
        oUserProfile.UpdateUsersDetails();

        return Ok();
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
      finally
      {
        StopSqlRecording();
      }
      // This line is reached only after an exception.
      return BadRequest();
    }
    #endregion

    /// <summary>
    /// Updates user group Entity Rights
    /// </summary>
    /// <param name="id"></param>
    /// <param name="lstRights"></param>
    /// <returns></returns>
    [HttpPost]
    public IHttpActionResult EntityRights(string id, List<Rights> lstRights)
    {
      try
      {
        if (lstRights != null && lstRights.Count > 0)
        {
          foreach (var objItem in lstRights)
          {
            Guid dummy = new Guid();
            // An EntityId in Guid form is mapped to an item key when the mapping finds one.
            // Otherwise the Guid string is kept.
            if (Guid.TryParse(objItem.EntityId, out dummy))
            {
              string realCaseTypeId = App.Item.GetItemKeyFromZtcCaseTypeId(objItem.EntityId);
              if (!string.IsNullOrEmpty(realCaseTypeId))
              {
                objItem.EntityId = realCaseTypeId;
              }
            }

            // Ids longer than 32 characters are skipped with a trace. Example: an unmapped
            // 36-character hyphenated Guid is skipped, while a 32-digit Guid without hyphens
            // passes through unchanged.
            if (objItem.EntityId.Length > 32)
            {
              Trace.WriteLine(string.Format("Unable to update rights for {0}, is this a mapped case type guid?", objItem.EntityId), "ERROR");
              continue;
            }

            RightsCommon hRightsCommon = new RightsCommon(App);
            hRightsCommon.UpdateUserGroupRights(objItem);
          }
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
        // This action returns 500 with the exception rather than swallowing it. Items before the
        // failing one have already been passed to UpdateUserGroupRights.
        return InternalServerError(ex);
      }
      return Ok();
    }

    /// <summary>
    /// UserGroupUsers
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    [HttpGet]
    public List<User> UserGroupUsers(string id)
    {
      string sUserGroup = id;
      List<User> objReturn = new List<User>();
      StartSqlRecording("UserGroupUsers");

      try
      {
        // An empty or null group id returns an empty list without querying.
        if (!String.IsNullOrEmpty(sUserGroup))
        {
          // The PROFILEUSERS selection list is scoped to the group through ItemKey and the
          // LINKEDITEMS container. Each resulting row is mapped to a User.
          DornenoListProvider objListProvider = DornenoListProvider.CreateSelectionListProvider("PROFILEUSERS", App);
          objListProvider.ItemKey = sUserGroup;
          objListProvider.AdminContainer = "LINKEDITEMS";
          DataTable dt = objListProvider.GetData();
          if (dt != null && dt.Rows.Count > 0)
          {
            foreach (DataRow dr in dt.Rows)
            {
              objReturn.Add(new User()
              {
                FirstName = DornenoGlobal.ConvertNullAndTrim(dr["FIRSTNAME"]),
                LastName = DornenoGlobal.ConvertNullAndTrim(dr["SURNAME"]),
                UserName = DornenoGlobal.ConvertNullAndTrim(dr["USERNAME"]),
                Id = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]),
                Prefix = DornenoGlobal.ConvertNullAndTrim(dr["PREFIX"])
              });
            }
          }
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
      finally
      {
        StopSqlRecording();
      }
      return objReturn;
    }
    #endregion
  }
}
