/*
 * Converts a workflow link's stored handler settings into editable properties and back.
 * LoadHandlingType reads the link's user-role key, its first related user, its distribution
 * algorithm and the TEXT1/TEXT2 row fields. When the workflow's BOL8 flag is set and no role name
 * was found, it also reads a UserInfo memo, and from all of these it sets HandlingType with the
 * matching keys and names. LinkHandlerWithItem writes the same choice back as relations, row
 * fields and memo data. The keys %USERROLE%, %HANDLER% and %PREVHANDLER% mark the main-item and
 * previous-link handling types in both directions, and each DistributionTypes value pairs with one
 * DISTALGO key.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;
using Dorneno.QuanoBex;
using System.Diagnostics;
using GaltaNiaUserRole = Dorneno.GaltaNias.OGaltaNiaUserRole;
using GaltaNiaUser = Dorneno.GaltaNias.OGaltaNiaUser;


namespace Dorneno.Workflow.Designer
{
  /// <summary>
  /// Class to support handling for a Link in a workflow implementation
  /// </summary>
  [DataContract]
  public class WFLinkHandling
  {
    #region Members
    /// <summary>
    /// Cached property-editor metadata, filled on the first GridMetaData read while Supported is
    /// true.
    /// </summary>
    ObservableCollection<PropertyEditorInfo> m_PropMetaData;
    #endregion

    #region Properties

    [DataMember]
    [PropertyOrder(1)]
    public WFLinkHandlingTypes HandlingType { get; set; }

    /// <summary>
    /// HandlerKey holds either a real user key or one of the placeholders %HANDLER% and
    /// %PREVHANDLER%, as set by LoadHandlingType.
    /// </summary>
    [DataMember]
    [PropertyOrder(2)]
    [PropertyEditor(EditorType.DropDownEditor, new String[2] { "USERS", "HandlerName" })]
    public String HandlerKey { get; set; }

    [DataMember]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public String HandlerName { get; set; }

    /// <summary>
    /// UserRoleKey may hold the %USERROLE% placeholder, which maps to UserRoleFromMainItem rather
    /// than to a real role.
    /// </summary>
    [DataMember]
    [PropertyOrder(3)]
    [PropertyEditor(EditorType.DropDownEditor, new String[2] { "USERROLES", "UserRoleName" })]
    public String UserRoleKey { get; set; }

    [DataMember]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public String UserRoleName { get; set; }

    [DataMember]
    [PropertyOrder(4)]
    public DistributionTypes DistributionType { get; set; }

    [DataMember]
    [PropertyOrder(5)]
    [PropertyEditor(EditorType.DropDownEditor, new String[1] { "ITEMPROFILES" })]
    public String ItemProfileKey { get; set; }

    [DataMember]
    [PropertyOrder(6)]
    [PropertyEditor(EditorType.DropDownEditor, new String[1] { "PROFILEFIELDS" })]
    public String HandlerField { get; set; }

    [DataMember]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Boolean Supported { get; set; }

    [DataMember]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public ObservableCollection<PropertyEditorInfo> GridMetaData
    {
      get
      {
        if (m_PropMetaData == null && Supported)
        {
          m_PropMetaData = PropertyEditorInfo.GetCollectionFromType(GetType());
        }
        if (!Supported)
        {
          return null;
        }
        return m_PropMetaData;
      }
      set { m_PropMetaData = value; }
    }

    [DataMember]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public String Memo { get; set; }

    #endregion

    #region Methods

    /// <summary>
    /// This loads the handling settings off a WFLink...
    /// </summary>
    /// <param name="diWFLink"></param>
    internal void LoadHandlingType(IGaltaNiaWFLink diWFLink)
    {
      try
      {
        // A link that is null or does not exist leaves every property as it was.
        if (diWFLink != null && diWFLink.Exists)
        {
          //If we have an userrole the handlingtype has to be of this one..
          if (diWFLink.UserRoleKey.Length > 0)
          {
            // The comparison ignores case, so %userrole% is also treated as the placeholder.
            if (string.Compare(diWFLink.UserRoleKey, "%USERROLE%", true) == 0)
            {
              this.HandlingType = WFLinkHandlingTypes.UserRoleFromMainItem;
            }
            else
            {
              HandlingType = WFLinkHandlingTypes.UserRoleAsHandler;
            }
            UserRoleKey = diWFLink.UserRoleKey;
            // Only a real role key is looked up; if the role is not found, UserRoleName keeps its
            // prior value.
            if (HandlingType == WFLinkHandlingTypes.UserRoleAsHandler)
            {
              //Get the userrole itself to get the userrole name...
              IGaltaNiaUserRole diUR = new GaltaNiaUserRole(UserRoleKey, QuanoBexGlobal.Application);
              if (diUR.Exists)
              {
                UserRoleName = diUR.UserRoleName;
              }
            }
            //If there is no userrole name, we assume, we have to get the "old" userrolename.
            //This is a workaround..
            if (DornenoGlobal.ConvertNullToBool(diWFLink.Workflow.ItemDataRow["BOL8"]) && String.IsNullOrEmpty(UserRoleName))
            {
              // When the memo has a userrolename, that name overrides the placeholder case and
              // forces UserRoleAsHandler, so the TEXT1/TEXT2 read below is then skipped. The whole
              // inner XML of /xmldata is kept in Memo for LinkHandlerWithItem to append back.
              String sMemo = QuanoBexGlobal.Application.Item.GetMemoDataFromXml(diWFLink.ItemKey, Dorneno.DornenoApp.Item.MemoNode.UserInfo, String.Empty, diWFLink.Timestamp);
              if (!String.IsNullOrEmpty(sMemo))
              {
                XmlDocument xdoc = new XmlDocument();
                xdoc.LoadXml(sMemo);
                XmlNode xNode = null;
                xNode = xdoc.SelectSingleNode("/xmldata/userrolename");
                if (xNode != null)
                {
                  UserRoleName = xNode.InnerText;
                  HandlingType = WFLinkHandlingTypes.UserRoleAsHandler;
                }
                xNode = xdoc.SelectSingleNode("/xmldata");
                if (xNode != null)
                {
                  Memo = xNode.InnerXml;
                }
              }
            }
            // Matching ignores case, so DistAlgoManual becomes Manual; a name outside these six
            // leaves DistributionType unchanged.
            switch (diWFLink.DistributionAlgorithm.ToUpper())
            {
              case "DISTALGOROUNDROBIN": DistributionType = DistributionTypes.SpreadEvenly; break;
              case "DISTALGOEMPTYQUEUE": DistributionType = DistributionTypes.EmptiestQuery; break;
              case "DISTALGOPREVIOUSHANDLER": DistributionType = DistributionTypes.PreviousHandler; break;
              case "DISTALGOMANUAL": DistributionType = DistributionTypes.Manual; break;
              case "DISTALGOEVERYONE": DistributionType = DistributionTypes.Everyone; break;
              case "DISTALGOASSIGNTOUSERROLE": DistributionType = DistributionTypes.AssignToUserRole; break;
            }

          }
          else
          {
            //Get the handler and see, what type the handler is...
            String[] stUsers = diWFLink.GetRelItemKeys("USRINFO", "WFLINKHANDLINGUSR", true);
            // Only the first related user counts; it is copied to HandlerKey before its type is
            // decided, so placeholders end up in HandlerKey too.
            if (stUsers != null)
            {
              HandlerKey = stUsers[0];
              if (stUsers[0] == "%HANDLER%")
              {
                HandlingType = WFLinkHandlingTypes.HandlerFromMainItem;
              }
              else if (stUsers[0] == "%PREVHANDLER%")
              {
                HandlingType = WFLinkHandlingTypes.HandlerFromPreviousLink;
              }
              else
              {
                HandlingType = WFLinkHandlingTypes.UserAsHandler;
                // A real user key is resolved for display only; HandlerName stays unchanged when
                // no such user exists.
                IGaltaNiaUser iUSR = new GaltaNiaUser(HandlerKey, QuanoBexGlobal.Application);
                if (iUSR.Exists)
                {
                  HandlerName = iUSR.FullName();
                }
              }
            }
          }

          //If we have a "handler from main item", we also need the .. ItemProfile, and the Handlerfield..
          if (HandlingType == WFLinkHandlingTypes.HandlerFromMainItem || HandlingType == WFLinkHandlingTypes.UserRoleFromMainItem)
          {
            //The profile and field are saved under TEXT1 and TEXT2..
            ItemProfileKey = DornenoGlobal.ConvertNullAndTrim(diWFLink.ItemDataRow["TEXT1"]);
            // Both values come from the link's own row, the same fields LinkHandlerWithItem writes
            // for the two main-item types.
            HandlerField = DornenoGlobal.ConvertNullAndTrim(diWFLink.ItemDataRow["TEXT2"]);
          }
        }

      }
      catch (Exception ex)
      {
        // Exceptions are only traced, so properties assigned before the failure keep their new
        // values.
        Trace.WriteLine(ex);
      }
    }

    /// <summary>
    /// This method links the correct user to a dorneno workflowlink...
    /// </summary>
    /// <param name="idiWFLink"></param>
    internal void LinkHandlerWithItem(IGaltaNiaWFLink idiWFLink)
    {
      try
      {
        // Unlike LoadHandlingType, no Exists check is made here.
        if (idiWFLink != null)
        {
          String sRelType = String.Empty;
          string sKey = String.Empty;
          bool bLinkRole=false;
          // Reverses LoadHandlingType: user-type handling is stored as a WFLINKHANDLINGUSR
          // relation and role-type handling as WFLINKHANDLINGROLE, with placeholders for the
          // main-item and previous-link cases. For any other HandlingType value both strings stay
          // empty and no relation is written.
          switch (HandlingType)
          {
            case WFLinkHandlingTypes.UserAsHandler: sRelType = "WFLINKHANDLINGUSR"; sKey = HandlerKey; break;
            case WFLinkHandlingTypes.HandlerFromMainItem: sRelType = "WFLINKHANDLINGUSR"; sKey = "%HANDLER%"; break;
            case WFLinkHandlingTypes.UserRoleAsHandler: sRelType = "WFLINKHANDLINGROLE"; sKey = UserRoleKey; break;
            case WFLinkHandlingTypes.HandlerFromPreviousLink: sRelType = "WFLINKHANDLINGUSR"; sKey = "%PREVHANDLER%"; break;
            case WFLinkHandlingTypes.UserRoleFromMainItem: sRelType = "WFLINKHANDLINGROLE"; sKey = "%USERROLE%"; break;
          }
          // Profile and field are written only for the two main-item types; other types leave
          // TEXT1 and TEXT2 as they were.
          if (HandlingType == WFLinkHandlingTypes.HandlerFromMainItem || HandlingType == WFLinkHandlingTypes.UserRoleFromMainItem)
          {
            idiWFLink.ItemDataRow["TEXT1"] = ItemProfileKey;
            idiWFLink.ItemDataRow["TEXT2"] = HandlerField;
          }
          // A UserAsHandler or UserRoleAsHandler with an empty key writes neither a handler
          // relation nor a distribution relation.
          if (!String.IsNullOrEmpty(sKey) && !String.IsNullOrEmpty(sRelType))
          {
            //Link the handler to the workflowlink
            idiWFLink.LinkItemByKey(sKey, sRelType, bLinkRole);
            // A distribution relation is stored only for role-based handling, matching
            // LoadHandlingType, which reads DistributionAlgorithm only in its user-role branch.
            if (HandlingType == WFLinkHandlingTypes.UserRoleAsHandler || HandlingType == WFLinkHandlingTypes.UserRoleFromMainItem)
            {
              //Save the distribution algo..
              sRelType = "WFLINKDISTALGO";
              switch (DistributionType)
              {
                case DistributionTypes.SpreadEvenly: sKey = "DISTALGOROUNDROBIN"; break;
                case DistributionTypes.EmptiestQuery: sKey = "DISTALGOEMPTYQUEUE"; break;
                case DistributionTypes.PreviousHandler: sKey = "DISTALGOPREVIOUSHANDLER"; break;
                case DistributionTypes.Manual: sKey = "DISTALGOMANUAL"; break;
                case DistributionTypes.Everyone: sKey = "DISTALGOEVERYONE"; break;
                case DistributionTypes.AssignToUserRole: sKey = "DISTALGOASSIGNTOUSERROLE"; break;
              }
              idiWFLink.LinkItemByKey(sKey, sRelType, false);
            }
          }

          // The memo collected by LoadHandlingType is appended to the link item's memo whenever it
          // is not empty, whatever the handling type.
          if (!String.IsNullOrEmpty(Memo))
          {
            QuanoBexGlobal.Application.Item.AppendXmlDataInToMemo(idiWFLink.ItemKey, Memo);
          }
        }
      }
      catch (Exception ex)
      {
        // As in LoadHandlingType, errors are traced and swallowed, so relations linked before a
        // failure remain.
        Trace.WriteLine(ex);
      }
    }

    #endregion
  }
}
