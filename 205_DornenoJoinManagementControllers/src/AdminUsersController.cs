/*
 * Serves the administration API for individual users: listing them, reading and writing their
 * entity rights and privileges, and listing the groups each one is linked to. It follows the same
 * pattern as the group controller: SQL recording wraps each action, and exceptions go to Trace. A
 * user's privileges are evaluated from that user's own data row. They are saved through
 * UpdateUserRightsByXml, and the user is committed only when that call reports success.
 */
using Dorneno.QuanoBex;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.Join.Management.Authorization.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Xml;
using GaltaNiaUser = Dorneno.GaltaNias.OGaltaNiaUser;

namespace Dorneno.Join.Management.Controllers
{
  public class AdminUsersController : BaseController
  {
    #region AdminUsersController
    /// <summary>
    ///  GetUsers
    /// </summary>
    /// <returns></returns>
    [HttpGet]
    public List<User> GetUsers()
    {
      List<User> objReturn = new List<User>();
      StartSqlRecording("GetUsers");
      try
      {
        string sUserFilter = "TEXT7";
        // Each row of the USERS list is mapped to a User, including the EMAIL1 column as Email.
        DornenoListProvider hListProvider = DornenoListProvider.CreateListProvider("USERS", App, sUserFilter, "", "", "");
        DataTable dtUsers = hListProvider.GetData();
        foreach (DataRow oRow in dtUsers.Rows)
        {
          objReturn.Add(new User()
          {
            Id = DornenoGlobal.ConvertNullAndTrim(oRow["ITEM_KEY"]),
            UserName = DornenoGlobal.ConvertNullAndTrim(oRow["USERNAME"]),
            FirstName = DornenoGlobal.ConvertNullAndTrim(oRow["FIRSTNAME"]),
            LastName = DornenoGlobal.ConvertNullAndTrim(oRow["SURNAME"]),
            Prefix = DornenoGlobal.ConvertNullAndTrim(oRow["PREFIX"]),
            Email = DornenoGlobal.ConvertNullAndTrim(oRow["EMAIL1"])
          });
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

    /// <summary>
    /// GetUserRights
    /// </summary>
    /// <param name="id"></param>
    /// <param name="sParentId"></param>
    /// <returns></returns>
    [HttpGet]
    public List<Rights> EntityRights(string id, string sParentId)
    {
      string sUserKey = id;
      StartSqlRecording("GetUserRights");
      LoadResources();
      List<Rights> objReturn = new List<Rights>();
      try
      {
        string sUserGroup = string.Empty;
        // An unknown user key or an empty id yields an empty list. A successful lookup also
        // returns the user's group, which the rights query needs.
        if (!String.IsNullOrEmpty(sUserKey) && DornenoUser.FindUserByItemKey(App, sUserKey, out sUserGroup))
        {
          //Get Rights on Case Type
          if (!string.IsNullOrEmpty(sParentId))
          {
            if (string.Compare(sParentId, "CASETYPE", true) == 0)
            {
              sParentId = App.Config.ZtcRootBookKey;
            }
            RightsCommon hRightsCommon = new RightsCommon(App);
            // Unlike the group controller, this passes the user key and that user's group, with
            // the group-id argument left empty.
            hRightsCommon.GetEntityRightsonUserorUserGroup(sParentId, objReturn, string.Empty, sUserKey, sUserGroup, Language);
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

    #region Privileges
    /// <summary>
    /// GetUserPrivileges
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    [HttpGet]
    [ActionName("UserPrivileges")]
    public List<Privilege> GetUserPrivileges(string id)
    {
      string sUserKey = id;
      StartSqlRecording("GetUserPrivileges");
      try
      {
        QuanoBexRights hUserRigts = new QuanoBexRights(App);

        GaltaNiaUser objUser = new GaltaNiaUser(sUserKey) { Application = App };

        var arrRights = hUserRigts.GetRightsForUser(true);

        // The evaluation uses the table that holds the user's own row, not a table of linked
        // users.
        hUserRigts.EvaluateUserRightsFromUsers(objUser.ItemDataRow.Table, arrRights, false, false, true);

        // The element at index 6 is overwritten from App.Config.DigitalSignatureEnabled after
        // evaluation, so the configuration, not the stored rights, decides that entry.
        arrRights[6] = App.Config.DigitalSignatureEnabled;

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
      return new List<Privilege>();
    }

    /// <summary>
    /// SaveUserPrivileges
    /// </summary>
    /// <param name="id"></param>
    /// <param name="lstPrivileges"></param>
    /// <returns></returns>
    [HttpPost]
    [ActionName("UserPrivileges")]
    public IHttpActionResult SaveUserPrivileges(string id, [FromBody] List<Privilege> lstPrivileges)
    {
      try
      {
        // This call runs before recording starts and never returns null, because its failure path
        // returns a new empty list. So the Count check alone guards against a failed read.
        List<Privilege> lstUserPrivileges = GetUserPrivileges(id);
        if (lstUserPrivileges.Count == 0)
        {
          return BadRequest();
        }

        StartSqlRecording("SaveUserPrivileges");

        // The merge works the same way as in the group controller: a posted value is used only for
        // a matching Id with a different Value.
        var arrListPrivilege = new List<Privilege>();
        foreach (var pOld in lstUserPrivileges)
        {
          var pNew = lstPrivileges.Where(p => p.Id == pOld.Id).FirstOrDefault();
          if (pNew != null && pOld.Value != pNew.Value)
          {
            arrListPrivilege.Add(pNew);
          }
          else
          {
            arrListPrivilege.Add(pOld);
          }
        }

        GaltaNiaUser objUser = new GaltaNiaUser(id) { Application = App };

        XmlDocument hRightsXml = PrivilegesCommon.TranslatePrivilegesToXml(arrListPrivilege);

        // The user is committed only when the update reports true; the action returns Ok either
        // way.
        if (QuanoBexGlobal.UpdateUserRightsByXml(objUser, hRightsXml.DocumentElement))
        {
          objUser.Commit();
        }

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
    /// userUserGroups
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    [HttpGet]
    public List<UserGroup> userUserGroups(string id)
    {
      StartSqlRecording("userUserGroups");

      List<UserGroup> objReturn = new List<UserGroup>();
      try
      {
        // Null or empty keys are skipped. Keys that FindByKey cannot resolve are left out of the
        // result.
        List<string> userProfiles = App.User.UserProfileProvider.GetLinkedUserProfileKeys(id, true);

        if (userProfiles != null)
        {
          foreach (string userProfile in userProfiles)
          {
            if (!string.IsNullOrEmpty(userProfile))
            {
              string sName = string.Empty;
              if (DornenoUserProfile.FindByKey(App, userProfile, out sName))
              {
                objReturn.Add(new UserGroup()
                {
                  Id = userProfile,
                  Name = sName
                });
              }
            }
          }
        }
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
    /// Updates user Entity rights
    /// </summary>
    /// <param name="lstRights"></param>
    /// <returns></returns>
    [HttpPost]
    public IHttpActionResult EntityRights(List<Rights> lstRights)
    {
      try
      {
        // Recording starts inside try, so finally stops it even when an update throws.
        StartSqlRecording("SaveUserEntityRights");
        if (lstRights != null && lstRights.Count > 0)
        {
          foreach (var objItem in lstRights)
          {
            RightsCommon hRightsCommon = new RightsCommon(App);
            hRightsCommon.UpdateUserRights(objItem);
          }
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
        // Any failure stops the remaining items and returns 500 without the exception details.
        return InternalServerError();
      }
      finally
      {
        StopSqlRecording();
      }
      return Ok();
    }
    #endregion
  }
}
