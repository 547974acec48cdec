using System;
using System.Data;
using System.Diagnostics;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.GaltaNias
{
    public partial class OGaltaNia : IGaltaNia
  {
    /// <summary>
    /// Links an item (via itemkey) to the current item 
    ///
    /// </summary>
    /// <param name="sItemKeyToLink">Item key to link</param>
    /// <param name="sRelType"> relation type</param>
    /// <param name="bLinkAsParent">Item key to link is a parent item</param>
    /// <param name="lSequence">Sequence number of relationship</param>
    /// <param name="bPrimaryRel">Primary Relationship ?</param>
    /// <param name="sItemTypeToLink">  [out]Item type to link[out]</param>
    /// <param name="sRelItemKey"> Relationship item key[In]/[Out]</param>
    /// <param name="sItemRelExtra">Extra info like workflow item key, link instance key or blob context</param>
    /// <param name="sRoleKey">Role to link</param>
    public virtual void LinkItemByKey(string sItemKeyToLink, string sRelType, bool bLinkAsParent, 
                                      long lSequence, bool bPrimaryRel, string sItemTypeToLink, 
                                      ref string sRelItemKey, string sItemRelExtra, string sRoleKey)
    {
      try
      {
        if (sItemKeyToLink != null && sItemKeyToLink.Length > 0)
        {
          if (sItemTypeToLink == null || sItemTypeToLink.Length == 0)
          {
            sItemTypeToLink = m_App.Item.GetItemType(sItemKeyToLink);
          }

          int iPrimaryRel;
          string sSQL, sRelItemType;
          string sParentKey = string.Empty, sChildKey = string.Empty, sParentType = string.Empty, sChildType = string.Empty;

          if (bLinkAsParent)
          {
            sParentKey = sItemKeyToLink;
            sChildKey = ItemKey;
            sParentType = sItemTypeToLink;
            sChildType = ItemType;

            // sRelType is used in string concatenation and comparisons below, so null is turned
            // into empty here. This happens only on the parent branch.
            if (sRelType == null) sRelType = string.Empty;

            // Link contact items as an address AND use the relation types ADDRESSDOC1 or ADDRESSFOLD
            if ("|ADDRESSDOC1|ADDRESSFOLD|".IndexOf("|" + sRelType + "|") >= 0
              && string.Compare(m_App.Item.GetItemType(sParentKey), "CONTACT") == 0)
            {
              sParentType = "CONTACT";
              sItemTypeToLink = "CONTACT";
              sRelType = GetRelTypeForContactLinkedAsAddress();
            }
          }
          else
          {
            sParentKey = ItemKey;
            sChildKey = sItemKeyToLink;
            sParentType = ItemType;
            sChildType = sItemTypeToLink;
          }

          // Relation types listed in SkipSequenceForReltypes always get sequence 0, even when the
          // caller passed a negative value asking for the next number. The check is wrapped in
          // pipes, so "DOCCOPY" matches only the whole entry "|DOCCOPY|" and not a longer name
          // that contains it.
          if (("|" + m_App.Config.SkipSequenceForReltypes + "|").IndexOf("|" + sRelType + "|") >= 0) lSequence = 0;

          // A negative sequence means "append". The lock item hands out the next number where the
          // link may use it. Otherwise the next number is MAX(SEQUENCE)+1 over live rows with the
          // same parent, child type and relation type: existing 1, 2, 5 gives 6. With no rows the
          // MAX reads as empty, which converts to 0, so the first link gets 1.
          if (lSequence < 0) // set next sequence for this relation
          {
            if (m_App.Lock.LinkMayUseLockItem(sParentKey, sChildType, sRelType))
            {
              // Keys starting with AB_ use the overload without the relation type, so their
              // sequence is counted across relation types for the same parent and child type.
              if (sParentKey.StartsWith("AB_"))
              {
                lSequence = m_App.Lock.GetNewSequence(sParentKey, sChildType, m_App.User.UserName);
              }
              else
              {
                lSequence = m_App.Lock.GetNewSequence(sParentKey, sChildType, sRelType, m_App.User.UserName);
              }
            }
            else // realy fool proof, should not be needed at all
            {
              sSQL = "SELECT MAX(SEQUENCE) AS MAXSEQUENCE FROM ITEMREL " +
                     "WHERE PARENT_KEY = " + m_App.DataConn.SqlEncode(sParentKey) +
                     "   AND CHILD_TYPE = " + m_App.DataConn.SqlEncode(sChildType) +
                     "   AND RELTYPE_KEY = " + m_App.DataConn.SqlEncode(sRelType) +
                     "   AND ITEMREL_DELETED IS NULL";

              lSequence = (long)DornenoGlobal.ConvertStrToNum(m_App.DataConn.SqlFirstString(sSQL,
                                                                                    Index.IDX6_ITEMREL_PARENTREL));
              lSequence++;
            }
          }


          // Link a contact as contact relation 1 to the address
          if (string.Compare(sParentType, "CONTACT", true) == 0 &&
              "|CONTACTMAIL1|CONTACTMAIL2|".IndexOf("|" + sRelType + "|") >= 0 && 
              !((App)Application).Config.DoNotLinkAddressToMailingCodeIfSingle)
          {
            // Del with linking multiple contact books
            string[] sAddressKeyList = GetRelItemKeys("ADDRESS", "ADRCON1", false, "CHILD_KEY=" + m_App.DataConn.SqlEncode(sParentKey));


            if (sAddressKeyList != null && sAddressKeyList.Length == 1)
            {
              // With a single address the secondary mail type becomes primary, so the insert below
              // stores CONTACTMAIL1.
              if (string.Compare(sRelType, "CONTACTMAIL2", true) == 0) { sRelType = "CONTACTMAIL1"; }

              string sAddressKey = DornenoGlobal.ConvertNullAndTrim(sAddressKeyList[0]);

              if (!m_App.Item.ItemRelExists(sAddressKey, sChildKey, "ADDRESS", sChildType, "ADDRESSMAIL1"))
              {
                // This extra row always has sequence 1, is non-primary and has the fixed child
                // type TABLECON, whatever sChildType is.
                sSQL = "INSERT INTO ITEMREL(ITEMREL_KEY, PARENT_KEY, CHILD_KEY, PARENT_TYPE, CHILD_TYPE, " +
                       "SEQUENCE, RELTYPE_KEY, PRIMARY_REL)" +
                       "VALUES('" + DornenoGlobal.DornenoGetUID() + "'," + m_App.DataConn.SqlEncode(sAddressKey) +
                       "," + m_App.DataConn.SqlEncode(sChildKey) + ",'ADDRESS','TABLECON',1,'ADDRESSMAIL1',0)";
                m_App.DataConn.SqlExec(sSQL);
              }
            }
          }

          // Remove the relation with the other mail type (CONTACTMAIL2 / CONTACTMAIL1) for an additional mail box
          if ((String.Compare(sRelType, "CONTACTMAIL1", true) == 0 && m_App.Config.AllowMultiConBook) || String.Compare(sRelType, "CONTACTMAIL2", true) == 0)
            this.UnlinkItemByKey(sItemKeyToLink, (String.Compare(sRelType, "CONTACTMAIL1", true) == 0) ? "CONTACTMAIL2" : "CONTACTMAIL1", bLinkAsParent);

          // Extra code to make sure the relation DOCCOPY will only connect to one document (parent)
          if (String.Compare(sChildType, "DOCUMENT") == 0 && String.Compare(sParentType, "DOCUMENT") == 0 && String.Compare(sRelType, "DOCCOPY") == 0)
          {
            // This soft-deletes every live DOCCOPY link from any parent document to the child
            // document before the new one is inserted, so the copy ends up with one source document.
            // The row is marked with the current time, not removed.
            string sSQLDelCopy = "UPDATE ITEMREL SET ITEMREL_DELETED =" +
                   m_App.DataConn.DateToSql(System.DateTime.Now, true) +
                   " WHERE RELTYPE_KEY = 'DOCCOPY'" +
                   " AND ITEMREL_DELETED IS NULL" +
                   " AND CHILD_KEY = " + m_App.DataConn.SqlEncode(sChildKey) +
                   " AND PARENT_TYPE = 'DOCUMENT'";

            Application.DataConn.SqlExec(sSQLDelCopy, Index.IDX5_ITEMREL_CHILDREL);
          }

          // Extra code to make sure the relation APPROVALROUTEINSTANCE will only connect to one approvalroute and document
          if (string.Compare(sChildType, "APPROVALROUTE", true) == 0 && 
              string.Compare(sParentType, "DOCUMENT") == 0)
          {
            // A document keeps at most one live APPROVALROUTEINSTANCE link. Earlier ones are
            // soft-deleted before the insert, whatever relation type is being linked now.
            string sSQLDel = "UPDATE ITEMREL SET ITEMREL_DELETED =" +
                   m_App.DataConn.DateToSql(System.DateTime.Now, true) +
                   " WHERE RELTYPE_KEY = 'APPROVALROUTEINSTANCE'" +
                   " AND ITEMREL_DELETED IS NULL" +
                   " AND PARENT_KEY = " + m_App.DataConn.SqlEncode(sParentKey) +
                   " AND CHILD_TYPE = 'APPROVALROUTE'" +
                   " AND PARENT_TYPE = 'DOCUMENT'";

            Application.DataConn.SqlExec(sSQLDel, Index.IDX6_ITEMREL_PARENTREL);
          }

          // The INSERT is built in pieces because the column order depends on bLinkAsParent, while
          // the VALUES list below is always written in the same order.
          sSQL = "INSERT INTO ITEMREL(ITEMREL_KEY, ";

          if (bLinkAsParent)
          {
            sSQL += "PARENT_KEY, CHILD_KEY, PARENT_TYPE, CHILD_TYPE";
          }
          else
          {
            sSQL += "CHILD_KEY, PARENT_KEY, CHILD_TYPE, PARENT_TYPE";
          }

          sSQL += ", RELTYPE_KEY, SEQUENCE, PRIMARY_REL) ";

          // A contact linked onto an address is always made primary, even when bPrimaryRel is
          // false.
          iPrimaryRel = 0;
          if (bPrimaryRel)
          {
            iPrimaryRel = 1;
          }
          else if ((string.Compare(sItemTypeToLink, "CONTACT") == 0) &&
                   (string.Compare(ItemType, "ADDRESS") == 0)) // else handled in java with a call to setPrimaryRel()
          {
            iPrimaryRel = 1;
          }

          // set the relation type parameter to USRINFO for checkin because the actual item is a USRROLE
          if ((string.Compare(sItemTypeToLink, "USRINFO") == 0) &&
             (string.Compare(sRelType, "CHECKOUT" + ItemType) == 0))
          {
            sRelItemType = "USRINFO";
          }
          else if (string.Compare(sItemKeyToLink, "%PREVHANDLER%") == 0 || string.Compare(sItemKeyToLink, "%HANDLER%") == 0) // working around the constant!
          {
            sRelItemType = "USRINFO";
          }
          else if (string.Compare(sItemKeyToLink, "%USERROLE%", true) == 0)
          {
            sRelItemType = "USRROLE";
          }
          else
          {
            sRelItemType = sItemTypeToLink;
          }

          // sRelItemKey is in/out: an empty value gets a fresh UID, and the caller reads the new
          // key back. A caller-supplied key is used as is, so it must be unique in ITEMREL. A null
          // here throws, and the outer catch then swallows it.
          if (sRelItemKey.Length == 0)
          {
            sRelItemKey = DornenoGlobal.DornenoGetUID();
          }

                // The column list was built in one of two orders above, so the first key value is
                // always sItemKeyToLink and the second the current item. When linking as parent,
                // the linked item fills PARENT_KEY and PARENT_TYPE; otherwise it fills CHILD_KEY
                // and CHILD_TYPE. Both branches must keep the same order of key pairs for this to
                // hold.
                sSQL = sSQL + "VALUES (" +
             m_App.DataConn.SqlEncode(sRelItemKey) + "," +
             m_App.DataConn.SqlEncode(sItemKeyToLink.TrimEnd(Array.Empty<char>())) + "," +
             m_App.DataConn.SqlEncode(ItemKey.TrimEnd(Array.Empty<char>())) + "," +
             m_App.DataConn.SqlEncode(sRelItemType) + "," +
             m_App.DataConn.SqlEncode(ItemType) + "," +
             m_App.DataConn.SqlEncode(sRelType) + ", " +
             m_App.DataConn.SqlEncode(lSequence) + ", " +
             m_App.DataConn.SqlEncode(iPrimaryRel.ToString()) + ")";

          m_App.DataConn.SqlExec(sSQL);

          // Check whether we need to update the sequence number for the root activity 
          if ((sParentKey.StartsWith("AB_HANDLED_")) || (sParentKey.StartsWith("AB_FORWARDED_")))
          {
            if (m_App.Item.QueryNumericField("NUM4", sParentKey) > lSequence)
              m_App.Item.UpdateItemField(sParentKey, "NUM4", lSequence.ToString());
          }

          // workaround to trigger AXISCacheGetHandler to update the wf parentbooks cache
          if (sParentKey.StartsWith("AB_ACTIVE_") &&
              string.Compare(ItemType, "WORKFLOWLINKINSTANCE", true) == 0 &&
              Application.Cache.ExpiringCache != null)
          {
            // Dropping the cached pending count makes the next read recount it, now including the
            // new workflow link.
            Application.Cache.ExpiringCache.Remove("PENDINGITEMCOUNT_" + sParentKey);
          }

          //added if for DOSS-1353.
          if (string.Compare(sRelType, "FOLDERDOC1", true) == 0)
          {
            // The linked item is looked up with its own type: the parent type when it was linked
            // as parent, else the child type. The folder side of the pair then sends the
            // notification about the document side.
            IGaltaNia folderDocItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sItemKeyToLink, m_App, bLinkAsParent ? sParentType : sChildType);
            if (folderDocItem != null)
            {
              if (bLinkAsParent)
              {
                if (folderDocItem is IGaltaNiaFolder)
                {
                  ((IGaltaNiaFolder)folderDocItem).SendNotificationForLinkedItem(this);
                }
              }
              else
              {
                if (this is IGaltaNiaFolder)
                {
                  ((IGaltaNiaFolder)this).SendNotificationForLinkedItem(folderDocItem);
                }
              }
            }
            //clear cache for loading linked documents  if there is change in the rel like in case of  move folder or link favourites
            ClearLinkedDocumentCache(sParentKey);
          }

          // Send a message to the QUEUE ITEM if this is a document or folder that is linked properly (postpone to the queue)
          if (m_App.Config.License.LicenseOptionIsEnabled(ConfigLicense.LicenseOption.ProtosIntegration))
          {
            if ((string.Compare(ItemType, "FOLDER") == 0 && string.Compare(sItemTypeToLink, "DOCUMENT") == 0) ||
                (string.Compare(ItemType, "DOCUMENT") == 0 && string.Compare(sItemTypeToLink, "FOLDER") == 0))
            {
              InsertProtosTask("LINKEDDOCUMENT", sParentKey, sChildKey);
            }
          }

          // Extra link data is stored only when the extension table exists and extra data was
          // given. A null sRoleKey throws here and is swallowed by the outer catch.
          if (m_App.Config.ItemRelExtensionExist && sItemRelExtra != null && sItemRelExtra.Length > 0)
          {
            if (sRoleKey.Length > 0)
            {
              // ImageLinkAssigned in sItemRelExtra is: imagekey."|".sequence."|".componentkey
              OGaltaNiaRelExtension newRelExtension = new OGaltaNiaRelExtension(sItemRelExtra);
              newRelExtension.Application = Application;
              RelExtension.CreateFromSource(sRelItemKey, newRelExtension);

              // Link role
              IGaltaNiaRole role = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sRoleKey, Application, "ROLE") as IGaltaNiaRole;
              if (role != null)
              {
                role.LinkRole(this);
              }
            }
            else
            {
              // Note that sItemRelExtra is empty for WF blobs. Belongs to a Skip Task issue.
              if (string.Compare(m_App.Item.GetItemType(sItemRelExtra), "ADDRESS", true) != 0)
              {
                if ("|CONTACTDOC1|CONTACTDOC2|CONTACTFOLD|CONTACTFOLD2|ADDRESSDOC1|ADDRESSFOLD|".IndexOf((sRelType)) > 0)
                {
                  OGaltaNiaRelExtension newRelExtension = new OGaltaNiaRelExtension(sItemRelExtra);
                  newRelExtension.Application = Application;
                  RelExtension.CreateFromSource(sRelItemKey, newRelExtension);
                }
                else if (string.Compare(sRelType, "ADDRESSMAIL1") == 0)
                {
                  /* 
                     this relationtype contains an e-mail address for a contact at a location
                     these addresses must become primary again (if set to nonprimary first)
                  */
                  sSQL = "UPDATE ITEMREL SET RELTYPE_KEY = 'CONTACTMAIL1' WHERE PARENT_KEY = " +
                          Application.DataConn.SqlEncode(sItemRelExtra) + " " +
                        "AND CHILD_TYPE = 'TABLECON' AND CHILD_KEY = " + 
                        Application.DataConn.SqlEncode(string.Compare(ItemType, "TABLECON") == 0 ? ItemKey : sItemKeyToLink) + " " +
                        "AND ITEMREL_DELETED IS NULL";

                  Application.DataConn.SqlExec(sSQL, Index.IDX6_ITEMREL_PARENTREL);
                }
              }
              else if ("|CONTACTMAIL1|CONTACTDOC1|CONTACTFOLD|CONTEXTRADR|".IndexOf((sRelType)) > 0) 
              {
                //This is the case when bLinkAsParent = true for the above relation types
                //add the relextension to the relation type
                //To be exact to CONTEXTRADR relation type created for Service Email
                //Added for DOSS-223
                RelExtension.SetItemRelExtension(sItemRelExtra, string.Empty, string.Empty, string.Empty, sRelType);
                RelExtension.CreateItemRelExtension(sRelItemKey);
              }
            }
          }

            if ((string.Compare(sRelType, "FOLDERFOLD", true) == 0))
            {
                LinkCaseRelation(sParentKey, sChildKey, sRelType, bLinkAsParent);
            }

          //Update Item timestamp of address to exclude it from being unloaded from cache
          //While Linking any contact to address will update the item Timestamp always when linking
          //having relType ADRCON1 hence excluding from unloading in such case.
          bool excludeUpdateItemTimeStamp = false;
          // An ADRCON1 link refreshes address timestamps. When the current item is the parent, it
          // already got a new timestamp here, so the general SetTimestamp below is skipped.
          if (String.Compare(sRelType, "ADRCON1", true) == 0)
          {
            UpdateItemsTimestamp("ADDRESS", sRelType, bLinkAsParent);
            excludeUpdateItemTimeStamp = !bLinkAsParent ? true : false;
          }

          // Clear role information from user cache now that a new role is linked [RLU120052384466]
          if (String.Compare(sChildType, "USRINFO", true) == 0 && String.Compare(sParentType, "USRROLE", true) == 0)
          {
            // Menu caches built from the user's roles are reset for the user whose USRINFO key is
            // the child, so new role rights show up.
            m_App.Cache.CacheReset(
              "MENU_EN_AB_ROOT" + "|" +
              "MENU_NL_AB_ROOT" + "|" +
              "MENU_EN_DE_ROOT" + "|" +
              "MENU_FR_AB_ROOT" + "|" +
              "PENDINGITEM_MENU_AB_ROOT",
              m_App.User.UserNameFromItemKey(sChildKey));
          }

          //Liest update de cache
          if ((this as IGaltaNiaWFLinkInstance) != null && sParentKey.StartsWith("AB_ACTIVE_") && String.Compare(sRelType, "WFPENDINGITEM", true) == 0)
            this.m_App.Item.UpdateActivityParentBooksCache(sParentKey, (this as IGaltaNiaWFLinkInstance));

          if (this.m_bRaiseEvent)
          {
            // Relation types in DONTAUDITRELTYPES are neither audited nor timestamped, but the
            // LINK event below is still raised. Relation types ending in ARCHIVEWF are audited as
            // unlinks.
            if (sRelType == null || sRelType.Length == 0 || DONTAUDITRELTYPES.IndexOf("|" + sRelType + "|") < 0)
            {
              App.AuditType OperationType = (sRelType != null && sRelType.EndsWith("ARCHIVEWF"))
                                              ? App.AuditType.RecordUnlinked
                                              : App.AuditType.RecordLinked;
              // The DisplayContext marker stops a second audit entry for the same item within this
              // context. It is set only for relation types that get duplicated, whose link runs
              // twice.
              if (DisplayContext["RecordAudited" + sItemKeyToLink] == null)
              {
                m_App.AuditRecord("ITEMREL", sRelItemKey, OperationType,
                                  String.Empty, Index.IDX_AUDIT_PARENT, m_App.Audit.AuditLinkUnlinkItemAttempts(sItemKeyToLink, sItemTypeToLink, "Link"), true);

                if (DornenoGlobal.ItemRelShouldBeDuplicated(sRelType))
                  DisplayContext["RecordAudited" + sItemKeyToLink] = "RecordAudited" + sItemKeyToLink;
              }
              // no timestamp update neccesary when adding document to collection
              if (!excludeUpdateItemTimeStamp)
              {
                SetTimestamp();                
              }
              //Set timestamp on the other item as well, this is needed to check the timestamps when caching items.
              m_App.Item.SetItemTimeStamp(sItemKeyToLink);
            }
            m_App.ItemEvent("LINK", sParentType, sParentKey, sChildType + "\u0002" + sChildKey + "\u0002" + sRelType);
            
          }

          if (sParentKey.StartsWith("AB_")) m_App.Item.SetItemTimeStamp(sParentKey);
        }
      }
      catch (Exception e)
      {
        // Every failure is only traced, and a link may be left half done, for example the row
        // inserted but no audit entry. Callers get no exception.
        Trace.WriteLine(e);
      }
    }

    /// <summary>
    /// Unlinks an item (via itemkey) from the current item (BOTH Parented and ChildS)
    ///
    /// </summary>
    /// <param name="sItemKeyToUnlink"> Item key to unlink</param>
    /// <param name="sRelType"> RelationType</param>
    /// <param name="bWasParent">Item key is the child OR the parent</param>
    public virtual void UnlinkItemByKey(string sItemKeyToUnlink, string sRelType, bool bWasParent)
    {
      UnlinkItemByKey(sItemKeyToUnlink, sRelType, bWasParent, string.Empty);
    }

    public virtual void UnlinkItemByKey(string sItemKeyToUnlink, string sRelType, bool bWasParent,
                                         string sItemRelExtra)
    {
      try
      {
        // An empty key does nothing. A null key throws and is only traced by the catch.
        if (sItemKeyToUnlink.Length == 0) return;

        string sSQL;

        string sSubRelType = string.Empty, sRelItemKey;
        string sParentKey, sChildKey, sChildType = string.Empty, sParentType = string.Empty, sRoleParentKey;
        string sCurrentSystemDate;
        long lNewSequence = 0;

        // bWasParent means the current item is the parent. Only the type on the current item's
        // side is known here; the other side's type is read from the found row.
        if (bWasParent == true)
        {
          sParentKey = ItemKey;
          sChildType = ItemType;
          sChildKey = sItemKeyToUnlink;
          sSubRelType = " AND CHILD_TYPE=" + m_App.DataConn.SqlEncode(sChildType);
        }
        else
        {
          sParentKey = sItemKeyToUnlink;
          sChildKey = ItemKey;
          sParentType = ItemType;
          sSubRelType = " AND PARENT_TYPE=" + m_App.DataConn.SqlEncode(sParentType);
        }
        sCurrentSystemDate = m_App.DataConn.DateToSql(DateTime.Now, true);

        sSQL = "SELECT ITEMREL_KEY, CHILD_TYPE, PARENT_TYPE " +
               "FROM ITEMREL " +
               "WHERE " +
                 "PARENT_KEY=" + m_App.DataConn.SqlEncode(sChildKey) + " " +
                 sSubRelType + " " +
                 "AND CHILD_KEY=" + m_App.DataConn.SqlEncode(sParentKey) + " " +
                 "AND ITEMREL_DELETED IS NULL";

        // limit to given item rel type if given
        if (sRelType != null && sRelType.Length > 0)
        {
          sSQL += " AND RELTYPE_KEY=" + m_App.DataConn.SqlEncode(sRelType);
        }
        Index txIndex = Index.IDX6_ITEMREL_PARENTREL;
        // Role extension links looked up from the child side use the child index.
        if (bWasParent == false && sRelType == "ROLEITEMRELEXT")
        {
          txIndex = Index.IDX5_ITEMREL_CHILDREL;
        }


        DataSet dsItemRelResults;
        DataRow dr = m_App.DataConn.SqlFirstRow(sSQL, txIndex);
                    // When no live link is found, a CONTACTMAIL2 request falls back to
                    // CONTACTMAIL1, because the contact may have been linked with CONTACTMAIL1
                    // only.
                    if(dr == null)
                    {
                        //This is handling the case for user places where contact is linked with CONTACTMAIL2 relation before contact is linked. 
                        if (sRelType == "CONTACTMAIL2")
                            UnlinkItemByKey(sItemKeyToUnlink, "CONTACTMAIL1", bWasParent, sItemRelExtra);
                        return;
                    }

        sRelItemKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEMREL_KEY"]);
        if (sParentType.Length == 0)
        {
          sParentType = DornenoGlobal.ConvertNullAndTrim(dr["PARENT_TYPE"]);
        }

        if (sChildType.Length == 0)
        {
          sChildType = DornenoGlobal.ConvertNullAndTrim(dr["CHILD_TYPE"]);
        }

        // File links cannot be unlinked while the setting blocks it, unless the relation is
        // DECISIONATTACHMENT or BOL1 is set on the parent. A blocked attempt restores a blob that
        // was already marked deleted and leaves the link unchanged.
        if (sChildType == "BLOB" && m_App.Config.DoNotAllowUnlinkFiles && String.Compare(sRelType, "DECISIONATTACHMENT", true) != 0 &&
            m_App.FileMainItemTypes.IndexOf("|" + sParentType + "|") >= 0 &&
            !DornenoGlobal.ConvertNullToBool(m_App.Item.QueryField("BOL1", sParentKey)))
        {
          Trace.WriteLine(String.Format("Blocked attempt to unlink file {0} from {1} {2}",
                                        sParentKey, sParentType.ToLower(), sChildKey), "WARNING");
          IGaltaNiaBlob blob = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sParentKey, m_App, "BLOB") as IGaltaNiaBlob;
          if (blob != null && blob.IsDeleted)
          {
            blob.UndeleteItem();
          }
          return;
        }
        sSQL = "UPDATE ITEMREL SET ITEMREL_DELETED=" + sCurrentSystemDate +
                " WHERE ";

        sSQL = sSQL + "ITEMREL_KEY=" + m_App.DataConn.SqlEncode(sRelItemKey);

        // The undo statement matches on the exact same timestamp string, so it brings back only
        // the rows deleted by this call.
        if (m_App.DataConn.UndoTransactionInProgress)
        {
          string sUndoSQL = "UPDATE ITEMREL SET ITEMREL_DELETED = NULL WHERE ITEMREL_KEY=" +
                           m_App.DataConn.SqlEncode(sRelItemKey) + " AND ITEMREL_DELETED=" + sCurrentSystemDate;
          m_App.DataConn.AppendUndoTransaction(sUndoSQL);
        }

        if (m_App.Config.ItemRelExtensionExist)
        {
          // if relationtype not valid for ITEMRELEXT information then we don't need to delete
          string sValidRelTypesForRelationExtension = "|" + "CONTACTMAIL1" + "|" + "CONTACTDOC1" + "|" + "CONTACTFOLD" + "|";

          // The extension row is deleted only for mail, document and folder contact relation
          // types, or where either side's type can carry a role.
          if ((sRelType != null && sRelType.Length > 0 && sValidRelTypesForRelationExtension.IndexOf(sRelType) > 0)
                || m_App.Item.IsValidItemTypeForRole(sParentType) || m_App.Item.IsValidItemTypeForRole(sChildType))
          {
            SetItemRelExtension(sItemKeyToUnlink, string.Empty, sRelType, bWasParent);
            RelExtension.DeleteItemRelExtension();
          }
        }

        // update timestamp of an 'root' address if the contact of that address is unlinked [TJK080402]
        if (String.Compare(sRelType, "ADRCON1", true) == 0)
        {
          UpdateItemsTimestamp("ADDRESS", sRelType, bWasParent);
        }

        // The link is soft-deleted only after the extension data and address timestamps have been
        // handled.
        m_App.DataConn.SqlExec(sSQL);

        // ClearLinkedDocumentCache if unlink relation type is folderdoc
        if(string.Compare(sRelType, "FOLDERDOC1", true)==0)
        {
          ClearLinkedDocumentCache(sChildKey);
          Application.Item.SetItemTimeStamp(sChildKey);
        }

        if (m_App.Lock.LinkMayUseLockItem(sChildKey, sChildType, sRelType))
        {
          m_App.Lock.ResetLockData(sChildKey, sChildType, false, false);
        }

        switch (sRelType)
        {
          case "CONTACTMAIL2":
            if (String.Compare(ItemType, "CONTACT") == 0)
              this.UnlinkItemByKey(sItemKeyToUnlink, "CONTACTMAIL1", bWasParent);
            break;

          case "ADDRESSDOC1":
          case "ADDRESSDOC2":
          case "ADDRESSFOLD":
          case "ADDRESSMAIL1":

            // if the relation was linked with the 'Email' radio button then make the mail relation non-primary
            if (String.Compare(sRelType, "ADDRESSMAIL1") == 0 && sItemRelExtra.Length > 0)
            {
              sSQL = "UPDATE ITEMREL SET RELTYPE_KEY = 'CONTACTMAIL2' WHERE PARENT_KEY = " +
                      Application.DataConn.SqlEncode(sItemRelExtra) + " " +
                    "AND CHILD_TYPE = 'TABLECON' AND CHILD_KEY = " + 
                    Application.DataConn.SqlEncode(string.Compare(ItemType, "TABLECON") == 0 ? ItemKey : sItemKeyToUnlink) +
                    " AND ITEMREL_DELETED IS NULL";

              //fogbugz #31200
              if (m_App.DataConn.UndoTransactionInProgress)
              {
                string sUndoSQL = "UPDATE ITEMREL SET RELTYPE_KEY = 'CONTACTMAIL1' WHERE PARENT_KEY = " +
                          Application.DataConn.SqlEncode(sItemRelExtra) + " " +
                        "AND CHILD_TYPE = 'TABLECON' AND CHILD_KEY = " +
                        Application.DataConn.SqlEncode(string.Compare(ItemType, "TABLECON") == 0 ? ItemKey : sItemKeyToUnlink) +
                        " AND ITEMREL_DELETED IS NULL";
                m_App.DataConn.AppendUndoTransaction(sUndoSQL);
              }

              m_App.DataConn.SqlExec(sSQL, Index.IDX6_ITEMREL_PARENTREL);
            }
            else
            {
              // Task #1044 unlink all 'linked' items from this parent item

              if (Application.Config.AllowMultiConBook)
              {
                sSQL = "SELECT R.ITEMREL_KEY, R.PARENT_KEY, R.RELTYPE_KEY FROM ITEMREL R, ITEMREL R2 WHERE R.CHILD_KEY=" + Application.DataConn.SqlEncode(sParentKey) +
                        " AND R.PARENT_TYPE='CONTACT'" +
                        " AND R.ITEMREL_DELETED IS NULL" +
                        " AND R.PARENT_KEY=R2.CHILD_KEY AND R2.PARENT_KEY=" + Application.DataConn.SqlEncode(sChildKey) +
                        " AND R2.CHILD_TYPE='CONTACT'" +
                        " AND R2.ITEMREL_DELETED IS NULL";

                // don not unlink CONTACTMAIL2 relation (do not use cRTAddressEMail2 cause this is the relationtype used on address level)
                if (String.Compare(sRelType, "ADDRESSMAIL1", true) == 0)
                {
                  sSQL += " AND R.RELTYPE_KEY<>'CONTACTMAIL2'";
                }
                sSQL = m_App.DataConn.AddIndexHint(sSQL, Index.IDX5_ITEMREL_CHILDREL, "R");
                sSQL = m_App.DataConn.AddIndexHint(sSQL, Index.IDX5_ITEMREL_CHILDREL, "R2");
              }
              else
              {
                sSQL = "SELECT R.ITEMREL_KEY, R.PARENT_KEY, R.RELTYPE_KEY FROM ITEMREL R, ITEM I WHERE R.CHILD_KEY=" + Application.DataConn.SqlEncode(sParentKey) +
                        " AND R.PARENT_TYPE='CONTACT'" +
                        " AND R.ITEMREL_DELETED IS NULL" +
                        " AND R.PARENT_KEY=I.ITEM_KEY" +
                        " AND I.IT_PARENT_KEY=" + Application.DataConn.SqlEncode(sChildKey) +
                        " AND I.ITEM_DELETED IS NULL";
                sSQL = m_App.DataConn.AddIndexHint(sSQL, Index.IDX5_ITEMREL_CHILDREL, "R");
                sSQL = m_App.DataConn.AddIndexHint(sSQL, Index.IDX1_ITEM_DELETEPARENT, "I");
              }

              dsItemRelResults = new DataSet("ITEMREL");
              m_App.DataConn.SqlQuery(sSQL, dsItemRelResults, "ITEMREL");

              // Task #1547 Refresh child cache if parent item is checked out by another person
              OGaltaNia ChildItem = null;
              // When the current item is the child, the cleared fields belong to the unlinked
              // item. That item is loaded once and saved only if a field changed.
              if (!(bWasParent))
              {
                ChildItem = new OGaltaNia(sItemKeyToUnlink, Application);
              }

              if (dsItemRelResults != null && dsItemRelResults.Tables.Count > 0 && dsItemRelResults.Tables[0].Rows.Count > 0)
              {
                DornenoStringList sItemRelKeyList = new DornenoStringList(true, false, ',');
                string sItemKeys;

                foreach (DataRow WorkflowRow in dsItemRelResults.Tables["ITEMREL"].Rows)
                {
                  string NewitemRelKey = DornenoGlobal.ConvertNullAndTrim(WorkflowRow["ITEMREL_KEY"]);
                  string NewParantKey = DornenoGlobal.ConvertNullAndTrim(WorkflowRow["PARENT_KEY"]);
                  string sReleType = DornenoGlobal.ConvertNullAndTrim(WorkflowRow["RELTYPE_KEY"]);

                  sItemRelKeyList.AddStringToList(Application.DataConn.SqlEncode(NewitemRelKey));

                  // During an undo transaction fields are not cleared, since replaying the undo
                  // restores only the link rows.
                  if(!m_App.DataConn.UndoTransactionInProgress)
                  {
                    if (bWasParent)
                        ClearUnlinkFields(NewParantKey, sReleType, true, "", "");
                    else if(ChildItem != null)
                        ChildItem.ClearUnlinkFields(NewParantKey, sReleType, true, "","");
                  }
                }
                if (!m_App.DataConn.UndoTransactionInProgress && ChildItem != null && ChildItem.ItemDataRow.RowState == DataRowState.Modified)
                {
                  ChildItem.Commit();
                }
                sItemKeys = sItemRelKeyList.ToString();
                sSQL = "UPDATE ITEMREL SET ITEMREL_DELETED=" + sCurrentSystemDate +
                       " WHERE ITEMREL_KEY IN (" + sItemKeys + ")";

                if (m_App.DataConn.UndoTransactionInProgress)
                {
                  string sUndoSQL = "UPDATE ITEMREL SET ITEMREL_DELETED = NULL WHERE ITEMREL_KEY IN (" + sItemKeys + ")";
                  m_App.DataConn.AppendUndoTransaction(sUndoSQL);
                }

                m_App.DataConn.SqlExec(sSQL);
              }
            }

            // The old stuff of item will be linked with this value, 07-08-2003
            if (sChildType.Length == 0)
            {
              if (sRelType == "ADDRESSFOLD")
              {
                sChildType = "FOLDER";
              }
              else
              {
                sChildType = "DOCUMENT";
              }
            }
            if (sParentType.Length == 0)
            {
              sParentType = "ADDRESS";
            }
            break;

          case "FOLDERDOC1":
            OGaltaNiaFolderTab currentFolderTab = new OGaltaNiaFolderTab(sItemKeyToUnlink, Application);
            currentFolderTab.UnLinkFolderTab(sItemKeyToUnlink, ItemKey);

            if (sChildType.Length == 0)
            {
              sChildType = "DOCUMENT";
            }
            if (sParentType.Length == 0)
            {
              sParentType = "FOLDER";
            }
            break;

          case "ADRCON1":
            // check the application parameter
            if (!Application.Config.AllowMultiConBook &&
              string.Compare(sItemKeyToUnlink, DornenoGlobal.ConvertNullAndTrim(ItemDataRow["IT_PARENT_KEY"]), true) == 0)
            {
              sRoleParentKey = Application.Item.GetRelParentKey(ItemKey, "ADDRESS", "ADRCON1");

              if (sRoleParentKey.Length == 0)
              {
                sRoleParentKey = "CONFILEUNDEF";
              }

              lNewSequence = Application.Lock.GetNewSequence(sChildKey, sParentKey, "ADRCON1", Application.User.UserName);

              sSQL = "UPDATE ITEM SET IT_PARENT_KEY = " + Application.DataConn.SqlEncode(sRoleParentKey);

              if (string.Compare(sRoleParentKey, "CONFILEUNDEF") == 0)
              {
                sSQL = sSQL + " , IT_SEQUENCE = " + lNewSequence.ToString();
              }
              sSQL = sSQL + " WHERE ITEM_KEY = " + Application.DataConn.SqlEncode(ItemKey);
              if (m_App.DataConn.UndoTransactionInProgress)
              {
                DataSet dsUndoResults = new DataSet();
                Application.DataConn.SqlQuery("SELECT IT_PARENT_KEY, IT_SEQUENCE FROM ITEM WHERE ITEM_KEY = " + Application.DataConn.SqlEncode(ItemKey),
                                                dsUndoResults, "ITEM");
                // The undo statement restores the previous parent and sequence. It is recorded
                // before the update runs.
                if (dsUndoResults.Tables.Count > 0)
                {
                  string sUndoSQL = "UPDATE ITEM SET IT_PARENT_KEY = " + Application.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(dsUndoResults.Tables[0].Rows[0]["IT_PARENT_KEY"])) +
                                    " , IT_SEQUENCE = " + DornenoGlobal.ConvertNullAndTrim(dsUndoResults.Tables[0].Rows[0]["IT_SEQUENCE"]) +
                                    " WHERE ITEM_KEY = " + Application.DataConn.SqlEncode(ItemKey);
                  m_App.DataConn.AppendUndoTransaction(sUndoSQL);
                }
              }
              // The CONFILEUNDEF container link is created only if the item row was really
              // updated.
              if (Application.DataConn.SqlExec(sSQL) > 0)
              {
                if (string.Compare(sRoleParentKey, "CONFILEUNDEF") == 0)
                {
                  string sItemRelKey = DornenoGlobal.DornenoGetUID();
                  sSQL = "INSERT INTO ITEMREL (ITEMREL_KEY, PARENT_KEY, CHILD_KEY, PARENT_TYPE, CHILD_TYPE, SEQUENCE, RELTYPE_KEY, PRIMARY_REL) " +
                        "VALUES (" + m_App.DataConn.SqlEncode(sItemRelKey) + ",'CONFILEUNDEF'," + m_App.DataConn.SqlEncode(ItemKey) +
                        ",'CONTAINER','CONTACT'," + lNewSequence.ToString() + ",'BCONTACT',1)";

                  // note: this insert statement will not create an 'undo'-entry in the 'undo'-table, as it
                  //       will create a duplicate entry and break the un-undo'ing

                  Application.DataConn.SqlExec(sSQL);

                  if (m_App.DataConn.UndoTransactionInProgress)
                  {
                    string sUndoSQL = "DELETE FROM ITEMREL WHERE ITEMREL_KEY = " + m_App.DataConn.SqlEncode(sItemRelKey);
                    m_App.DataConn.AppendUndoTransaction(sUndoSQL);
                  }
                }
              }
            }
            break;
        }

        // Clear role information from user cache now that a new role is linked [RLU120052384466]
        if (String.Compare(sChildType, "USRINFO", true) == 0 && String.Compare(sParentType, "USRROLE", true) == 0)
        {
          m_App.Cache.CacheReset(
            "MENU_EN_AB_ROOT" + "|" +
            "MENU_NL_AB_ROOT" + "|" +
            "MENU_EN_DE_ROOT" + "|" +
            "MENU_FR_AB_ROOT" + "|" +
            "PENDINGITEM_MENU_AB_ROOT",
            m_App.User.UserNameFromItemKey(sParentKey));
        }
        
        // Relation types ending in WF, and those in DONTAUDITRELTYPES, get no unlink audit entry.
        if (sRelType == null || sRelType.Length == 0 || (!sRelType.EndsWith("WF") && DONTAUDITRELTYPES.IndexOf("|" + sRelType + "|") < 0))
        {
          m_App.AuditRecord("ITEMREL", sRelItemKey, Dorneno.DornenoApp.App.AuditType.RecordUnlinked, string.Empty,
                            Dorneno.DornenoApp.Db.Index.IDX_AUDIT_PARENT, m_App.Audit.AuditLinkUnlinkItemAttempts(sItemKeyToUnlink,String.Empty, "Unlink"), true);
        }
        m_App.ItemEvent("UNLINK", sParentType, sChildKey, sChildType + "\u0002" + sParentKey + "\u0002" + sRelType);

        if (!m_App.DataConn.UndoTransactionInProgress)
        {
          ClearUnlinkFields(sItemKeyToUnlink, sRelType, bWasParent, sParentType, sChildType);
        }

        // note: update timestamp after notification with is async independent of bWasParent
        if (sChildKey.StartsWith("AB_")) m_App.Item.SetItemTimeStamp(sChildKey);
      }
      catch (Exception e)
      {
        Trace.WriteLine(e);
      }

    }

    protected void UpdateItemsTimestamp(string sRelItemType, string sRelType, bool bLinkAsParent)
    {
      try
      {
        // When the current item is the child, only its own timestamp changes. When it is the
        // parent, every related item of the given type and relation type is refreshed.
        if (!bLinkAsParent)
        {
          //discard cache when adding document to folder
          SetTimestamp();
        }
        else
        {
                    foreach (string relatedRelKey in GetRelItemKeys(sRelItemType, sRelType, false))
                    {
                        this.Application.Item.SetItemTimeStamp(relatedRelKey);
                    }
        }
      }
      catch (Exception e)
      {
        Trace.WriteLine(e);
      }
    }
  }


}
