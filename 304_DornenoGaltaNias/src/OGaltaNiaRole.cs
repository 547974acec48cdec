/*
 * Role item whose name is stored in SUBJECT1, linked to other items through their relation
 * extension with relation type ROLEITEMRELEXT. LinkRole makes sure the main item has an extension,
 * removes the link from any earlier role and then links this role. The remaining methods pass
 * through to ItemRole helpers.
 */
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using System;
using System.Collections.Specialized;
using System.Data;
using System.Diagnostics;
using System.Xml;

namespace Dorneno.GaltaNias
{
  /// <summary>
  /// Generates Specific fields of item.
  /// </summary>
  public class OGaltaNiaRole : OGaltaNia, IGaltaNiaRole
  {
    #region Constructors
    public OGaltaNiaRole()
    {
    }

    public OGaltaNiaRole(string sItemKey)
      : this(sItemKey, null)
    {
    }

    public OGaltaNiaRole(string sItemKey, Dorneno.DornenoApp.App app)
      : base(sItemKey, app)
    {
    }
    #endregion
    #region Public Properties
    public string Name
    {
      get
      {
        return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT1"]);
      }
      set
      {
        ItemDataRow["SUBJECT1"] = value;
      }
    }
    #endregion

    #region Public Methods
    public bool LinkRole(IGaltaNia diMainItem)
    {

      bool bRes = false;
      try
      {
        if (diMainItem != null)
        {
          // The extension is created with the parent key ignored, so no recorded parent is used
          // when it is created.
          if (!diMainItem.RelExtension.Exists)
          {
            diMainItem.RelExtension.CreateItemRelExtension("", true);
          }

          // The previous role's link to this extension is removed before the new one is made.
          if (diMainItem.RelExtension.RoleItem != null)
          {
            diMainItem.RelExtension.RoleItem.UnlinkItemByKey(diMainItem.RelExtension.ItemKey, "ROLEITEMRELEXT", false);
          }

          if (diMainItem.RelExtension != null)
          {

            this.LinkItemByKey(diMainItem.RelExtension.ItemKey, "ROLEITEMRELEXT", false);
            bRes = true;
          }
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }

      return bRes;
    }

    public DataSet GetRoles(bool bAddAllNode, bool bAddNoneNode)
    {
      return ItemRole.GetRoles(Application, bAddAllNode, bAddNoneNode);
    }

    public void LinkRoleFromXML(string sXmlLinkData)
    {
      try
      {
        if (sXmlLinkData.Length > 0)
        {
          XmlDocument xdXml = DornenoGlobal.CreateXmlDocument(sXmlLinkData, true, true);
          // The main item's key is read from the mainitemkey attribute on the root element; if the
          // attribute is missing or empty, nothing is linked.
          if (xdXml != null && xdXml.DocumentElement != null && xdXml.DocumentElement.Attributes["mainitemkey"] != null)
          {
            string sMainItemKey = xdXml.DocumentElement.Attributes["mainitemkey"].Value;
            if (sMainItemKey.Length > 0)
            {
              // The main item comes from the expiring cache, and the raw XML is passed on
              // unchanged.
              ItemRole.LinkRoleFromXML(GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sMainItemKey, Application), sXmlLinkData);
            }
          }
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
    }

    public void GenerateLinkRoleXML(StringDictionary sdLinkRole, ref XmlDocument xdLinkData)
    {
      ItemRole.GenerateLinkRoleXML(sdLinkRole, ref xdLinkData);
    }
    #endregion
  }
}
