/*
 * Saves an item's edited data row and then carries out the follow-up work that the save triggers:
 * cache resets, lock-sequence updates, auditing, index writes, search-engine updates and workflow
 * linking. Commit is the centre. It prepares the row (macros, creation date, memo), builds the
 * update SQL, and writes it through the ORM or as plain SQL. Every follow-up step before
 * AcceptChanges compares the row's Original and Current versions, so the sequence and archive
 * values it needs afterwards are captured first. Errors are traced and never rethrown; Commit
 * stores the message for LastError. CacheReset throttles itself per parent key through a
 * one-minute expiring cache entry.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Text;
using System.Web;

using Dorneno.DornenoApp;

using Dorneno.GaltaNia;

using Dorneno.EvdaBex;
using Dorneno.EvdaBex.Orm.Model;
using Item = Dorneno.EvdaBex.Orm.Model.Item;

using Dorneno.Search.Entities;

namespace Dorneno.GaltaNias
{
  ///<summary>
  ///Base class of all the GaltaNia classes.
  ///</summary>
  public partial class OGaltaNia : IGaltaNia
  {
    ///<summary >
    /// Function to reset the application cache.
    ///</summary>
    public virtual void CacheReset(string strParentKey, string sItemType)
    {
      // An empty parent key or item type falls back to this item's own ParentItem or ItemType. A
      // null argument throws on .Length and ends up in the trace-only catch below.
      try
      {
        if (strParentKey.Length == 0)
        {
          strParentKey = ParentItem;
        }
        if (sItemType.Length == 0)
        {
          sItemType = ItemType;
        }

        bool bItemTypeIsContainer = (String.Compare(sItemType, "CONTAINER", true) == 0);
        // The throttle key is used only for non-container types, and only when an expiring cache
        // exists. For example, parent "ABC" gives "CacheReset-ABC".
        string sAdditionalCacheResetCacheKey = (bItemTypeIsContainer == false) && (Application.Cache.ExpiringCache != null) ? "CacheReset-" + strParentKey : null;
        if (sAdditionalCacheResetCacheKey != null)
        {
          // If a reset for the same parent ran less than a minute ago, its marker is still
          // present, and the whole reset is skipped.
          if (Application.Cache.ExpiringCache[sAdditionalCacheResetCacheKey] != null)
          {
            return;
          }
        }

        if (strParentKey.Length > 0)
        {
          // Book-level resets apply only when the reset concerns a container whose relation type
          // is not USRDATA.
          if ((bItemTypeIsContainer) && (String.Compare(RelType, "USRDATA", true) != 0))
          {
            switch (strParentKey)
            {
              case "DOCUMENT":
              case "ADDRESS":
              case "FOLDER":
                m_App.Cache.CacheReset("BOOK", "", strParentKey);
                break;
              case "TABLECON":
              case "TABLEMENU":
              // Both TABLECON and TABLEMENU reset the TABLECON book. The user-specific
              // BOOK-TABLECON cache and the stored cache rows whose variable starts with
              // ML_BEHEERMENU are also cleared.
              m_App.Cache.CacheReset("BOOK", "", "TABLECON");
              if (m_App.User.UserName.Length > 0)
              {
                m_App.Cache.CacheReset("BOOK-TABLECON", m_App.User.UserName, null,true);
              }
              m_App.DataConn.SqlExec("DELETE FROM DECOSCACHE WHERE CACHE_VARIABLE LIKE 'ML_BEHEERMENU%'", Dorneno.DornenoApp.Db.Index.Default);
              break;
              case "RPTGLOBAL":
              case "RPTPERSONAL":
                m_App.Cache.CacheReset("BOOK", "", "REPORT");
                break;
              default:
              // Any other parent key triggers a reset only when the parent is itself a container.
              // The reset then uses the item type that the cache reports for that parent.
              if (String.Compare(m_App.Item.GetItemType(strParentKey), "CONTAINER", true) == 0)
              {
                m_App.Cache.CacheReset("BOOK", "", m_App.Cache.CacheDependsItemType(strParentKey));
              }
              break;
            }
          }
          
          if (String.Compare(strParentKey, "USERMENU", true) == 0 && String.Compare(sItemType, "USRINFO", true) == 0)
          {
            // A user-info item under USERMENU resets the book named by this row's TEXT7 value.
            m_App.Cache.CacheReset("BOOK", DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT7"]), string.Empty);
          }

          // This switch tests this instance's ItemType, not the sItemType argument. A REPORT
          // resets the REPORT book only when it sits under RPTGLOBAL.
          switch (ItemType)
          {
            case "REPORT":
            if (String.Compare(strParentKey, "RPTGLOBAL", true) != 0)
              break;
            m_App.Cache.CacheReset("BOOK", string.Empty, ItemType);
              break;
            case "FAVORITES":
              m_App.Cache.CacheReset("BOOK-FAVORITES", m_App.User.UserName, string.Empty);
              break;
          }
          if (ShouldSetItemTimeStamp(strParentKey, m_App.Item.RootItemTypes, sItemType))
          {
            m_App.Item.SetItemTimeStamp(strParentKey);
          }
          if (sAdditionalCacheResetCacheKey != null)
          {
            // The marker is written after all resets, with an absolute expiry one minute ahead.
            // This starts the throttle window checked above.
            Application.Cache.ExpiringCache.Insert(sAdditionalCacheResetCacheKey, true,
                                                 null,
                                                 DateTime.Now.AddMinutes(1),
                                                 System.Web.Caching.Cache.NoSlidingExpiration);
          }
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
    }

    private bool ShouldSetItemTimeStamp(string strParentKey, string sRootItemTypes, string sItemType)
    {
      // The result defaults to true. It also stays true when an exception occurs.
      bool bResult = true;
      try
      {
        // Suppression needs all three inputs to be non-empty. The item type must also appear as a
        // pipe-delimited token in the root item types list.
        if (!string.IsNullOrEmpty(sRootItemTypes)
          && !string.IsNullOrEmpty(strParentKey)
          && !string.IsNullOrEmpty(sItemType)
          && sRootItemTypes.IndexOf("|" + sItemType + "|") >= 0)
        {
          // For example, with root types "|FOLDER|DOCUMENT|", sItemType "DOCUMENT" and a parent
          // equal to either configured ZTC root key (case-insensitive), the timestamp is not set.
          if (String.Compare(strParentKey, m_App.Config.ZtcRootBookKey, true) == 0
             || String.Compare(strParentKey, m_App.Config.ZtcRootExclusiveDocumentBookKey, true) == 0)
          {
            bResult = false;
          }
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
      return bResult;
    }


    ///<summary>
    ///Function to commit a new item.
    ///</summary>
    public virtual void Commit()
    {
      try
      {
        // Cleared first, so LastError reports only a failure of this call.
        m_sLastError = string.Empty;

        // An item counts as a workflow link instance by its type suffix (case-insensitive) or by
        // the interface it implements.
        bool b_is_workflowlinkinstance = ItemType.EndsWith(
           "LINKINSTANCE"
          ,StringComparison.OrdinalIgnoreCase
        )
          || this is IGaltaNiaWFLinkInstance
        ;

        // Some types never get math macros, and the flag stays set for this instance. This also
        // blocks the linked-macro recalculation after the write.
        if (NeverCalculateMathMacrosForItemType(ItemType))
        {
          DisableMathMacros = true;
        }
        else
        {
          RecalcMathMacros(false);
        }
        if (IsMainItemType)
        {
          UpdateContentControlFromItem(this, false);
        }

        // The creation time is filled only when it is still DBNull, unless the instance opts out.
        if (ItemDataRow["ITEM_CREATED"] == DBNull.Value && !DoNotUpdateItemCreatedNullValue)
        {
          ItemDataRow["ITEM_CREATED"] = DateTime.Now;
        }

        CommitMemo();

        string strUpdateSQL;
        // The values stay -1 when the table has no IT_SEQUENCE column. They are read now because
        // AcceptChanges further down makes Original equal Current.
        int iItSequenceOriginal = -1;
        int iItSequenceCurrent  = -1;

        if (ItemDataRow.Table.Columns.Contains("IT_SEQUENCE"))
        {
          iItSequenceOriginal = DornenoGlobal.ConvertNullToInt32(ItemDataRow["IT_SEQUENCE", DataRowVersion.Original]);
          iItSequenceCurrent = DornenoGlobal.ConvertNullToInt32(ItemDataRow["IT_SEQUENCE"] );
        }

        if (ItemDataRow.Table.Columns.Contains("ARCHIVED"))
        {
          bool bArchivedOriginal = DornenoGlobal.ConvertNullToBool(ItemDataRow["ARCHIVED", DataRowVersion.Original]);
          bool bArchivedCurrent = DornenoGlobal.ConvertNullToBool(ItemDataRow["ARCHIVED"]);
          // Toggling ARCHIVED in either direction makes the search update include child records.
          // For the five listed main types, the lock record is also told the new archived state.
          if (bArchivedOriginal != bArchivedCurrent)
          {
            IndexChildRecords = true;
            if ( "|ADDRESS|DOCUMENT|FOLDER|CONTACT|DSPITEM|" . IndexOf("|" + ItemType + "|") > -1 )
            {
              m_App.Lock.UpdateLockArchivedItem(ParentItem, ItemType, bArchivedCurrent, iItSequenceCurrent);
            }
          }
        }

        if (m_App.Config.UseExternalSearchEngine && ItemDataRow.Table.Columns.Contains("ITEM_APPLIES_TO"))
        {
          string strItemAppliesToOriginal = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["ITEM_APPLIES_TO", DataRowVersion.Original]);
          string strItemAppliesToCurrent = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["ITEM_APPLIES_TO"]);

          // When the external search engine is used, a case-insensitive change of ITEM_APPLIES_TO
          // also marks child records for indexing.
          if (String.Compare(strItemAppliesToOriginal, strItemAppliesToCurrent, true) != 0)
          {
            IndexChildRecords = true;
          }
        }

        UpdateAfterCommitMacros();

        UpdateZtcField(this);

        // The SQL is built only after the after-commit macros and the ZTC field update, so it
        // reflects the values they set.
        strUpdateSQL = GetUpdateSQL();

        if (b_is_workflowlinkinstance)
        {
          string sURLCurrent = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["URL"])
          ;
          string sURLOriginal = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["URL", DataRowVersion.Original])
          ;
          // A non-empty URL shorter than 32 characters blocks the whole save. The warning is
          // traced and the method returns before any write or cache reset, with LastError left
          // empty.
          if (!string.IsNullOrEmpty(sURLCurrent) && sURLCurrent.Length < 32)
          {
            StringBuilder sbMsg = new StringBuilder(
              string.Format(
                "WARNING: Attempt to change URL of WorkflowLinkInstance "
               +"[{0}] from [{1}] to [{2}] for user {3}. \r\n"
               ,ItemKey, sURLOriginal, sURLCurrent, Application.User.UserName
              )
            );
            sbMsg.Append( "ItemProfileKey: " + ItemProfileKey + " \r\n"
                         +"UpdateSQL: " + strUpdateSQL
            );
            // The full stack trace is appended only when running in a container.
            if (DornenoGlobal.RunningInContainer())
            {
              StackTrace stackTrace = new StackTrace(true);
              sbMsg.Append( " \r\n" + stackTrace.ToString() );
            }
            Trace.WriteLine(
              sbMsg.ToString()
              ,"WARNING"
            );
            return;
          }
        }

        // Outside the admin app, a SUBJECT1 change on a first-level TABLECON row updates the
        // workflow decisions that use the old value. The IndexOf test requires SUBJECT1 at a
        // position after the first character of the SQL.
        if ( (!m_App.IsAdminApp)
            && (String.Compare(ItemType, "TABLECON", true) == 0)
            && (strUpdateSQL.IndexOf("SUBJECT1") > 0)
            && (TableLevel == 1)
            )
        {
          string strOriginalSubject1 = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT1", DataRowVersion.Original]);
          string strCurrentSubject1  = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT1"]);

          if (String.Compare(strOriginalSubject1, strCurrentSubject1, true) != 0)
          {
            m_App.WorkFlow.UpdateDecisionsForChangedTableValue(ParentItem, strOriginalSubject1, strCurrentSubject1);
          }
        }

        // The UPDATE event and the performance counter fire even when the SQL is empty and nothing
        // is written.
        m_App.ItemEvent("UPDATE", this);
        m_App.Performance.IncrementPerformanceCounter(Dorneno.EvdaBex.PerformanceCounters.DornenoPerformanceCounterType.DocumentUpdated);

        // A write happens when there is SQL, or when the display context explicitly allows
        // starting an automatic workflow.
        if ((strUpdateSQL.Length > 0) || (DornenoGlobal.ConvertNullToBool(DisplayContext["AllowToStartAutomaticWorkflow"])))
        {
          bool useORM = m_App.Config.FeatureEnabled(Feature.ORM);
          bool updated = false;
          if (useORM)
          {
            // On the ORM path the row is copied into ItemUsingORM and updated. The success flag
            // stays false, but useORM alone lets the post-write steps run.
            m_App.DataConn.Orm.EntityConverter.DataRowToObject<Item>( ItemUsingORM, ItemDataRow );
            m_App.DataConn.Orm.Item.Update(ItemUsingORM);
          } 
          else
          {
            updated = (m_App.DataConn.SqlExec(strUpdateSQL) > 0);
          }
          if (useORM | updated)
          {
            // This runs before AcceptChanges, so the extra logging can still read the field's
            // Original value.
            LogExtraInformationWhenItemUpdatesWith(strUpdateSQL);

            UpdateDornenoLockAutonumRecords();
            // In apps whose id starts with CONNECT_, a saved root-type item is also removed from
            // the expiring item cache.
            if (Application.AppId.StartsWith(CONNECT_) && m_App.Item.RootItemTypes.IndexOf("|" + ItemType + "|") >= 0)
            {
              Dorneno.GaltaNia.GaltaNia.RemoveIGaltaNiaFromExpiringCache(ItemKey, m_App );
            }
          }

          if (this.UpdateLinkedMathMacros() && !this.DisableMathMacros)
          {
            // After the first write, linked math macros may change values again. Any resulting SQL
            // is executed as a second update. From here on, strUpdateSQL holds that second
            // statement for the audit check below.
            bool bOk = this.RecalcMathMacros(true);
            if (bOk)
            {
              strUpdateSQL = GetUpdateSQL();
              if (!string.IsNullOrEmpty(strUpdateSQL))
              {
                m_App.DataConn.SqlExec(strUpdateSQL);
                LogExtraInformationWhenItemUpdatesWith(strUpdateSQL);
              }
            }
          }

          // This makes Original equal Current. Every comparison of old and new values must happen
          // above this line or use the locals captured earlier.
          ItemDataRow.AcceptChanges();

          // No audit record is written when the final SQL is empty.
          if (this.ShouldAudit && strUpdateSQL.Length > 0)
          {
            m_App.AuditRecord( "ITEM", this.ItemKey, App.AuditType.Gewijzigd, strUpdateSQL );
          }

          if (!m_App.Config.DisableWriteFTIndex)
          {
            m_App.Item.WriteIndexFile(this);
          }

          // If we are updating an item that has a workflow, the process of updating the external search index is done when the 
          // WFLinkInstance is commited, since if at the same time we are updating the SOLR index of both the parent item and the WFLinkInstance
          // we end up with locking collisions
          if ( !(this is IGaltaNiaWFLinkInstance) )
          {
            AddOrUpdateExternalSearchIndex();
          }
          else
          {
            if (m_App.Config.LogActivitiesIndexRequests)
            {
              Trace.TraceWarning("AddOrUpdateExternalSearchIndex() function is not called for a WFLinkInstance with ItemKey : " + ItemKey);
            }
          }

          // The relation sequence is updated only for a positive, changed IT_SEQUENCE, and not for
          // type "WORKFLOWLINKINSTANCE" (case-sensitive). For example, original 3 and current 5
          // sets the relation sequence to 5.
          if ( (iItSequenceCurrent > 0)
            && (iItSequenceOriginal != iItSequenceCurrent)
            && (String.Compare(ItemType, "WORKFLOWLINKINSTANCE") != 0)
            )
          {
            Application.Item.UpdateItemRelSequence(ParentItem, ItemKey, iItSequenceCurrent);
          }

          if (m_App.WorkflowMainItemTypes.IndexOf("|" + ItemType + "|") > -1)
          {
            string strParentKey = ParentItem;

            // Linked workflow macros are refreshed when workflow is enabled; otherwise linked
            // activities are re-evaluated.
            if (Application.Config.UseWorkflow)
            {
              UpdateLinkedWFMacros();
            }
            else
            {
              UpdateLinkedActivities();
            }

            if (ShouldTryLinkingAutomaticWorkflow() )
            {
              // This flag is true when the form has no PROCESSED field, or when the field is
              // false. Only such items get a workflow linked.
              bool bProcessed = true;
              if (FormFields.Contains("PROCESSED"))
              {
                bProcessed = !DornenoGlobal.ConvertNullToBool(ItemDataRow["PROCESSED"]);
              }
              // An invisible item blocks linking unless the configuration allows invisible
              // workflows.
              bool bIsInvisible = (GetItemVisible() == Dorneno.GaltaNia.GaltaNia.ItemVisibleState.Invisible && !m_App.Config.AllowInvisibleWorkflow);

              if (bProcessed && !HasWorkflow(strParentKey) && !bIsInvisible)
              {
                // In a decision-making document book without a manual workflow, the manual
                // workflow and chapters are linked instead of an automatic workflow.
                if (Container.DecisionMakingDocumentBook && !HasManualWorkflow())
                {
                  DecisionMakingWFInstance objDecisionMakingWFInstance = new DecisionMakingWFInstance();
                  objDecisionMakingWFInstance.Application = Application;
                  objDecisionMakingWFInstance.LinkManualWFandChapters(this);
                }
                else
                {
                  LinkAutomaticWorkflow();
                }
              }
            }
          }

          if (this is IGaltaNiaUser || this is IGaltaNiaContact)
          {
            // Saving a user or contact can change who may sign, so the shared signers list cache
            // is reset.
            Signing.ResetSignersListCache();
          }

          // Both signing fields go back to -1 after every write pass.
          m_iCanSign = -1;
          m_iCanBeSigned = -1;
        }

        // This runs whether or not the write branch ran, but not after the early return for a
        // short URL.
        CacheReset();
      }
      catch (Exception ex)
      {
        // The message becomes LastError. The exception is traced, not rethrown.
        m_sLastError = ex.Message;
        Trace.WriteLine(ex);
      }
    }

    private bool ShouldTryLinkingAutomaticWorkflow()
    {
      // Linking is allowed when neither the configuration nor the display context disables
      // automatic workflow. Otherwise it is allowed only for a document in a container whose
      // BookProperties has bit 256 set and bit 32768 clear, and only when the configuration
      // enables it. For example, 33024 (256 + 32768) fails that second test.
      return ((!m_App.Config.DisableAutomaticWorkflow && !DornenoGlobal.ConvertNullToBool(DisplayContext["DisableAutomaticWorkflow"]))
        || (m_App.Config.EnableLinkingDocumentAutomaticWorkflow
          && this is IGaltaNiaDocument
          && Container != null
          && (((int)Container.BookProperties & 256) == 256)
          && !(((int)Container.BookProperties & 32768) == 32768)));
    }

    private void LogExtraInformationWhenItemUpdatesWith(string sUpdateSQL)
    {
        try
        {
            // The configured value is matched as a case-insensitive substring of the SQL. For
            // example, "SUBJECT1=ABC" logs any update containing that text.
            if (!string.IsNullOrEmpty(m_App.Config.LogExtraInformationWhenItemUpdatesWith)
                && sUpdateSQL.IndexOf(m_App.Config.LogExtraInformationWhenItemUpdatesWith,StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                Trace.WriteLine(string.Format("SQL Request : {0}", sUpdateSQL));

                // The field name is the text before the first '=', so "SUBJECT1=ABC" reads
                // SUBJECT1. A name not in the table throws, and the catch below traces a
                // configuration warning.
                string sFieldname = m_App.Config.LogExtraInformationWhenItemUpdatesWith.Split(new[] { '=' })[0].Trim();
                string strOriginalField = DornenoGlobal.ConvertNullAndTrim(ItemDataRow[sFieldname, DataRowVersion.Original]);
                string strCurrentField = DornenoGlobal.ConvertNullAndTrim(ItemDataRow[sFieldname]);

                Trace.WriteLine(string.Format("Old Value : {0}. New Value : {1}", strOriginalField, strCurrentField));
                Trace.TraceInformation(string.Format("Stack trace {0}", new StackTrace().ToString()));
            }
        }
        catch (Exception e)
        {
            Trace.TraceWarning("There is some issue with configuered GLOBAL_VAR SESSION_VARIABLE (LOGEXTRAINFORMATIONWHENITEMUPDATESWITH). Either correct it or remove it");
            Trace.WriteLine(e);
        }
    }

    private static bool NeverCalculateMathMacrosForItemType(string sItemType)
    {
      // The type is matched as a pipe-delimited token, so "SCAN" matches "|SCAN|" but "SCANX" does
      // not.
      return 
        "|CONTAINER|DEFAULTWORKFLOWSETTING|TABLECON|SCAN|".IndexOf( "|" + sItemType + "|" ) >= 0
      ;
    }

    /// Once Protect item should be called, there is a protection mechanisme implemented with NotifyPropertyChanged.
    /// that does not work when the originalvalue is String.Empty and the current value is dbnull (if field config text without default), because dbnull does 
    /// not rase a property changed event
    protected void RevertIfChanged(string sFieldName)
    {
      // Both versions pass through ConvertNullAndTrim and are then compared case-sensitively. Only
      // a difference after that conversion restores the Original value.
      string strOriginalField = DornenoGlobal.ConvertNullAndTrim(ItemDataRow[sFieldName, DataRowVersion.Original]);
      string strCurrentField = DornenoGlobal.ConvertNullAndTrim(ItemDataRow[sFieldName]);
      if (String.Compare(strOriginalField, strCurrentField, false) != 0)
      {
        ItemDataRow[sFieldName] = ItemDataRow[sFieldName,DataRowVersion.Original];

        Trace.WriteLine(string.Format("{0} field {1} is locked by ztc, changes reverted", ItemType, sFieldName)
           ,"WARNING"
        );
      }
    }


    public virtual void AddOrUpdateExternalSearchIndex()
    {

      // This checks ExternalSearchEngineConfigured, while the delete path checks
      // UseExternalSearchEngine.
      if( (null != m_App)
       && (m_App.Config.ExternalSearchEngineConfigured)
      )
      {
        if (IsMainItemType || this is IGaltaNiaBlob || this is IGaltaNiaScan)
        {
          if (m_App.Config.LogActivitiesIndexRequests)
          {
            Trace.WriteLine("Starting thread for indexing. ITEM_KEY:" + this.ItemKey);
          }

          // The request runs on the thread pool and the method returns at once. The lambda reads
          // IndexChildRecords when it runs, and its failures are only traced.
          Task.Run(() =>
          {
            try
            {

              if (m_App.Config.LogActivitiesIndexRequests)
              {
                Trace.WriteLine("Sending record for indexing. ITEM_KEY:" + this.ItemKey);
              }

              var item = new IndexItemObject();
              item.ItemKey = this.ItemKey;
              item.ItemType = this.ItemType;
              item.IndexChildRecords = this.IndexChildRecords;
              m_App.ExternalSearchEngineServiceClient.AddOrUpdateItem(item);

            }
            catch (Exception ex)
            {
              Trace.WriteLine( ex );
            }
          });
          return;
        }
      }
      // Reached when there is no app, no configured engine, or an item type that is not indexed.
      Trace.WriteLine("Could not send record for indexing. ITEM_KEY:" + this.ItemKey);
    }

    public virtual void DeleteExternalSearchIndex()
    {
      try
      {
        if ( (null != m_App)
          && (m_App.Config.UseExternalSearchEngine)
         )
        {
          if (IsMainItemType || this is IGaltaNiaBlob || this is IGaltaNiaScan)
          {
            // The item is first marked as deleted, then removed from the index or queued for
            // removal, depending on DeleteItemFromSearchIndex.
            m_App.Item.MarkAsDeletedInExternalSearchIndex(ItemKey);
            DeleteItemFromSearchIndex(ItemKey, ItemType);

            if (null != m_App.Cache.InMemoryCache && null != m_App.User )
            {
              // The key is remembered per user, under "LastDeletedItemKey" followed by the user's
              // UserKey18.
              m_App.Cache.InMemoryCache[("LastDeletedItemKey" + m_App.User.UserKey18)] = ItemKey;
            }
          }
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine( ex );
      }
    }

    bool DeleteItemFromSearchIndex(string sItemKey, string sItemType, bool bForceImmediateDelete=false)
    {
      try
      {
        // With postponed deletion and no forced delete, the key goes into the app's ItemDeleted
        // collection and true is returned without calling the service.
        if (!bForceImmediateDelete && m_App.Config.SearchPostponeIndexDeletion)
        {
          m_App.ItemDeleted.Add(sItemKey);
          return true;
        }
        else
        {
          // The request carries this instance's key and type.
          IndexItemObject item = new IndexItemObject();
          item.ItemKey = this.ItemKey;
          item.ItemType = this.ItemType;
          bool bResult = m_App.ExternalSearchEngineServiceClient.DeleteItem(item, bForceImmediateDelete);
          // The outcome is traced only when the Elastic feature log is enabled.
          if (Application.Config.LogFeature(Dorneno.DornenoApp.Config.FeatureLog.Elastic))
          {
            if (bResult)
            {
              Trace.WriteLine("DeleteItemFromSearchIndex successfully removed " + this.ItemKey + " from search index" + Application.ItemDeleted.StackTraceSummary);
            }
            else
            {
              Trace.WriteLine("DeleteItemFromSearchIndex failed to remove " + this.ItemKey + " from search index" + Application.ItemDeleted.StackTraceSummary, "WARNING");
            }
          }
          return bResult;
        }
      }
      catch (Exception ex)
      {
        Trace.Write( ex);
      }
      // Returned only after an exception.
      return false;
    }


    private void UpdateDornenoLockAutonumRecords()
    {
      try
      {
        // Only main item types keep autonumber sequences in DORNENO_LOCK.
        if (m_App.MainItemTypes.IndexOf("|" + ItemType + "|") >= 0)
        {
          foreach (DornenoField df in FormFields)
          {
            // The candidates are autonumber fields that are writable, present in the table,
            // non-null and not large text or RTF.
            if (df.AutoNum && !df.ReadOnly && ItemDataRow.Table.Columns.Contains(df.Field))
            {
              if (ItemDataRow.IsNull(df.Field) == false && df.FieldType != App.FieldType.CharLargeTextOrRTF)
              {
                var valueOriginal = ItemDataRow[df.Field, DataRowVersion.Original];
                var valueCurrent = ItemDataRow[df.Field];
                if (valueCurrent != valueOriginal)
                {
                  var iOriginalAutonumValue = GetAutonumValue(valueOriginal, df.FieldType);
                  var iCurrentAutonumValue = GetAutonumValue(valueCurrent, df.FieldType);

                  // The lock is raised only when the number grew past 1 and the item has a parent.
                  if ( (iCurrentAutonumValue > iOriginalAutonumValue) && (iCurrentAutonumValue > 1) && (ParentItem.Length > 0))
                  {
                    // if the value of field is smaller than the max sequence in dorneno_lock, in we have a transaction concurrency issue
                    // the record was already added to dorneno_lock with a higher value that this
                    string sCurrent = iCurrentAutonumValue.ToString(); // do not take decoslock into account, but actual record sequence
                    // MAX_SEQUENCE < current keeps the stored maximum from ever decreasing. The
                    // LockedByEmptyCondition clause skips rows that are currently locked. For
                    // example, going from 7 to 9 sets MAX_SEQUENCE to 9 only where it was below 9.
                    string sSQL = "UPDATE DORNENO_LOCK SET MAX_SEQUENCE=" + sCurrent
                    + " WHERE ITEM_KEY=" + m_App.DataConn.SqlEncode(ParentItem)
                    + " AND CHILD_TYPE='AUTONUM_" + df.Field + "'"
                    + " AND MAX_SEQUENCE < " + sCurrent
                    + " AND " + m_App.Lock.LockedByEmptyCondition;

                    m_App.DataConn.SqlExec(sSQL);
                  }
                }
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        Trace.Write(ex);
      }
    }

    private bool WorkflowInternalItemType(string sItemType)
    {
      // The type is matched as a pipe-delimited token against the listed workflow-internal types.
      return "|WORKFLOW|WORKFLOWLINK|DECISION|CHECKLIST|CHECK|DISTRIBUTIONALGORITHM|".IndexOf( "|" + sItemType + "|" ) >= 0;
    }

    private int GetAutonumValue(object oValue, App.FieldType ft) {
      int iCurrentAutonumValue = 0;
      // For text fields, Lock.GetAutonumDigits shortens a copy of the value. The characters beyond
      // that copy's length are parsed as the number. Non-text values are converted directly, and
      // an empty remainder gives 0.
      if (ft == App.FieldType.Text) {
        string strCurrentValue = DornenoGlobal.ConvertNullAndTrim(oValue);
        if (strCurrentValue.Length > 0) {
          string strTemp = strCurrentValue;
          Lock.GetAutonumDigits(ref strTemp);
          strCurrentValue = strCurrentValue.Substring(strTemp.Length);
          if (strCurrentValue.Length > 0) {
              iCurrentAutonumValue = DornenoGlobal.ConvertNullToInt32(strCurrentValue);
          }
        }
      }
      else {
          iCurrentAutonumValue = DornenoGlobal.ConvertNullToInt32(oValue);
      }
      return iCurrentAutonumValue;
    }

    private bool ShouldAudit
    {
      get
      {
        try
        {
          // A pending item-history audit suppresses the audit here.
          if (DornenoGlobal.ConvertNullToBool(DisplayContext["PendingItemHistoryAudit"]))
          {
            return false;
          }
          switch (ItemType)
          {
            case "REPORT":
              // Reports are audited unless their parent is exactly "RPTPERSONAL" (case-sensitive).
              return String.Compare(ParentItem, "RPTPERSONAL") != 0;
            case "SCAN":
            case "CHECK":
            case "DISTRIBUTIONALGORITHM":
              return false;
            default:
              // Other types use the value stored through the setter. Any exception yields false.
              return m_bShouldAudit;
          }
        }
        catch ( Exception ex)
        {
          Trace.WriteLine( ex);
        }
        return false;
      }

      set
      {
        m_bShouldAudit = value;
      }
    }



    private void UpdateLinkedActivities()
    {
      // A completed-activity filter (MARK not 'AFGEHANDELD') is added unless the configuration
      // asks to update completed workflow macros too. The keys come back ordered by SEQUENCE.
      string strRelType = Application.Item.GetRelType(ItemType, "ACTIVITY");
      string strAdditionalWhere = string.Empty;

      if (!Application.Config.UpdateCompletedWFMacros)
      {
        strAdditionalWhere = Application.DataConn.UpperWhenNeeded("MARK") + "<>'AFGEHANDELD'";
      }

      string[] saActivityKeys = GetRelItemKeys( "ACTIVITY",
                                              strRelType,
                                              true,
                                              new GetRelItemKeysParameters{
                                                       ItemFilterCondition = strAdditionalWhere,
                                                       OrderBy = "SEQUENCE"
                                              });

      if ((saActivityKeys != null) && !DisableUpdateLinkedMathMacros)
      {
        // One activity instance is reused. Setting ItemKey switches it to each linked activity,
        // whose macros are evaluated and then committed in sequence order.
        OGaltaNiaActivity objGaltaNiaActivity = new OGaltaNiaActivity();
        objGaltaNiaActivity.Application = Application;
        foreach (string s in saActivityKeys)
        {
          objGaltaNiaActivity.ItemKey = s;
          objGaltaNiaActivity.EvaluateMacros();
          objGaltaNiaActivity.Commit();
        }
      }
    }

    public string LastError
    {
      get
      {
        return m_sLastError;
      }
    }

    public virtual void SetItemAsProcessed(bool bCommit=true)
    {
      // The guard stops a recursive call through Commit from running the body again. The finally
      // block clears it even after an exception.
      if (!m_bInsideSetItemAsProcessed)
      {
        m_bInsideSetItemAsProcessed = true;
        try
        {
          if (!IsProcessed)
          {
            // The processed flag is 'Y' for English users and 'J' otherwise.
            ItemDataRow["PROCESSED"] = (String.Compare(Application.User.Language, "EN", true) == 0) ? 'Y' : 'J';
            if (bCommit)
            {
              // Automatic workflow is switched off in the shared configuration for this Commit, so
              // the first branch of ShouldTryLinkingAutomaticWorkflow fails. Commit catches its
              // own errors, so the previous setting is restored afterwards.
              bool bDisable = m_App.Config.DisableAutomaticWorkflow;
              m_App.Config.DisableAutomaticWorkflow = true;
              Commit();
              m_App.Config.DisableAutomaticWorkflow = bDisable;
            }
            // The HANDLE event fires even when bCommit is false.
            m_App.ItemEvent("HANDLE", ItemType, ItemKey, ParentItem);
          }
        }
        catch (Exception ex)
        {
          Trace.Write( ex);
        }
        finally
        {
          m_bInsideSetItemAsProcessed = false;
        }
      }
    }

    public bool SetItemFilter(string sFilterFields, string sFilterValues)
    {
      try
      {
        // The field list needs more than one character and the value list at least one.
        if (sFilterFields.Length > 1 && sFilterValues.Length > 0)
        {
          // Fields and values are paired by position. For example, "A|B" with "1|2" adds A=1 and
          // B=2. Any exception is traced and gives false.
          string[] saFields = sFilterFields.Split('|');
          string[] saValues = sFilterValues.Split('|');
          for (int i = 0; i < saFields.Length; i++)
          {
            Filter.AddFilter(saFields[i], saValues[i]);
          }
          return true;
        }
      }
      catch (Exception ex)
      {
        Trace.Write( ex );
      }
      return false;
    }
  }
}
