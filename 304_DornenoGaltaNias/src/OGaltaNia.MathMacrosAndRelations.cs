using System;
using Dorneno.EvdaBex;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using Dorneno.GaltaNia;
using System.Linq;
using System.Diagnostics;


namespace Dorneno.GaltaNias
{
  public partial class OGaltaNia : IGaltaNia
  {
    #region *** Internal  ***
    public GaltaNia.GaltaNia.RelTypeInfo GetRelTypeInfo(string sParentKey, string sChildType)
    {
      GaltaNia.GaltaNia.RelTypeInfo oRelTypeInfo = new GaltaNia.GaltaNia.RelTypeInfo();

      try
      {
        oRelTypeInfo.ParentKey = sParentKey;
        // The child type is upper-cased, so all case labels below must be upper case. The parent
        // key is compared as given.
        oRelTypeInfo.ChildType = sChildType.ToUpper();
        oRelTypeInfo.ParentType = string.Empty;
        oRelTypeInfo.RelTypeKey = string.Empty;

        switch (oRelTypeInfo.ChildType)
        {
          // ADDRESS is relation to destruction list. In case of destruction totalisation item the filing
          // profile defines a normal folder search but all folders should be added to destruction list
          case "DOCUMENT":
          case "ADDRESS":
          case "FOLDER":
          case "TABLECON":
          case "DESTRUCTIONLIST":
            // For these child types, a relation type is fixed here only when the parent is a
            // CONTAINER. Otherwise both fields stay empty and the RELTYPE table lookup at the end
            // decides.
            if (string.Compare(m_App.Item.GetItemType(sParentKey), "CONTAINER") == 0)
            {
              // If child item is of this type it is a (checkout) record in case of a document
              // and a container otherwise.
              oRelTypeInfo.ParentType = "CONTAINER";
              if (sParentKey.StartsWith("AB_WKDOCUMENT_"))
              {
                oRelTypeInfo.RelTypeKey = "CHECKOUTDOCUMENT";
              }
              else if (sParentKey.StartsWith("AB_WKFOLDER_"))
              {
                oRelTypeInfo.RelTypeKey = "CHECKOUTFOLDER";
              }
              else if (sParentKey.StartsWith("AB_NOTIF_"))
              {
                oRelTypeInfo.RelTypeKey = "BNOTIFICATION";
              }
              else
              {
                // Default container relation: "B" plus the child type, for example FOLDER becomes
                // BFOLDER.
                oRelTypeInfo.RelTypeKey = "B" + oRelTypeInfo.ChildType;
              }
              oRelTypeInfo.PrimaryRel = 1;
            }
            break;

          case "WORKFLOWREPORT":
            if (string.Compare(oRelTypeInfo.ParentKey, "RPTWORKFLOW") == 0)
            {
              oRelTypeInfo.ParentType = "CONTAINER";
              oRelTypeInfo.RelTypeKey = "WFREPORTCONTAINER";
            }

            break;

          case "CONTACT":
            string sParentType = m_App.Item.GetItemType(oRelTypeInfo.ParentKey);

            if (string.Compare(oRelTypeInfo.ParentKey, "CONFILEUNDEF") == 0 ||
                  m_App.Config.AllowMultiConBook && string.Compare(sParentType, "CONTAINER") == 0)
            {
              oRelTypeInfo.ParentType = "CONTAINER";
              oRelTypeInfo.RelTypeKey = "B" + oRelTypeInfo.ChildType;
              break;
            }
            // A FOLDER or DOCUMENT parent clears the parent key and type. No parent type can then
            // be looked up, and RelTypeKey ends empty.
            if ("|FOLDER|DOCUMENT|".IndexOf(sParentType) != -1)
            {
              oRelTypeInfo.ParentType = "";
              oRelTypeInfo.ParentKey = "";
              break;
            }
            oRelTypeInfo.ParentType = "ADDRESS";
            oRelTypeInfo.RelTypeKey = "ADRCON1";
            break;

          case "BLOB":
            if (string.Compare(oRelTypeInfo.ParentKey, "DOCUMENTTEMPLATE") == 0 ||
                string.Compare(oRelTypeInfo.ParentKey, "HTMLMAILTEMPLATEMENU") == 0)
            {
              oRelTypeInfo.ParentType = "CONTAINER";
              oRelTypeInfo.RelTypeKey = "B" + oRelTypeInfo.ChildType;
            }
            else if (string.Compare(m_App.Item.GetItemType(sParentKey), "LBCATALOG") == 0)
            {
              oRelTypeInfo.ParentType = "LBCATALOG";
              oRelTypeInfo.RelTypeKey = "LBCATALOGBLOB";
            }
            else if (string.Compare(m_App.Item.GetItemType(sParentKey), "DESTRUCTIONLIST") == 0)
            {
              oRelTypeInfo.ParentType = "DESTRUCTIONLIST";
              oRelTypeInfo.RelTypeKey = "DESTRUCTIONLISTTIFF";
            }
            else if (string.Compare(m_App.Item.GetItemType(sParentKey), "DOCUMENT") == 0)
            {
              oRelTypeInfo.ParentType = "DOCUMENT";
              oRelTypeInfo.RelTypeKey = "DOCUMENTTIFF";
            }
            else if (m_App.Item.RootItemTypes.IndexOf("|" + m_App.Item.GetItemType(sParentKey) + "|") >= 0)
            {
              oRelTypeInfo.ParentType = string.Empty;
              oRelTypeInfo.RelTypeKey = string.Empty;
            }
            oRelTypeInfo.PrimaryRel = 1;
            break;

          case "TABS":
            oRelTypeInfo.ParentType = Application.Item.GetItemType(oRelTypeInfo.ParentKey);
            if (string.Compare(oRelTypeInfo.ParentType, "STDTABS") == 0)
            {
              oRelTypeInfo.RelTypeKey = "STDTABSTAB";
            }
            else if (string.Compare(oRelTypeInfo.ParentType, "FOLDER") == 0)
            {
              oRelTypeInfo.RelTypeKey = "B" + oRelTypeInfo.ChildType;
            }
            break;

          case "SCAN":
            oRelTypeInfo.ParentType = "BLOB";
            oRelTypeInfo.RelTypeKey = "BLOBSCAN";
            oRelTypeInfo.PrimaryRel = 1;
            break;

          case "ADDRESSTYPE":
            if (string.Compare(oRelTypeInfo.ParentKey, "ADDRESSTYPEMENU") == 0)
            {
              oRelTypeInfo.ParentType = "CONTAINER";
              oRelTypeInfo.RelTypeKey = "CONTAINERADDRESSTYPE";
            }
            break;

          case "USRINFO":
            if (string.Compare(oRelTypeInfo.ParentKey, "USERMENU") == 0)
            {
              oRelTypeInfo.ParentType = "CONTAINER";
              oRelTypeInfo.RelTypeKey = "USRINFO";
              oRelTypeInfo.PrimaryRel = 1;
            }
            break;

          case "CONTAINER":
            oRelTypeInfo.ParentType = Application.Item.GetItemType(oRelTypeInfo.ParentKey);
            if (string.Compare(oRelTypeInfo.ParentType, "CONTAINER", true) == 0)
            {
              oRelTypeInfo.RelTypeKey = "FILEOFFILE";
            }
            break;

          case "ACTIVITY":
            oRelTypeInfo.ParentType = Application.Item.GetItemType(oRelTypeInfo.ParentKey);
            if (string.Compare(oRelTypeInfo.ParentType, "CONTAINER") == 0)
            {
              oRelTypeInfo.RelTypeKey = "BACTIVITY";
            }
            else if (string.Compare(oRelTypeInfo.ParentType, "USRINFO") == 0)
            {
              oRelTypeInfo.RelTypeKey = "USERACT";
            }
            else
            {
              // For other parent types the relation key is derived by name. For example, a FOLDER
              // parent gives FOLDERACT.
              oRelTypeInfo.RelTypeKey = oRelTypeInfo.ParentType + "ACT";
            }
            break;

          case "WORKFLOWINSTANCE":
            oRelTypeInfo.ParentType = Application.Item.GetItemType(sParentKey);
            switch (oRelTypeInfo.ParentType)
            {
              case "WORKFLOW":
                oRelTypeInfo.RelTypeKey = "WFORIGINAL";
                break;
              case "CONTAINER": // Item in personal queue.
                oRelTypeInfo.RelTypeKey = "WFINACTIVEPENDINGITEM";
                break;
              default:
                // For example, a DOCUMENT parent gives DOCUMENTWF.
                oRelTypeInfo.RelTypeKey = oRelTypeInfo.ParentType + "WF";
                break;
            }
            break;

          case "WORKFLOWLINKINSTANCE":
            // The first six characters of the parent key select the node kind. Keys of six
            // characters or fewer, or unknown prefixes, leave RelTypeKey empty and no CONTAINER
            // parent is set.
            if (sParentKey.Length > 6)
            {
              string sChildFolderType = sParentKey.Substring(0, 6);
              // Korte omschrijving voor iedere node type
              switch (sChildFolderType)
              {
                case "AB_ACT": //Actief
                  oRelTypeInfo.RelTypeKey = "WFPENDINGITEM";
                  break;

                case "AB_INA": // Inactief
                  oRelTypeInfo.RelTypeKey = "WFINACTIVEPENDINGITEM";
                  break;

                case "AB_HAN": // Afgehandeld
                  oRelTypeInfo.RelTypeKey = "WFHANDLEDITEM";
                  break;

                case "AB_FOR": // Doorgestuurd
                  oRelTypeInfo.RelTypeKey = "WFFORWARDEDITEM";
                  break;

                case "AB_ASS": // Toegekend
                  oRelTypeInfo.RelTypeKey = "WFASSIGNUSERITEM";
                  break;
              }
            }
            if (oRelTypeInfo.RelTypeKey.Length > 0)
            {
              oRelTypeInfo.ParentType = "CONTAINER";
            }
            break;

          case "ADMINDATA":
            oRelTypeInfo.ParentType = "ADMINITEM";
            oRelTypeInfo.RelTypeKey = "ADMINMETADATA";
            oRelTypeInfo.PrimaryRel = 1;
            break;

          case "DECISIONCHAPTER":
            oRelTypeInfo.ChildType = "DECISIONCHAPTER";
            oRelTypeInfo.ParentType = "DOCUMENT";
            oRelTypeInfo.RelTypeKey = "DOCUMENTCHAPTER";
            break;

          case "APPROVALROUTE":
            oRelTypeInfo.ChildType = "APPROVALROUTE";
            oRelTypeInfo.ParentType = "APPROVAL";
            oRelTypeInfo.RelTypeKey = "APPROVALCONTAINER";
            break;
        }
        // These predefined profile keys force a CONTAINER parent after the switch, overriding
        // whatever the child-type case set.
        if (oRelTypeInfo.ParentKey.StartsWith("_"))
        {// predefined key handling
          switch (oRelTypeInfo.ParentKey)
          {
            case "_DOCPROFILES":
            case "_FOLPROFILES":
            case "_ADRPROFILES":
            case "_USERPROFILES":
            case "_WFPROFILES":
            case "_DEFPROFILES":
            case "_ACTPROFILES":
            case "_CATALOGPROFILES":
            case "_DSPPROFILES":
              oRelTypeInfo.ParentType = "CONTAINER";
              break;
          }
        }
        // Applied after all other rules, so this key always maps to the original-workflow
        // relation, whatever the child type.
        if (string.Compare(oRelTypeInfo.ParentKey, "DECOSMANUALWORKFLOW") == 0)
        {
          oRelTypeInfo.ParentType = "WORKFLOW";
          oRelTypeInfo.RelTypeKey = "WFORIGINAL";
        }

        // Fallback when either part is still unknown. The two listed keys return at once.
        // Otherwise the parent type is resolved if needed and the relation is read from RELTYPE.
        if (oRelTypeInfo.ParentType.Length == 0 || oRelTypeInfo.RelTypeKey.Length == 0)
        {
          // Check for commonly used related records
          // Documenttemplate and documents are in reality also related as directory parent child records
          // The check is added to make a listbox control on a document working.
          if (string.Compare(oRelTypeInfo.ParentKey, "DOCUMENTTEMPLATE") == 0 ||
                string.Compare(oRelTypeInfo.ParentKey, "RPTEXCEL") == 0)
          {
            oRelTypeInfo.ParentType = "CONTAINER";
            oRelTypeInfo.RelTypeKey = "FILEOFFILE";
            return oRelTypeInfo;
          }
          if (oRelTypeInfo.ParentType.Length == 0)
          {
            oRelTypeInfo.ParentType = Application.Item.GetItemType(oRelTypeInfo.ParentKey);
          }
          if (oRelTypeInfo.ParentType.Length == 0)
          {
            oRelTypeInfo.RelTypeKey = string.Empty;
          }
          else
          {
            string sSQL = "SELECT RELTYPE_KEY " +
                          "FROM RELTYPE " +
                          "WHERE PARENT_TYPE = " + Application.DataConn.SqlEncode(oRelTypeInfo.ParentType) + " " +
                          "AND CHILD_TYPE = " + Application.DataConn.SqlEncode(oRelTypeInfo.ChildType);
            // If no RELTYPE row matches, the key is whatever SqlFirstString returns for an empty
            // result.
            oRelTypeInfo.RelTypeKey = Application.DataConn.SqlFirstString(sSQL);
          }
        }
      }
      catch (Exception oEx)
      {
        Trace.WriteLine(oEx);
        // Errors are traced and swallowed unless the configuration asks to rethrow. In that case
        // the partly filled info is returned.
        if (m_App.Config.ThrowErrorOnTimeOut)
          throw;
      }
      return oRelTypeInfo;
    }

    public GaltaNia.GaltaNia.RelTypeInfo GetParentRelTypeInfo(string sParentType)
    {
      GaltaNia.GaltaNia.RelTypeInfo oRelTypeInfo = new GaltaNia.GaltaNia.RelTypeInfo();

      try
      {
        sParentType = sParentType.ToUpper();
        oRelTypeInfo.ChildKey = ItemKey;
        oRelTypeInfo.ChildType = ItemType;
        oRelTypeInfo.ParentType = sParentType;
        // The child side is this item. Only the parent type is supplied, upper-cased before the
        // lookup.
        oRelTypeInfo.RelTypeKey = m_App.Item.GetRelType(sParentType, ItemType);
      }
      catch (Exception oEx)
      {
        Trace.WriteLine(oEx);
        if (m_App.Config.ThrowErrorOnTimeOut)
          throw;
      }
      return oRelTypeInfo;
    }

    /// <summary>Audit database record if relevant auditings are enabled</summary>
    /// <param name="sXmlItemData">The item data in Xml format BEFORE update</param>
    /// <param name="sTableName">The name of the Table of the item type</param>
    /// <param name="enAuditType">The audit type to be checked and recorded</param>
    private void AuditRecord(string sXmlItemData, string sTableName, DornenoApp.App.AuditType enAuditType)
    {
      if (Application.Config.AuditEnabled(enAuditType))
      {
        string sUser = Application.User.UserName;
        // Nothing is audited without a user name.
        if (string.IsNullOrEmpty(sUser)) 
          return;

        string key = DornenoGlobal.DornenoGetUID();
        string sEnAuditType = enAuditType.ToString();

        string sSQL = "INSERT INTO DORNENO_AUDIT(AUDIT_KEY, USER_KEY, TABLE_NAME,KEY_REF,AUDIT_DATE,AUDIT_TYPE)" +
          " VALUES (" + Application.DataConn.SqlEncode(key) +
          ", " + Application.EncodeAuditUserKey(sUser) +
          ", " + Application.DataConn.SqlEncode(sTableName) +
          ", " + Application.DataConn.SqlEncode(ItemKey) +
          ", " + Application.DataConn.DateToSql(DateTime.Now, true) +
          ", " + Application.DataConn.SqlEncode(sEnAuditType) + ")";
        Application.DataConn.SqlFirstString(sSQL);
      }
    }

    public bool DisableMathMacros
    {
      get { return m_bDisableMathMacros; }
      set { m_bDisableMathMacros = value; }
    }

    public bool DisableUpdateLinkedMathMacros
    {
      get { return m_bDisableUpdateLinkedMathMacros; }
      set { m_bDisableUpdateLinkedMathMacros = value; }
    }

    /// <summary>Reevaluates macro formulas and updates the values in itemdatarow</summary>
    /// <param name="bMathDomainMacrosOnly">(optional) If true only recalc math domain macros (used for replacing OTR-fields)</param>
    /// <returns>Returns true if item has changed</returns>
    private bool RecalcMathMacros(bool bMathDomainMacrosOnly = false)
    {
      bool bHasChanged = false;

      try
      {
        // Let's see if the macro's need calculation
        if (!m_bDisableMathMacros && !NeverCalculateMathMacrosForItemType(ItemType) && FormFields != null)
        {
          DornenoMacro oMacro = null;
          IGaltaNiaFolder oFolder = this as IGaltaNiaFolder;
          bool bIsZtc = false;
          if (oFolder != null)
          {
            if (m_App.Config.UseZtcFieldIndex)
            {
              // Case-type detection uses either the indexed IT_ZTC column or the folder's
              // CaseType, depending on configuration.
              bIsZtc = DornenoGlobal.ConvertNullToBool(ItemDataRow["IT_ZTC"]);
            }
            else
            {
              bIsZtc = oFolder.CaseType != null;
            }
          }
          foreach (DornenoField oField in FormFields)
          {
            // In domain-only mode, fields without a domain macro fall through to the normal branch
            // below, so their regular macros still run.
            if (bMathDomainMacrosOnly && oField.HasMathDomainMacro)
            {
              try
              {
                // The macro evaluator is created lazily, only when the first field needs it.
                if (oMacro == null) oMacro = new DornenoMacro(m_App);
                if (oMacro.EvalMathMacro(oField, this)) bHasChanged = true;
              }
              catch (Exception oEx)
              {
                Trace.Write(oEx);
              }
            }
            else
            {
              // Special handling for ZTC Due dates
              bool bIsDueField = ("|DATE1|DATE2|DATE5|".IndexOf("|" + oField.Field + "|") >= 0);
              if (oField.HasMathMacro || (bIsZtc && bIsDueField))
              {
                try
                {
                  if (oMacro == null)
                    oMacro = new DornenoMacro(m_App);
                  IGaltaNiaFolder oTempFolder = this as IGaltaNiaFolder;
                  if (oTempFolder != null && oTempFolder.CaseType != null && bIsDueField)
                  {
                    // Checked before any date comparison, so a field whose recalculation is
                    // suppressed keeps its stored value and does not set bHasChanged.
                    if (ShouldNotRecalcDueDate(oField))
                    {
                      continue;
                    }

                    // Is Document date changed or is this a move?
                    string sPrevDate2 = string.Empty; // legal end date
                    string sPrevDate1 = string.Empty; // service end date
                    if (string.Compare(oField.Field, "DATE2", true) == 0)
                    {
                      sPrevDate2 = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["DATE2", DataRowVersion.Original]);
                    }
                    if (string.Compare(oField.Field, "DATE1", true) == 0)
                    {
                      sPrevDate1 = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["DATE1", DataRowVersion.Original]);
                    }
                    bool bDatumChanged = false;
                    DateTime dtCurDate = DornenoGlobal.ConvertNullToDate(ItemDataRow["DOCUMENT_DATE", DataRowVersion.Current]);
                    DateTime dtOrgDate = DornenoGlobal.ConvertNullToDate(ItemDataRow["DOCUMENT_DATE", DataRowVersion.Original]);

                    if (dtCurDate != dtOrgDate)
                    {
                      bDatumChanged = true;
                    }

                    bool bFromPreviewFabrications = DornenoGlobal.ConvertNullToBool(ItemDataRow["BOL5", DataRowVersion.Original]);
                    bool bNeedsPreviewFab = DornenoGlobal.ConvertNullToBool(ItemDataRow["BOL5"]);

                    // The preview flag counts as newly needed only when BOL5 went from false to
                    // true in this edit. Original false and current true gives true. Original true
                    // and current false gives false, and so does an unchanged value.
                    bool bPreviewFabNeeded = (bFromPreviewFabrications != bNeedsPreviewFab) & bNeedsPreviewFab;

                    object oMoveItem = DisplayContext["MOVEITEM"];
                    bool bSkipDirectMove = DornenoGlobal.ConvertNullToBool(oMoveItem);
                    // Legal end date
                    if (sPrevDate2.Length == 0 | bPreviewFabNeeded | bDatumChanged | bSkipDirectMove)
                    {
                      if (string.Compare(oField.Field, "DATE2", true) == 0)
                        bHasChanged |= CalculatePlannedLegalEndDate(bNeedsPreviewFab, -1);
                    }
                    // Service end date
                    if (sPrevDate1.Length == 0 | bDatumChanged | bSkipDirectMove | bPreviewFabNeeded)
                    {
                      if (string.Compare(oField.Field, "DATE1", true) == 0)
                        bHasChanged |= CalculatePlannedServiceEndDate(bNeedsPreviewFab, -1);
                    }
                    // Handled date
                    if (string.Compare(oField.Field, "DATE5", true) == 0)
                    {
                      CalculateHandledDate();
                    }
                  }
                  else if (oMacro.EvalMathMacro(oField, this))
                    bHasChanged = true;
                }
                catch (Exception oEx)
                {
                  Trace.WriteLine(oEx);
                }
              }
            }
          }
          // The memo field is not part of the loop over FormFields and is evaluated separately.
          if (FormFields.MemoField != null)
          {
            if (FormFields.MemoField.HasMathMacro)
            {
              if (oMacro == null)
                oMacro = new DornenoMacro(m_App);
              if (oMacro.EvalMathMacro(FormFields.MemoField, this))
                bHasChanged = true;
            }
          }
        }
      }
      catch (Exception oEx)
      {
        Trace.Write(oEx);
      }

      return bHasChanged;
    }
    private bool ShouldNotRecalcDueDate(DornenoField oField)
    {
      IGaltaNiaFolder oFolder = this as IGaltaNiaFolder;
      if (oFolder != null && oFolder.CaseType != null)
      {
        if (string.Compare(oField.Field, "DATE1", true) == 0 && Container != null && Container.MetaDataItem != null)
        {
          int plannedServiceRunpatternOffsetType = DornenoGlobal.ConvertNullToInt32(Container.MetaDataItem.ItemDataRow["NUM1"]);
          int plannedLegalRunpatternOffsetType = DornenoGlobal.ConvertNullToInt32(Container.MetaDataItem.ItemDataRow["NUM2"]);
          // If both offset types on the container metadata are 0 or null, DATE1 is never
          // recalculated, whatever the external handlers say.
          if (plannedServiceRunpatternOffsetType == 0 && plannedLegalRunpatternOffsetType == 0)
          {
            // No need to recalculate anything so don't do it for performance reasons
            return true;
          }
        }
        // Without external handlers, DATE2 and DATE1 are always recalculated, even when filled in
        // by hand. The manual-value checks below apply only to case types that have handlers.
        if (oFolder.CaseType.HasExternalHandlers() == false)
        {
          return false;
        }
        if (string.Compare(oField.Field, "DATE2", true) == 0)
        {
          if (ItemDataRow["DATE2"] != DBNull.Value) // Planned legal end date filled in manually
          {
            // The cross-check is intentional. A manual DATE2 is protected when the container's
            // NUM1 (service offset type) is set. A manual DATE1 is protected when NUM2 is set.
            if (Container != null && Container.MetaDataItem != null && Container.MetaDataItem.ItemDataRow != null && Container.MetaDataItem.ItemDataRow["NUM1"] != DBNull.Value)
            {
              return true; // Should not recalculate
            }
          }
        }
        else if (string.Compare(oField.Field, "DATE1", true) == 0)
        {
          if (ItemDataRow["DATE1"] != DBNull.Value) // Planned service end date is filled manually
          {
            if (Container != null && Container.MetaDataItem != null && Container.MetaDataItem.ItemDataRow != null && Container.MetaDataItem.ItemDataRow["NUM2"] != DBNull.Value)
            {
              return true; // Should not recalculate
            }
          }
        }
      }
      return false;
    }
    /// <summary>Reevaluates math macro formulas and updates the values in itemdatarow.
    ///   If all document data hasn't changed does not ask to save the item in the database.
    ///   This is so for performance reasons as this function is often called from the EvdaBexument PrepareForSave function.</summary>
    /// <returns>Returns true if the item was changed due to macro changes</returns>
    public bool RecalcAndCommitMathMacros()
    {
      return RecalcAndCommitMathMacros(false);
    }

    /// <summary>Reevaluates math macro formulas and updates the values in itemdatarow.
    ///   If all document data hasn't changed does not ask to save the item in the database.
    ///   This is so for performance reasons as this function is often called from the EvdaBexument PrepareForSave function.</summary>
    /// <param name="bCommitAllChanges">(optional) If true all changes made to the item (not only due to macro changes) are committed.
    ///     Use with care, best practice is to call refresh on the item after committing the changes.</param>
    /// <returns>Returns true if the item was changed due to macro changes</returns>
    public bool RecalcAndCommitMathMacros(bool bCommitAllChanges)
    {
      // No need for these out parameters
      ArrayList oFields = null;
      ArrayList oValues = null;

      return RecalcAndCommitMathMacros(bCommitAllChanges, out oFields, out oValues);
    }
    /// <summary>Force link macros with main item</summary>
    /// <param name="sChildItemType">Type of the itemtype</param>
    /// <param name="asExcludeItemKeys">Array of itemkeys which must not be proceed</param>
    /// <returns>Return true of some child items were recalculated</returns>
    public bool RecalcAndCommitLinkedMathMacrosInChildren(string sChildItemType, string[] asExcludeItemKeys)
    {
      bool bHasChange = false;
      try
      {
        // A null exclusion list skips all children. Pass an empty array to process every child.
        if (sChildItemType != null && asExcludeItemKeys != null)
        {
          string[] asChildItemKeys = GetRelItemKeys(sChildItemType, true, GaltaNia.GaltaNia.ItemRelIncludeRecords.Primary);
          if (asChildItemKeys != null)
          {
            foreach (string sItemKey in asChildItemKeys)
            {
              if (!asExcludeItemKeys.Contains(sItemKey))
              {
                // Children are taken from the expiring cache. Each counts as changed if its own
                // recalculation reports a change.
                if (DisableAutomaticWorkflowAndRecalcMathMacros(GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sItemKey, m_App, sChildItemType)))
                {
                  bHasChange = true;
                }
              }
            }
          }
        }
      }
      catch (Exception oEx)
      {
        Trace.Write(oEx);
      }
      return bHasChange;
    }
    /// <summary>Reevaluates math macro formulas and updates the values in itemdatarow.
    ///   If all document data hasn't changed does not ask to save the item in the database.</summary>
    /// <param name="bCommitAllChanges">(optional) If true all changes made to the item (not only due to macro changes) are committed.
    ///     Use with care, best practice is to call refresh on the item after committing the changes.</param>
    /// <param name="oFields">List over changed fields</param>
    /// <param name="oValues">List with values of changed field, ordered as oFields</param>
    /// <returns>Returns true if the item was changed due to macro changes</returns>
    public bool RecalcAndCommitMathMacros(bool bCommitAllChanges, out ArrayList oFields, out ArrayList oValues)
    {
      oFields = null; // initialise
      oValues = null; // initialise

      try
      {
        // Determine if item changed due to macro changes
        if ((RecalcMathMacros() | bCommitAllChanges) && ChangedItemFields(ItemDataRow, out oFields, out oValues, false, false))
        {
          // This saves the whole item row, so with bCommitAllChanges any unrelated pending edits
          // are saved too.
          Commit();
          return true;
        }
      }
      catch (Exception oEx)
      {
        Trace.Write(oEx);
      }
      return false;
    }

    private void UpdateLinkedWFMacros()
    {
      try
      {
        if (DisableUpdateLinkedMathMacros == false)
        {
          // A cached 0 means an earlier lookup found no workflow instances, so the relation query
          // is skipped. Any other value triggers the lookup again.
          if (m_iHasWorkflow == 0)
          {
            return;
          }

          // Belonging linkinstances
          string[] allWFInstancePrimaryKeys = null;

          allWFInstancePrimaryKeys = GetRelItemKeys("WORKFLOWINSTANCE", ItemType + "WF", true);

          if (allWFInstancePrimaryKeys != null && DisableUpdateLinkedMathMacros == false)
          {
            // Caches the result of the lookup for later saves of the same object. 1 means
            // instances were found and 0 means none.
            m_iHasWorkflow = 1;
            bool bSendNoMails = Application.Config.EnableNotifications;
            // One instance object is reused for all keys. Only ItemKey and MainItem are reassigned
            // on each pass.
            OGaltaNiaWFInstance oWFInst = new OGaltaNiaWFInstance(ItemKey, ItemType, m_App);
            foreach (string wfInstKey in allWFInstancePrimaryKeys)
            {
              oWFInst.ItemKey = wfInstKey;
              oWFInst.MainItem = this;
              oWFInst.UpdateMacroForWFLinkInstances(bSendNoMails);
            }
          }
          else
          {
            m_iHasWorkflow = 0;
          }
        }
      }
      catch (Exception oEx)
      {
        Trace.WriteLine(oEx);
      }
    }

    /// <summary>
    /// Returns true if the item has the given child-type and relation type.
    /// </summary>
    /// <param name="sChildType">Childtype</param>
    /// <param name="sRelType">Relation type</param>
    /// <returns></returns>
    public bool HasChildren(string sChildType, string sRelType)
    {
      // A not-yet-stored item never has children. The other overloads query without this check.
      if (Exists)
        return Application.Item.HasChildren(this.ItemKey, sChildType, sRelType);
      else
        return false;
    }

    /// <summary>
    /// Returns true if the item has the given child-type
    /// </summary>
    /// <param name="sChildType">Childtype</param>
    /// <returns></returns>
    public bool HasChildren(string sChildType)
    {
      return Application.Item.HasChildren(this.ItemKey, sChildType);
    }

    /// <summary>
    /// Returns true if the item has the given parent-type
    /// </summary>
    /// <param name="sParentType">Parent type</param>
    /// <returns></returns>
    public bool HasParents(string sParentType)
    {
      return Application.Item.HasParents(this.ItemKey, sParentType);
    }

    /// <summary>
    /// Returns true if the item has the given parent-type and relation type
    /// </summary>
    /// <param name="sParentType">Parent type</param>
    /// <param name="sRelType">Relation type</param>
    /// <returns></returns>
    public bool HasParents(string sParentType, string sRelType)
    {
      return Application.Item.HasParents(this.ItemKey, sParentType, sRelType);
    }

    /// <summary>
    /// Count the underlying children
    /// </summary>
    /// <param name="sChildType">Childs type</param>
    /// <param name="sRelType">Specifies the relation type if there's more than 1 possible relationship type
    /// between the two items</param>
    /// <returns></returns>
    public virtual int CountChildren(string sChildType, string sRelType)
    {
      string sCharFilter = string.Empty;  // by default no char filter is included
      int iDbCount = 0;

      if (this.IncludeCharFilter)
      {
        // special filter is required to search for the categorie
        sCharFilter = Application.Item
          .GetCurrentCharFilter(this, sChildType, 0);  // if there's no filter to apply then empty string is returned                  
      }

      // if it is just a manual phonebook there's no MultiConbook index, and no filterfield. So the alphabet filter is always empty
      if (m_App.Config.AllowMultiConBook == false && string.Compare(sChildType, "CONTACT", true) == 0 && string.Compare(ItemKey, "CONFILEUNDEF", true) == 0)
      {
        // No multicontactbook, so must filter on the searchstring
        sCharFilter = SequenceToItSequence(Filter.GetFilterSQL());
      }

      // "ALL" means no character filter. It is cleared so that the count query does not filter on
      // it.
      if (string.Compare(sCharFilter, "ALL") == 0) 
        sCharFilter = String.Empty;

      // In case a books relatedrecord is dropped on an external handler container, the book is counted on the handler container with the relation type in the string.
      // In this case the relation type must be empty because content is related to more that on book.
      if (DornenoGlobal.ConvertNullAndTrim(DisplayContext["RelatedBookKeyToFilter"]).Length > 0)
      {
        // do not filter handled letters on branch office
        if (this.ItemKey != null && string.Compare(this.ItemKey, "USERMENU", true) == 0 && !this.m_App.Config.SetBookHandlersFromUserRights)
        {
          iDbCount = this.UnfilteredRecordCount;
          // 0 is treated as not yet known. Loading the single USRINFO relation with keys only
          // fills the count from the first table's row count.
          if (iDbCount == 0)
          {
            // loading this item will cause the UnfilteredRecordCount to be filled
            // because there can be only 1 related USRINFO the option get's much faster
            this.KeysOnly = true;  // only the keys is enough, we need the UnfilteredRecordCount
            this.SetItemFromParent("USRINFO");
            if (this.ItemDataSet != null && this.ItemDataSet.Tables.Count > 0)
              iDbCount = this.ItemDataSet.Tables[0].Rows.Count;
            // KeysOnly is restored here. An exception in SetItemFromParent would leave it set to
            // true.
            this.KeysOnly = false;  // set back to default
          }
        }
      }
      else
      {
        string sCurRelType = sRelType;
        if (string.Compare(sChildType, "WORKFLOWINSTANCE", true) == 0 && DornenoGlobal.ConvertNullToBool(DisplayContext["CountArchivedWorkflow"]))
        {
          // Archived workflow instances are counted by adding this item type's ARCHIVEWF relation
          // as a second, pipe-separated relation type.
          sCurRelType = sRelType + "|" + this.ItemType + "ARCHIVEWF";
        }
        if (ItemKey != null && ItemKey.EndsWith("WORKFLOWS"))
        {
          if (string.Compare(sChildType, "WORKFLOW", true) == 0)
          {
            // Under a key ending in WORKFLOWS, workflows are counted across all relation types.
            sCurRelType = string.Empty;
          }
        }

        iDbCount = Application.Item.CountChildren(this.ItemKey, sChildType, sCurRelType, sCharFilter);
        // Items on the active node can also appear under the matching ASSIGN key. The two counts
        // are merged by the application's duplicate correction, and only when no character filter
        // is active.
        if (this.ItemKey.Contains("AB_ACTIVE") && string.IsNullOrEmpty(sCharFilter))
        {
          // Only when active workflows are counted
          int iAssignCount = Application.Item.CountChildren(this.ItemKey.Replace("ACTIVE", "ASSIGN"), sChildType, sCurRelType, sCharFilter);
          iDbCount = m_App.Item.CorrectDuplicateActiveAssignCount(ItemKey, iDbCount, iAssignCount);
        }

        // Check if the item counts correctly (hit on Relatietype <empty>)
        if (sCurRelType.Length == 0 & iDbCount < DornenoGlobal.ConvertNullToInt32(DisplayContext["MinCount"]))
        {
          // The dataset doesn't contains the correct count probably because reltype is without a child
          iDbCount = Application.Lock.ResetLockData(this.ItemKey, sChildType + (sCharFilter.Length > 0 ? "-" + sCharFilter : string.Empty), false, (sCharFilter.Length > 0));
        }
      }
      return iDbCount;
    }

    public virtual int CountChildren(string sChildType)
    {
      // Empty relation type means any relation type between the two item types.
      return this.CountChildren(sChildType, "");
    }

    /// <summary>
    /// Returns the keys of the primary related items
    /// If none found returns null
    /// </summary>
    public string PrimaryRelatedItems()
    {
      return PrimaryRelatedItems("");
    }

    /// <summary>
    /// Returns an array of item keys as result of the items which pass through the filter for items.
    /// When sItemFilter is empty the original list is returned.
    /// </summary>
    /// <param name="aRelItemKeys">The complete list of item keys</param>
    /// <param name="sItemFilter">The SQL criteria for the item table</param>
    public string[] FilterRelItemKeys(string[] aRelItemKeys, string sItemFilter)
    {
      // Only return the file keys that pass through the filter
      if (aRelItemKeys != null && aRelItemKeys.Length > 0)
      {
        // sItemFilter is pasted in as raw SQL and must be a complete condition on the ITEM table.
        // %KEY% is replaced by the encoded key for each lookup.
        string sSQL = "SELECT ITEM_KEY FROM ITEM WHERE ITEM_KEY=%KEY% AND " + sItemFilter;

        // Determine how many items of this type are left over after filtering
        int iQuantity = aRelItemKeys.Length;
        // First pass. One query per key. Keys that do not pass the filter are blanked in the
        // caller's array, so the input array is changed. Example: for 5 keys with 2 rejected,
        // iQuantity ends at 3.
        for (int i = 0; i < aRelItemKeys.Length; i++)
        {
          if (m_App.DataConn.SqlFirstString(sSQL.Replace("%KEY%", m_App.DataConn.SqlEncode(aRelItemKeys[i]))).Length == 0)
          {
            aRelItemKeys[i] = string.Empty;
            iQuantity--;
          }
        }

        // Sized from the surviving count. The second pass then copies the non-empty keys in their
        // original order.
        string[] aFilteredItemKeys = new string[iQuantity];

        // Starts at -1 so the pre-increment places the first surviving key at index 0.
        iQuantity = -1;
        for (int i = 0; i < aRelItemKeys.Length; i++)
        {
          if (aRelItemKeys[i].Length > 0)
          {
            iQuantity++;
            aFilteredItemKeys[iQuantity] = aRelItemKeys[i];
          }
        }

        return aFilteredItemKeys;
      }
      // A null or empty input array gives null, not an empty array.
      return null;
    }

    /// <summary>Get the primary keys of all related items. If none found returns null. 
    ///   Takes sRelType is empty into account as described in Dorneno.GaltaNia.GaltaNia.SetItem() documentation.</summary>
    /// <param name="sRelItemType">The child or parent item type</param>
    /// <param name="sRelType">The relation type</param>
    /// <param name="bIsParent">true if sRelItemType is a parent of this item, false if sRelItemType is a child of this item</param>
    public string[] GetRelItemKeys(string sRelItemType, string sRelType, bool bIsParent)
    {
      // Null parameters use the callee's defaults. Pass a parameters object to filter or to choose
      // which records to include.
      return GetRelItemKeys(sRelItemType, sRelType, bIsParent, (GetRelItemKeysParameters)null);
    }

    /// <summary>As above, the related items being children when the relation type (RELTYPE) has this item's type as its parent type,
    /// parents when they are of this item's own type too (a relation of a type to itself).</summary>
    public string[] GetRelItemKeys(string sRelItemType, string sRelType)
    {
      return GetRelItemKeys(sRelItemType, sRelType, string.Compare(m_App.Item.GetRelTypeParentType(sRelType), ItemType, true) == 0 && string.Compare(sRelItemType, ItemType, true) != 0);
    }

    /// <summary>Sets the item from all its related items of the type, the related items being children when the
    /// relation type (RELTYPE) has this item's type as its parent type.</summary>
    public void SetItemFromRel(string sRelItemType, string sItemRelType)
    {
      SetItemFromRel(sRelItemType, sItemRelType, string.Compare(m_App.Item.GetRelTypeParentType(sItemRelType), ItemType, true) == 0, -1, -1);
    }

    public string[] GetRelItemKeys(string sRelItemType, string sRelType, bool bIsParent, string sItemFilterCondition)
    {
      GetRelItemKeysParameters oParameters = new GetRelItemKeysParameters();
      oParameters.ItemFilterCondition = sItemFilterCondition;

      return GetRelItemKeys(sRelItemType, sRelType, bIsParent, oParameters);
    }

    /// <summary>Get the primary keys of all related items. If none found returns null. 
    ///   Takes sRelType is empty into account as described in Dorneno.GaltaNia.GaltaNia.SetItem() documentation.</summary>
    /// <param name="sRelItemType">The child or parent item type</param>
    /// <param name="bIsParent">true if sRelItemType is a parent of this item, false if sRelItemType is a child of this item</param>
    public string[] GetRelItemKeys(string sRelItemType, bool bIsParent, GaltaNia.GaltaNia.ItemRelIncludeRecords irInclude)
    {
      GetRelItemKeysParameters oParameters = new GetRelItemKeysParameters();
      oParameters.IncludeRecords = irInclude;

      // Empty relation type, handled as SetItem describes.
      return GetRelItemKeys(sRelItemType, string.Empty, bIsParent, oParameters);
    }
    #endregion
  }
}
