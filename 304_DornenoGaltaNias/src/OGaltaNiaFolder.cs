/*
 * Implements the folder (case) item type. Deleting a folder first removes its exclusive decisions
 * and its tabs, then the item itself. Commit wraps the base save with work on both sides. Before
 * saving, it may fill a default organisational unit, move workflow and linked-workflow dates when
 * DOCUMENT_DATE changes, and set RECEIVED_DATE from the case type's retention source; these edits
 * land in ItemDataRow, so the base commit stores them. After saving, it pushes folder fields to
 * linked documents, can mark linked documents processed, completes waiting points, updates the
 * sequence lock and queues tasks. Shared state is the lazily loaded case type, a cached
 * formula-field list cleared by Reset, and one static record that throttles repeated
 * retention-source calls across all instances; many methods catch and only trace their own
 * exceptions.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Collections;
using System.Linq;
using System.Text;
using System.Xml;
using Dorneno.EvdaBex;
using Dorneno.EvdaBex.Ztc;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.GaltaNia;


namespace Dorneno.GaltaNias
{
	public class OGaltaNiaFolder: OGaltaNia, IGaltaNiaFolder 
	{
		/// <summary>
		/// Column that SetCaseRetentionSource fills and whose original and current values it
		/// compares, to tell whether the user edited it in this change.
		/// </summary>
		private const string RETENTIONSOURCEFIELD = "RECEIVED_DATE";

		/// <summary>
		/// Filled on first successful read of the CaseType property. A lookup that yields nothing
		/// leaves it null, so the lookup is tried again on the next read.
		/// </summary>
		private CaseType m_ctCaseType;
		/// <summary>
		/// Pipe-delimited, upper-cased list of field keys that have a formula, built by
		/// GetFormulaFields. Empty means not loaded yet; after a load it is at least "|", and Reset
		/// clears it.
		/// </summary>
		private string m_sFormulaFields = string.Empty;

		public OGaltaNiaFolder()
		{
		}

		public OGaltaNiaFolder(string sItemKey): this(sItemKey, null)
		{
		}

		public OGaltaNiaFolder(string sItemKey, App app): base(sItemKey, app)
		{
		}

		/// <summary>
		/// Takes the current time as one SQL timestamp string via DateToSql. The string overload
		/// then passes that same value to every decision it deletes and to the base deletion.
		/// </summary>
		public override void DeleteItem()
		{
			string sTimestamp = this.Application.DataConn.DateToSql(DateTime.Now, true);
			this.DeleteItem(sTimestamp);
		}

		[Obsolete("DeleteItem with a string parameter is obsolete, use the overload with a DateTime parameter instead", false)]
		public override void DeleteItem(string sTimeStamp)
		{
			try
			{
        // A folder that no longer exists is left alone: nothing is deleted and no task is queued.
        if (!this.Exists)
        {
          return;
        }

        string sDecisions;
				string[] asDecisions = null;
				// The returned key list is split on commas; empty parts are skipped and single
				// quotes are stripped from each key. For example, a list "'K1','K2'" deletes K1
				// and then K2.
				sDecisions = ExclusiveChildren("CDECISION", "FOLDERCDECISION");
				if (sDecisions.Length > 0)
				{

					// One decision instance is created and given the Application once; the loop
					// reuses it for every key by changing only ItemKey before each delete.
					IGaltaNiaDecision diDecisionItem = GaltaNia.GaltaNia.GetIGaltaNiaFromType("CDECISION") as IGaltaNiaDecision;
          ((IGaltaNia) diDecisionItem).Application = this.Application;
          asDecisions = sDecisions.Split(new char[]{','});
					for (int i=0; i<asDecisions.Length;i++)
					{
						if (asDecisions[i].Length > 0)
						{
							asDecisions[i] = asDecisions[i].Replace("'","");
              ((IGaltaNia) diDecisionItem).ItemKey = asDecisions[i];
              ((IGaltaNia) diDecisionItem).DeleteItem(sTimeStamp);
						}
					}
				}
				this.DeleteFolderTabs();
				base.DeleteItem(sTimeStamp);
				// The task is queued only when this licence option is on, and only after the base
				// deletion has run without throwing.
				if (this.Application.Config.License.LicenseOptionIsEnabled(ConfigLicense.LicenseOption.DornenoProtos))
				{
					InsertProtosTask("DELETEFOLDER", this.ItemKey, "");
				}
			}
			catch(Exception err)
			{
				Trace.WriteLine(err);
			}
		}

		/// <summary>
		/// Finds tab keys through the TABS/BTABS relation and deletes each through one reused
		/// instance. Returns true only if at least one key was found and every delete ran without
		/// throwing; otherwise it returns false.
		/// </summary>
		private bool DeleteFolderTabs()
		{
			bool bRetval = false;

			try
			{
				string[] asFolderTabKeys = this.GetRelItemKeys("TABS", "BTABS", true);
				if (asFolderTabKeys != null && asFolderTabKeys.Length > 0)
				{
					GaltaNia.GaltaNia diFolderTab = GaltaNia.GaltaNia.GetItemFromType("TABS");
					foreach (string sFolderTabKey in asFolderTabKeys)
					{
						diFolderTab.ItemKey = sFolderTabKey;
						diFolderTab.DeleteItem();
					}
					bRetval = true;
				}
			}
			catch (Exception err)
			{
				Trace.WriteLine(err);
			}

			return bRetval;
		}

		/// <summary>
		/// Links the item through the base class first. If the current user's app status records a
		/// selected tab for this folder under SELECTEDFOLDERTAB, the newly linked item is also
		/// attached to that tab. An empty status means the item is linked to the folder only.
		/// </summary>
		public override void LinkItemByKey(string sItemKeyToLink, 
			string sRelType, 
			bool bLinkAsParent, 
			long lSequence,
			bool bPrimaryRel, 
			string sItemTypeToLink)
		{
			try
			{
				base.LinkItemByKey (sItemKeyToLink, sRelType, bLinkAsParent,lSequence,bPrimaryRel, sItemTypeToLink);
			
				string sFolderTabKey = this.Application.User.GetAppStatus(this.ItemKey, 0, "SELECTEDFOLDERTAB");
				
				OGaltaNiaFolderTab s = new OGaltaNiaFolderTab("", this.Application);

				if ((s != null) && (sFolderTabKey.Length > 0))
				{
					s.LinkFolderTab(sFolderTabKey, sItemKeyToLink, this.ItemKey);
				}
			}
			catch (Exception err)
			{
				Trace.WriteLine(err);
			}
		}


		public override void Commit()
		{
			try
			{
				// The BACKGROUNDSERVICE_DISPOSAL application only saves the row. It skips all pre-
				// and post-processing: no default unit, workflow dates, retention source, document
				// updates or tasks.
				if (this.Application.AppId == "BACKGROUNDSERVICE_DISPOSAL")
				{
					base.Commit();
				}
				else
				{
          string sProcessed;
          // Original-version values (what the row held at its last AcceptChanges) are captured
          // before base.Commit, because the steps after the save compare them with the current
          // values.
          string sOriginalProcessed = ItemDataRow["PROCESSED", DataRowVersion.Original].ToString().TrimEnd().ToUpper();
          string sOriginalSequence = DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["IT_SEQUENCE", DataRowVersion.Original]);
          string sCurrentSequence = DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["IT_SEQUENCE"]);
					bool bOriginalProcessed = DornenoGlobal.ConvertNullToBool(ItemDataRow["PROCESSED", System.Data.DataRowVersion.Original]);
					bool bCurrentProcessed = DornenoGlobal.ConvertNullToBool(ItemDataRow["PROCESSED"]);
					DateTime dtOriginalDobo = DornenoGlobal.ConvertNullToDate(ItemDataRow["DATE5", System.Data.DataRowVersion.Original]);
					DateTime dtCurrentDobo = DornenoGlobal.ConvertNullToDate(ItemDataRow["DATE5"]);
					// True only when HandleLinkedDocuments is configured and PROCESSED changes
					// from false to true in this edit; re-saving an already processed folder does
					// not trigger it.
					bool bDoProcessLinkedDocuments = false;
					if (this.Application.Config.HandleLinkedDocuments)
					{
						bDoProcessLinkedDocuments = (bCurrentProcessed &&
        (!bOriginalProcessed));
					}
					//Not processed or processed and dates changed.
					//If the item was processed, do not execute mathmacros because this will
					//wipe out changed data.
					if ((bCurrentProcessed && (!bOriginalProcessed)) && (dtOriginalDobo!= dtCurrentDobo))
					{
						((IDictionary)DisplayContext)["IGNOREDATEPROCESSEDMACRO"] = true;
					}
					// The organisational unit is filled only for hierarchical books with metadata,
					// when SALUTATION is empty. It is set only when exactly one unit is available:
					// with one row, SALUTATION receives that unit's OU_CODE; with none or several,
					// it stays empty. This matches SetFormFieldProperties, which shows the field
					// only when there are several units.
					if (this.Container.IsHierarchicalBook &&
						(this.Container.MetaDataItem != null) && 
						(DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["SALUTATION"]).Length == 0))
					{
						ZtcInfo ztczaakinfo = ZtcCommon.GetZtcCaseTypeInfo(this.Container.MetaDataItem);
						if (ztczaakinfo != null)
						{
							bool isDecisionMakingFolderBook = this.Application.Item.IsDecisionMakingFolderBook(ztczaakinfo);
							DataTable dt = this.Application.Item.GetOrganizationalUnitTable(false, isDecisionMakingFolderBook);
							if (dt != null && dt.Rows.Count == 1)
							{
								DataRowView drv = this.Application.Item.GetDefaultOrganizationalUnit();
								if (drv != null)
								{
									this.ItemDataRow["SALUTATION"] = DornenoGlobal.ConvertNullAndTrim(drv["OU_CODE"]);
								}
							}
						}
					}
					// Captured now because UpdateLinkedDocumentMacros runs after the save and
					// needs the MARK value from before this edit.
					string sOldMark = DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["MARK", DataRowVersion.Original]);
					// Any non-null POSTPONE entry in DisplayContext skips the workflow date
					// recalculation for this save.
					if ( ((IDictionary)DisplayContext)["POSTPONE"] == null)
					{
            this.UpdateWorkflowDates();
          }
          // Runs before base.Commit, so a RECEIVED_DATE it writes is saved in the same commit. Its
          // true/false result is not used here.
          SetCaseRetentionSource();
          base.Commit();
					if (!this.DisableMathMacros)
					{
						this.UpdateLinkedDocumentMacros(sOldMark);
					}
					if (bDoProcessLinkedDocuments)
					{
						// Passes false for bCommit, because the folder row was just committed; the
						// override then runs HandleLinkedDocuments.
						SetItemAsProcessed(false);
					}
					this.HandleWaitingPointOnStatusMatch();
					// Compares IT_SEQUENCE case-insensitively. On a change, the lock value is
					// moved from the old sequence to the new one; the old sequence is also passed
					// converted to Int64.
					if (string.Compare(sOriginalSequence, sCurrentSequence, true) != 0)
					{
						this.Application.Lock.UpdateCharFilterLockValue(ParentItem, ItemType, sOriginalSequence, sCurrentSequence, this.Application.User.UserName, this.ItemKey, DornenoGlobal.ConvertNullToInt64(sOriginalSequence));
					}
					if (Application.Config.License.LicenseOptionIsEnabled(ConfigLicense.LicenseOption.DornenoProtos))
					{
						// NEWFOLDER is queued on every licensed save, not only for new folders.
						// HANDLEFOLDER is added when the PROCESSED text changed and passes the
						// substring test against "1JY", as 1, J or Y do.
						InsertProtosTask("NEWFOLDER", ItemKey, "");
						sProcessed = ItemDataRow["PROCESSED",DataRowVersion.Current].ToString().TrimEnd().ToUpper();
						if(sOriginalProcessed != sProcessed)
						{
							//De functie wordt wel / niet afgehandeld.
							if ("1JY".IndexOf(sProcessed) > -1)
							{
								InsertProtosTask("HANDLEFOLDER", ItemKey, "");
							}
						}
					}
				}
			}
			catch(Exception err)
			{
				Trace.WriteLine(err);
			}
		}

    /// <summary>
    /// Static, so one record is shared by every folder instance in the process. It holds only the
    /// most recent item key, so alternating between two keys resets the count each time.
    /// </summary>
    private static readonly SetCaseRetentionSourceRepetitions m_Repetitions = new SetCaseRetentionSourceRepetitions();

    class SetCaseRetentionSourceRepetitions
    {
      public string ItemKey;
      public int Repetitions;
      public DateTime FirstCall;
    }

    /// <summary>
    /// The explicit numbers matter: a numeric RetentionSource string from the case type result is
    /// cast straight to this enum.
    /// </summary>
    enum RetentionSource
    {
      NotSet = 0,
      Processed = 1,
      StartDateDecision = 2,
      ExpiryDateDecision = 3,
      Property = 4,
      OtherDate = 5
    }

    /// <summary>
    /// Returns true when skipped as a repeated call or when processing finished, even if nothing
    /// was written. Returns false when there is no case type, the folder is not processed,
    /// RECEIVED_DATE was edited in this change, no result matches, or an exception occurs.
    /// </summary>
    public bool SetCaseRetentionSource()
    {
      try
      {
        // Throttling is bypassed in TestMode, so tests can call this any number of times in a row.
        if (!DornenoGlobal.TestMode && RepeatedCallToSetCaseRetentionSource(ItemKey))
        {
          return true;
        }

        var originalDate = DornenoGlobal.ConvertNullToDate(ItemDataRow[RETENTIONSOURCEFIELD, DataRowVersion.Original]);
        var isDateDifferent = (DateTime.Compare(DornenoGlobal.ConvertNullToDate(ItemDataRow[RETENTIONSOURCEFIELD]), originalDate) != 0);

        // A RECEIVED_DATE edited in this change is kept; the retention rules overwrite only a
        // value the user did not touch.
        if (CaseType != null && IsProcessed && !isDateDifferent)
        {
          // The column name is passed by ref, so FunctionDFunction can replace it. The value of
          // the resulting column is the result description looked up in the case type.
          string functionDfunction = "DFUNCTION";
          FunctionDFunction(ref functionDfunction);

          var dfunction = DornenoGlobal.ConvertNullAndTrim(ItemDataRow[functionDfunction]);
          var caseTypeVersionId = CaseType.VersionId;
          var result = GetCaseTypeResult(dfunction);
          if (result == null)
          {
            return false;
          }


          var retentionSource = RetentionSource.Processed;
          var retentionSourceString = result.RetentionSource;

          // Classification starts at Processed. A string longer than 32 characters is treated as a
          // property id, and a string that parses as an int overrides both by casting. Examples:
          // "3" gives ExpiryDateDecision, a 36-character id gives Property, and an empty or short
          // non-numeric string stays Processed. A number outside 0–5 reaches SetRetentionSource
          // but matches none of its cases.
          if (!string.IsNullOrEmpty(retentionSourceString) && retentionSourceString.Length > 32)
          {
            retentionSource = RetentionSource.Property;
          }

          if (int.TryParse(retentionSourceString, out int retentionSourceId))
          {
            retentionSource = (RetentionSource)retentionSourceId;
          }

          var propertyVersionId = string.Empty;
          // A property version id is needed only for the Property mapping; for other sources it
          // stays empty.
          if (retentionSource == RetentionSource.Property)
          {
            propertyVersionId = GetPropertyVersionId(retentionSourceString, propertyVersionId);
          }

          switch (retentionSource)
          {
            // NotSet and OtherDate write nothing, yet the method still returns true.
            case RetentionSource.NotSet:
            case RetentionSource.OtherDate:
              break;

            default:
              SetRetentionSource(retentionSource, retentionSourceString, caseTypeVersionId, propertyVersionId);
              break;
          }
        }
        else
        {
          //No processed case, do nothing.
          return false;
        }

        return true;
      }
      catch (Exception err)
      {
        Trace.WriteLine(err);
      }

      return false;
    }

    /// <summary>
    /// Counts calls for the same key within a window measured from the first call, not the last.
    /// With the defaults, calls 1–4 within 5 seconds return false and the fifth returns true and
    /// traces a stack trace. A different key, or a call more than 5 seconds after the first, resets
    /// the count. The very first call always resets, because FirstCall starts at DateTime.MinValue.
    /// </summary>
    public static bool RepeatedCallToSetCaseRetentionSource(string sItemKey, int iSeconds = 5, int iMaxRepetitions = 3)
    {
      var totalSeconds = DateTime.Now.Subtract(m_Repetitions.FirstCall).TotalSeconds;

      if ((m_Repetitions.ItemKey != sItemKey) || (totalSeconds > iSeconds))
      {
        m_Repetitions.ItemKey = sItemKey;
        m_Repetitions.FirstCall = DateTime.Now;
        m_Repetitions.Repetitions = 0;
      }
      else
      {
        m_Repetitions.Repetitions++;

        if (m_Repetitions.Repetitions > iMaxRepetitions)
        {
          var stackTrace = new StackTrace();
          Trace.WriteLine($"SetCaseRetentionSource was called {m_Repetitions.Repetitions} times within {totalSeconds:0.00} seconds for {sItemKey}." + Environment.NewLine + stackTrace.ToString());

          return true;
        }
      }

      return false;
    }

    /// <summary>
    /// Linear, case-insensitive match of sResultId against each result's Description; the first
    /// match wins. A null Results array makes the foreach throw, which SetCaseRetentionSource's
    /// catch traces.
    /// </summary>
    private CaseTypeResult GetCaseTypeResult(string sResultId)
    {
      CaseTypeResult[] CaseTypeResults = CaseType.CaseTypeResults.Results;
      CaseTypeResult result = null;

      foreach (CaseTypeResult CaseTypeResult in CaseTypeResults)
      {
        if (string.Compare(CaseTypeResult.Description, sResultId, true) == 0)
        {
          result = CaseTypeResult;
          break;
        }
      }

      if (result == null)
      {
        Trace.WriteLine($"No result found for case {ItemKey}");
      }

      return result;
    }

    /// <summary>
    /// Returns the caller's default (empty from SetCaseRetentionSource) when there is no property
    /// list, no case-insensitive PropertyId match, or an exception occurs.
    /// </summary>
    private string GetPropertyVersionId(string sRetentionSource, string sPropertyVersionId)
    {
      try
      {
        //In this case the RetentionSource field contains not a valid number,
        //but a property id.
        if (sRetentionSource.Length > 0)
        {
          CaseTypeProperty[] CaseTypeProperties = CaseType.CaseTypeProperties.Properties;
          if (CaseTypeProperties == null)
            return sPropertyVersionId;

          CaseTypeProperty property = null;

          foreach (CaseTypeProperty CaseTypeProperty in CaseTypeProperties)
          {
            if (string.Compare(CaseTypeProperty.PropertyId, sRetentionSource, true) == 0)
            {
              property = CaseTypeProperty;
              break;
            }
          }

          if (property != null)
          {
            sPropertyVersionId = property.VersionId;
          }
        }
      }
      catch (Exception err)
      {
        Trace.WriteLine(err);
      }

      return sPropertyVersionId;
    }

    private void SetRetentionSource(RetentionSource rsRetentionSource, string sRetentionSource, string sCaseTypeVersionId, string sPropertyVersionId)
    {
      try
      {
        // DATE5 is the fallback date; when it is empty, today is used. The Processed and unmapped
        // Property branches write this value.
        var caseDate = DornenoGlobal.ConvertNullToDate(ItemDataRow["DATE5"]);
        if (caseDate == DateTime.MinValue)
        {
          caseDate = DateTime.Today;
        }

        switch (rsRetentionSource)
        {
          // Decision sources take the latest non-empty DATE3 (expiry) or DATE2 (start) among the
          // linked decisions. When none has that date set, RECEIVED_DATE is left unchanged.
          case RetentionSource.ExpiryDateDecision:
            DateTime dtExpiryDate;
            if (GetDecisionDate("DATE3", out dtExpiryDate))
            {
              ItemDataRow[RETENTIONSOURCEFIELD] = dtExpiryDate;
            }
            break;

          case RetentionSource.StartDateDecision:
            DateTime dtStartDate;
            if (GetDecisionDate("DATE2", out dtStartDate))
            {
              ItemDataRow[RETENTIONSOURCEFIELD] = dtStartDate;
            }    
            break;
          
          case RetentionSource.Processed:
            // Processed fills RECEIVED_DATE only when it is empty, so an existing value is never
            // replaced. Example: empty RECEIVED_DATE and empty DATE5 give today.
            if (DateTime.Compare(DornenoGlobal.ConvertNullToDate(ItemDataRow[RETENTIONSOURCEFIELD]), DateTime.MinValue) == 0)
            {
              ItemDataRow[RETENTIONSOURCEFIELD] = caseDate;
            }            
            break;
          
          case RetentionSource.Property:
            // When a mapped column exists for this case type version, property and property
            // version, its raw row value is copied; without a mapping the case date is used. A
            // mapped name missing from the row throws and is traced below.
            string mappedField = Application.Item.GetD5MappedRetentionSourceField(sCaseTypeVersionId, sRetentionSource, sPropertyVersionId);
            if (!string.IsNullOrEmpty(mappedField))
            {
              ItemDataRow[RETENTIONSOURCEFIELD] = ItemDataRow[mappedField];
            }
            else
            {
              ItemDataRow[RETENTIONSOURCEFIELD] = caseDate;
            }            
            break;

          case RetentionSource.OtherDate:
            break;
        }
        
        // Logged for every handled source, including ones that changed nothing, so the trace shows
        // the value now in the row.
        Trace.WriteLine($"Case [{ItemKey}] RetentionSource ({rsRetentionSource.ToString()}) set to {DornenoGlobal.ConvertNullToDate(ItemDataRow[RETENTIONSOURCEFIELD]).ToString()}");
      }
      catch (Exception err)
      {
        Trace.WriteLine(err);
      }
    }

    /// <summary>
    /// Returns the maximum non-empty value of sField over all linked decisions, skipping empty
    /// ones. For example, decisions holding A, empty and B with A &lt; B yield B and true. Returns
    /// false with DateTime.MinValue when no decision has the field set, or when an exception occurs
    /// (for instance a null key list), which the catch below traces.
    /// </summary>
    private bool GetDecisionDate(string sField, out DateTime dtValue)
    {
      dtValue = DateTime.MinValue;
      try
      {
        DateTime dtNew;
        bool returnValue = false;
        string[] asDecisionKeys = GetRelItemKeys("CDECISION", "FOLDERCDECISION", true);

        foreach (string sDecisionKey in asDecisionKeys)
        {
          IGaltaNiaDecision DecisionItem = (GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sDecisionKey, Application, "CDECISION") as IGaltaNiaDecision);
          dtNew = DornenoGlobal.ConvertNullToDate(DecisionItem.ItemDataRow[sField]);
          if (dtNew == DateTime.MinValue)
            continue;

          if (dtValue == DateTime.MinValue || dtNew > dtValue)
          {
            dtValue = dtNew;
            returnValue = true;
          }
        }
        return returnValue;
      }
      catch (Exception err)
      {
        Trace.WriteLine(err);
      }
      return false;
    }

    /// <summary>
    /// Resolves the folder's parent container, loads its metadata XML and returns the
    /// /xmldata/CaseType node. Returns null when there is no container, no XML, no such node, or an
    /// exception (for example null metadata).
    /// </summary>
    private XmlNode GetCaseTypeXml()
    {
      try
      {
        string sSubjectKey = Application.Item.GetParentContFromKey(ItemKey, "FOLDER");
        IGaltaNiaContainer diParentBook = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sSubjectKey, Application, "CONTAINER") as IGaltaNiaContainer;
        if (diParentBook != null)
        {
          string metaDataXml = diParentBook.MetaDataItem.XmlData;
          if (!string.IsNullOrEmpty(metaDataXml))
          {
            XmlDocument xdoc = new XmlDocument();
            xdoc.LoadXml(metaDataXml);
            XmlNode caseTypeNode = xdoc.SelectSingleNode("/xmldata/CaseType");
            if (caseTypeNode != null)
            {
              return caseTypeNode;
            }
          }
        }
      }
      catch (Exception err)
      {
        Trace.WriteLine(err);
      }
      return null;
    }

    /// <summary>
    /// Runs only when DOCUMENT_DATE moved to another calendar day, the original date was set and a
    /// case type exists; a change in time of day alone does nothing.
    /// </summary>
    private void UpdateWorkflowDates()
		{
      try
      {        
        DateTime originalDocumentDate = DornenoGlobal.ConvertNullToDate(ItemDataRow["DOCUMENT_DATE", DataRowVersion.Original]);
        DateTime currentDocumentDate = DornenoGlobal.ConvertNullToDate(ItemDataRow["DOCUMENT_DATE", DataRowVersion.Current]);

        // Only update if the dates are different and the original date was not empty
        // otherwise this folder may just have been created via restructuring
        if (DateTime.Compare(originalDocumentDate.Date, currentDocumentDate.Date) == 0 || DateTime.Compare(originalDocumentDate, DateTime.MinValue) == 0 || CaseType == null)
        {
          return;
        }

        string workflowKey = Application.WorkFlow.GetWorkflowFromItem(ItemKey);
        if (string.IsNullOrEmpty(workflowKey))
        {
          return;
        }

        IGaltaNiaWFInstance workflowInstance = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(workflowKey, Application, "WORKFLOWINSTANCE") as IGaltaNiaWFInstance;
        if (workflowInstance == null)
        {
          return;
        }

        // First recalculate the planned dates of the workflow
        if (DornenoGlobal.ConvertNullToDate(workflowInstance.ItemDataRow["DATE1"]) != DateTime.MinValue
          && DornenoGlobal.ConvertNullToDate(workflowInstance.ItemDataRow["DATE2"]) != DateTime.MinValue)
        {
	        
          workflowInstance.ItemDataRow["DATE1"] = currentDocumentDate;
					workflowInstance.CalculateDueDate();
					
          // BOL5 of the folder is passed to both end-date calculations. Both are skipped when
          // DisplayContext holds a true DoNotCalculateServiceAndLegalEndDate.
          bool regDateFromWFExceptionist = DornenoGlobal.ConvertNullToBool(ItemDataRow["BOL5"]);

          // DOOD-2464: If settings specify so, dont recalculate the service date
          if (!DornenoGlobal.ConvertNullToBool(((IDictionary)DisplayContext)["DoNotCalculateServiceAndLegalEndDate"]))
					{
						// Recalc serviceverleeneinddatum
					    CalculatePlannedServiceEndDate (regDateFromWFExceptionist);

						// Recalc afhandeldatum wettelijketermijn
						CalculatePlannedLegalEndDate(regDateFromWFExceptionist);
					}
          
				}

        // Then update all active linked workflow instances
				TimeSpan newDateDifference = originalDocumentDate.Date.Subtract(currentDocumentDate.Date);		
				DataTable allLinkedWorkflowInstances = Application.WorkFlow.GetActiveWorkflowLinkInstances(ItemKey);		
				if (allLinkedWorkflowInstances == null || allLinkedWorkflowInstances.Rows.Count == 0)
        {
          return;
        }	

				for (int i=0; i < allLinkedWorkflowInstances.Rows.Count; i++)
				{
					IGaltaNiaWFLinkInstance workflowLinkInstance = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(DornenoGlobal.ConvertNullAndTrim(allLinkedWorkflowInstances.Rows[i][0]), Application, "WORKFLOWLINKINSTANCE") as IGaltaNiaWFLinkInstance;
					// Set this property so on the commit of this workflowlinkinstance it will not try to update the main item because that is taken care of in the part above
          workflowLinkInstance.SkipMainItemMacroUpdate = true;
					if (DateTime.Compare(DornenoGlobal.ConvertNullToDate(workflowLinkInstance.ItemDataRow["DATE3"]), DateTime.MinValue) != 0)
					{
						// The delay shifts by original minus new day count, and whole days come
						// from the .Date difference. Example: a stored delay of 4.7 is floored to
						// 4; moving the date 3 days later gives a difference of -3 and a new delay
						// of 1. Link instances without DATE3 are not changed.
						int currentDelay = (int) Math.Floor(DornenoGlobal.ConvertNullToDouble(workflowLinkInstance.ItemDataRow[Application.Config.WorkflowDelayField])) + (int) newDateDifference.TotalDays;
						workflowLinkInstance.ItemDataRow[Application.Config.WorkflowDelayField] = currentDelay;
						workflowLinkInstance.CalculateDueDate();
					}
				}
			}
			catch(Exception err)
			{
				Trace.WriteLine(err);
			}
		}

		/// <summary>
		/// Completes waiting points only for an unprocessed folder with a non-empty TITLE, no
		/// ComputerActionPath, a shared case type container and a workflow.
		/// </summary>
		private void HandleWaitingPointOnStatusMatch()
		{
			try
			{
				string sCaseStatus = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TITLE"]);
				
				if ((! IsProcessed) && (sCaseStatus.Length > 0) && (string.IsNullOrEmpty(this.Application.WorkFlow.ComputerActionPath)) && 
					(Container.ZTCSharedCaseType == true) && HasWorkflow())
				{
					// Selects WORKFLOWLINKINSTANCE items whose URL holds this folder's key, with
					// NUM1 = 4, PROCESSED other than Y or J, and not deleted. Only the key is
					// passed through SqlEncode; the rest is literal.
					string sSql = "SELECT ITEM_KEY FROM ITEM WHERE URL = " + this.Application.DataConn.SqlEncode(ItemKey);
					sSql += " AND ITEMTYPE_KEY = 'WORKFLOWLINKINSTANCE' AND (NUM1 = 4 AND PROCESSED <> 'Y' AND PROCESSED <> 'J') AND ITEM_DELETED IS NULL";
					sSql = Application.DataConn.AddIndexHint(sSql, Index.idx_item_parentkey_itemtype_num1_num2);
					DataSet ds = new DataSet("ITEM");
					this.Application.DataConn.SqlQuery(sSql, ds, "ITEM");

					if (ds.Tables != null)
					{
						if (ds.Tables.Count > 0)
						{
							if (ds.Tables[0].Rows.Count > 0)
							{
								foreach (DataRow drWaitPointInstance in ds.Tables[0].Rows)
								{
									IGaltaNiaWaitPointLinkInstance diWaitPointItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(DornenoGlobal.ConvertNullAndTrim(drWaitPointInstance["ITEM_KEY"]), Application, "WORKFLOWLINKINSTANCE") as IGaltaNiaWaitPointLinkInstance;
									// Only instances whose WaitCompleted returns true get the MARK
									// value and are committed; the others are left as they are.
									if ((diWaitPointItem != null) && (diWaitPointItem.WaitCompleted() == true))
									{
										diWaitPointItem.ItemDataRow["MARK"] = "Afgehandeld";
										diWaitPointItem.Commit();
									}
								}
							}
						}
					}
				}
			}
			catch(Exception err)
			{
				Trace.WriteLine(err);
			}
		}

		/// <summary>
		/// Runs only when FolderLinkDoc is configured and the row has a MARK column. Each
		/// FOLDERDOC1 document is handled in its own try, so one failing document does not stop the
		/// rest.
		/// </summary>
		private void UpdateLinkedDocumentMacros(string sOldMark)
		{
			if (Application.Config.FolderLinkDoc && ItemDataRow != null && ItemDataRow.Table.Columns.Contains("MARK"))
			{
				bool hasMathPropertiesChanged = false;
			
				string[] documentKeys = GetRelItemKeys("DOCUMENT", "FOLDERDOC1", true);
				if (documentKeys != null)
				{
					foreach (string documentKey in documentKeys)
					{
						try
						{
							hasMathPropertiesChanged = false;

							IGaltaNiaDocument linkedGaltaNiaDocument = (IGaltaNiaDocument)GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(documentKey, Application, "DOCUMENT");
							if (linkedGaltaNiaDocument != null)
							{

								// The document form names which of its fields holds the folder
								// mark; documents without such a field are skipped.
								string markFields = linkedGaltaNiaDocument.FormFields.FolderMarkField;

								if (string.IsNullOrEmpty(markFields))
								{
									continue;
								}
                
								DornenoField df = linkedGaltaNiaDocument.FormFields.FindField(markFields);
								//Control met ref op update indien object gewijzigd en documentbijlage, dan correctie doorvoeren.
								if (df != null || linkedGaltaNiaDocument.IsExclusiveDocumentItem)
								{
									string sNewMark = DornenoGlobal.ConvertNullAndTrim(linkedGaltaNiaDocument.ItemDataRow[markFields]);
									//11514 Controle toegevoegd op oude en nieuwe completering
									bool bMarkChanged = (sOldMark.Length > 0) && 
										((df != null) && 
										(DornenoGlobal.CompareUptoLength(sOldMark, sNewMark, df.UsedLen) == 0));
									if (!bMarkChanged)
									{
										//Controle toegevoegd op indien nieuwe completering ingevuld en geen document is,
										//gaat het nog steeds om het door deze wijziging genoemde document,
										//anders wordt de term van het andere document ook overschreven.
										if (sNewMark.Length == 0 || linkedGaltaNiaDocument.IsExclusiveDocumentItem )
										{
											// Fallback: a document with an empty mark, or an
											// exclusive document, is still updated when this is
											// its only FOLDERDOC1 parent. A document shared by
											// several folders is not overwritten from this one.
											if (Application.Item.CountParents(linkedGaltaNiaDocument.ItemKey, "FOLDER", "FOLDERDOC1") == 1)
											{ bMarkChanged = true; }
										}
									}

									if (bMarkChanged)
									{
                    //Formulier Macros moeten ook verveloudigd worden zodat we een datum document methode in alle documenten
                    //kunnen toepassen vanuit een file. Macros worden bepaald op basis van alle bij den FOLDER bekende formuliervelden
                    //Bij het verveloudigen worden alleen die velden gekozen die een mathmacro hebben. Op basis van deze formulierveldkeuze
                    //worden mathmacros gekozen. Dit maakt synchronisatie mogelijk van o.a. de datum.
                    //Bestaande situatie met alleen vooraf verveloudigen van een paar velden blijft haast onveranderd via de dictionary voor FOLDER
                    //Voor PID 72241 "DornenoCommon_CopyFolderMacroContextMenu" #11608
                    string sMacroFields;
										string sListSeparators;
										DornenoMacro dcMacroInfo = new DornenoMacro(this.Application);
										// GetFieldNames returns two paired lists: field names and
										// their separators. RemoveStringFromPairedList drops an
										// entry from both, so they stay aligned.
										dcMacroInfo.GetFieldNames(out sMacroFields, out sListSeparators, linkedGaltaNiaDocument, "FOLDER");

										// True whenever the document has any math-macro field,
										// which alone is enough to recommit the document below.
										hasMathPropertiesChanged = this.CheckItemContainsMathMacro(linkedGaltaNiaDocument);

										//Speciaal geval ivm onveranderlijke tab als sleutel voor oud term.
										if (("," + sMacroFields + ",").IndexOf(",TAB,") >= 0)
										{
											DornenoGlobal.RemoveStringFromPairedList(ref sMacroFields, ref sListSeparators, "TAB",',');
										}

										//Speciaal geval ivm instelbare veldbehoud in adressentabel.
										//Bij verschil geen kopie van het bedrijfsveld.
										if (("," + sMacroFields + ",").IndexOf(",COMPANY,") >= 0)
										{
											// COMPANY is not copied when the document form lacks
											// that field, or when CompareUptoLength of the two
											// values up to UsedLen is non-zero.
											bool bRemoveCompanyField = false;
											df = linkedGaltaNiaDocument.FormFields.FindField("COMPANY");
											//Verweesd veld indien niet gevonden db verwijdert dan ook doen in dit document.
											if (df == null)
											{
												bRemoveCompanyField = true;
											}
											else
											{
												//Verschillen in gebruikte lengte vereisen dat bekeken wordt of de data werkelijk verschilt.
												//Daarenboven wordt de data sowieso vergeleken bij data reqeust.
												bRemoveCompanyField = ( DornenoGlobal.CompareUptoLength(this.ItemDataRow["COMPANY"], linkedGaltaNiaDocument.ItemDataRow["COMPANY"],df.UsedLen) != 0);
											}
											if (bRemoveCompanyField)
											{
												DornenoGlobal.RemoveStringFromPairedList(ref sMacroFields, ref sListSeparators, "COMPANY",',');
											}
										}

										// Short-circuit: CopyItemFields is not called when no
										// fields are left to copy.
										bool bSourceUpdated = (sMacroFields.Length > 0 && this.Application.Item.CopyItemFields(this, linkedGaltaNiaDocument, sMacroFields, sListSeparators));
										if (bSourceUpdated || hasMathPropertiesChanged)
										{
											// The document is committed with its linked-math-macro
											// update disabled and DisableAutomaticWorkflow set in
											// its display context.
											linkedGaltaNiaDocument.DisableUpdateLinkedMathMacros = true;
											((IDictionary)linkedGaltaNiaDocument.DisplayContext)["DisableAutomaticWorkflow"] = true;
											linkedGaltaNiaDocument.Commit();
										} 
									}
								}
							}
						}
						catch (Exception err)
						{
							Trace.Write(err);
						}
					}
				}
			}	
		}

		/// <summary>
		/// Returns true at the first form field with a math macro; a form with no fields gives
		/// false.
		/// </summary>
		private bool CheckItemContainsMathMacro(IGaltaNia galtaNia)
		{
			foreach (DornenoField field in galtaNia.FormFields)
			{
				if (field.HasMathMacro)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Selects non-deleted BLOB items with BOL1 &lt;&gt; 1 whose parent is a non-deleted
		/// document linked as a child of this folder. On failure the trace gets the error and an
		/// empty DataSet is returned.
		/// </summary>
		public DataSet GetIndirectBlobItems()
		{
			DataSet dssubItem = new DataSet();
			try
			{
				string sSQL = "SELECT A.ITEM_KEY, A.IT_SEQUENCE, A.SUBJECT1, A.SUBJECT2, A.TEXT1, A.BOL9, A.TEXT8 " +
					"FROM ITEM A, ITEM B, ITEMREL C " +
					"WHERE C.PARENT_KEY=" + Application.DataConn.SqlEncode(ItemKey) + " " +
					"AND C.CHILD_TYPE='DOCUMENT' " +
					"AND B.ITEM_KEY = C.CHILD_KEY " +
					"AND A.IT_PARENT_KEY = B.ITEM_KEY " +
          "AND A.ITEMTYPE_KEY = 'BLOB' " + 
					"AND A.BOL1 <> 1 " +
					"AND A.ITEM_DELETED IS NULL " +
					"AND B.ITEM_DELETED IS NULL " +
					"AND C.ITEMREL_DELETED IS NULL";

				// The index hints are added for aliases A (ITEM) and C (ITEMREL) of the query
				// above.
				sSQL = Application.DataConn.AddIndexHint(sSQL, Index.idx_item_parentkey_itemtype_bol1_num2, "A");
				sSQL = Application.DataConn.AddIndexHint(sSQL, Index.idx_itemrel_cp_ct, "C");
				Application.DataConn.SqlQuery(sSQL, dssubItem, "ITEM" );
			}
			catch (Exception err)
			{
				Trace.WriteLine(err);
			}

			return dssubItem;
		}

    /// <summary>
    /// Whatever bCommit is, the folder is marked first and its linked documents are handled
    /// afterwards.
    /// </summary>
    public override void SetItemAsProcessed(bool bCommit = true)
    {
      base.SetItemAsProcessed(bCommit);
      HandleLinkedDocuments();
    }

    /// <summary>
    /// Marks linked documents processed along with the folder, keeping out those still needed
    /// elsewhere. For example, with unprocessed documents D1, D2 and D3, where D1 has a workflow
    /// (or activity) relation and D2 is also linked to another unprocessed folder, only D3 is
    /// marked. Runs only for item type FOLDER with HandleLinkedDocuments configured.
    /// </summary>
    private void HandleLinkedDocuments()
    {
      string sql = string.Empty;
      string objectKeyList = string.Empty;
      string[] linkedDocumentKeys = null;
      DataSet ds = null;
      ArrayList documentsToUpdate = null;

      try
      {
        if (string.Compare(ItemType, "FOLDER") == 0)
        {
          if (Application.Config.HandleLinkedDocuments == true)
          {
            // Only documents whose PROCESSED is not J, Y or 1, or is null, are considered.
            linkedDocumentKeys = GetRelItemKeys("DOCUMENT", "FOLDERDOC1", true, "I.PROCESSED NOT IN ('J','Y','1') OR I.PROCESSED IS NULL");
            if (linkedDocumentKeys != null)
            {
              documentsToUpdate = new ArrayList();
              //Step 1: Determine which workflow/activity relations have linked documents that are still processed
              sql = "SELECT DISTINCT PARENT_KEY AS ITEM_KEY FROM ITEMREL WHERE ITEMREL.PARENT_TYPE = 'DOCUMENT' AND ITEMREL.CHILD_TYPE = '" + (Application.Config.UseWorkflow ? "WORKFLOWINSTANCE" : "ACTIVITY") + "'";
              sql += " AND ITEMREL.RELTYPE_KEY = 'DOCUMENT" + (Application.Config.UseWorkflow ? "WF" : "ACT") + "' AND ITEMREL.ITEMREL_DELETED IS NULL ";
              // A single key uses "=", and several keys use an IN list; every key goes through
              // SqlEncode.
              if (linkedDocumentKeys.Length == 1)
              {
                sql += " AND ITEMREL.PARENT_KEY = " + Application.DataConn.SqlEncode(linkedDocumentKeys[0]);
              }
              else
              {
                objectKeyList = string.Join(",", linkedDocumentKeys.Select(key => Application.DataConn.SqlEncode(key)));
                sql += " AND ITEMREL.PARENT_KEY IN (" + objectKeyList + ")";
              }

              ds = new DataSet("KeysDs");
              Application.DataConn.SqlQuery(sql, ds, "DOCUMENTS", Index.idx_itemrel_parentkey_parenttype_childtype_relttype);

              if (ds.Tables.Count > 0 && ds.Tables["DOCUMENTS"].Rows.Count > 0)
              {
                // DISTINCT keeps ITEM_KEY unique, so the primary key can be added; the key lets
                // Rows.Contains look up keys below.
                ds.Tables["DOCUMENTS"].Constraints.Add("PK_ITEM_KEY", ds.Tables["DOCUMENTS"].Columns["ITEM_KEY"], true);
              }

              documentsToUpdate.Clone();

              foreach (string linkedDocumentKey in linkedDocumentKeys)
              {
                //If documents are to be returned, add them to the arraylist
                if (ds.Tables.Count>0 && ds.Tables["DOCUMENTS"].Rows.Count > 0)
                {
                  if (!ds.Tables["DOCUMENTS"].Rows.Contains(linkedDocumentKey))
                  {
                    documentsToUpdate.Add(linkedDocumentKey);
                  }
                }
                else
                {
                  documentsToUpdate.Add(linkedDocumentKey);
                }
              }

              if (documentsToUpdate.Count > 0)
              {
                //Nu alle documenten die in meerdere activity/workflows voorkomen wegfilteren
                sql = "SELECT DISTINCT ITEMREL.CHILD_KEY AS ITEM_KEY FROM ITEM, ITEMREL WHERE ITEM.ITEM_KEY = ITEMREL.PARENT_KEY AND ITEM.ITEM_DELETED IS NULL AND ITEMREL.ITEMREL_DELETED IS NULL ";
                sql += " AND ITEMREL.CHILD_TYPE = 'DOCUMENT' AND ITEMREL.PARENT_TYPE = 'FOLDER' AND ITEMREL.RELTYPE_KEY = 'FOLDERDOC1' AND ITEMREL.PARENT_KEY <> " + Application.DataConn.SqlEncode(ItemKey);
                sql += " AND (ITEM.PROCESSED NOT IN ('J','Y','1') OR ITEM.PROCESSED IS NULL) ";
                if (documentsToUpdate.Count == 1)
                {
                  sql += " AND ITEMREL.CHILD_KEY = " + Application.DataConn.SqlEncode((string)documentsToUpdate[0]);
                }
                else
                {
                  // ArrayList.ToArray with the String type yields a string[] for building the
                  // encoded IN list.
                  string[] documentKeyArray = (string[]) documentsToUpdate.ToArray(Type.GetType("System.String"));
                  objectKeyList = string.Join(",", documentKeyArray.Select(key => Application.DataConn.SqlEncode(key)));
                  sql += " AND ITEMREL.CHILD_KEY IN (" + objectKeyList + ")";
                }

                ds = new DataSet("KeysDs");
                Application.DataConn.SqlQuery(sql, ds, "DOCUMENTS", Index.idx_itemrel_childkey_parenttype_childtype);

                if (ds.Tables.Count>0 && ds.Tables["DOCUMENTS"].Rows.Count > 0)
                {
                  ds.Tables["DOCUMENTS"].Constraints.Add("PK_ITEM_KEY", ds.Tables["DOCUMENTS"].Columns["ITEM_KEY"], true);                  
                  // ArrayList.Remove does nothing for a key not in the list, so looping over all
                  // linked keys is harmless.
                  foreach (string linkedDocumentKey in linkedDocumentKeys)
                  {
                    if (ds.Tables["DOCUMENTS"].Rows.Contains(linkedDocumentKey))
                    {
                      documentsToUpdate.Remove(linkedDocumentKey);
                    }
                  }
                }

                //Step 2: background meewerken (documenten behandeld)
                IGaltaNia di = GaltaNia.GaltaNia.GetIGaltaNiaFromType("DOCUMENT");
                // One DOCUMENT instance is reused for every key, with linked math-macro updates
                // disabled while each is marked processed.
                di.Application = Application;
                di.DisableUpdateLinkedMathMacros = true;
                foreach (string item in documentsToUpdate)
                {
                  di.ItemKey = item;
                  di.SetItemAsProcessed();
                }
              }
            }
          }
        }
      }
      catch (Exception err)
      {
        Trace.WriteLine(err);
      }
    }




		/// <summary>
		/// Child workflow instances, activities and addresses are destroyed before the folder; the
		/// base result is returned.
		/// </summary>
		public override bool DestroyItem()
		{
			DestroyChildItemsOfType ("WORKFLOWINSTANCE");
			DestroyChildItemsOfType ("ACTIVITY");
			DestroyChildItemsOfType ("ADDRESS");
			return base.DestroyItem();	
		}

    public override void SetFormFieldProperties(DataRow drField, string sFieldName)
    {
      base.SetFormFieldProperties(drField, sFieldName);
      // A formula is attached only for Normal or Largeobject fields listed by GetFormulaFields,
      // when the row has a FORMULA column, the field is not read-only and the user may edit.
      if ((App.ItemFieldType(sFieldName) == App.FieldType.Normal || App.ItemFieldType(sFieldName) == App.FieldType.Largeobject) &&
				    this.GetFormulaFields().IndexOf(sFieldName) >= 0 &&
            drField.Table.Columns.Contains("FORMULA") && !DornenoGlobal.ConvertNullToBool(drField["READONLY"]) && Rights.MayEdit)
			{
				DataSet ds = new DataSet();
				string sSql = "SELECT FORMULA1, FORMULA2, SEPARATOR_VALUE FROM BOOK_FIELD_FORMULA WHERE BOOK_KEY=" + Application.DataConn.SqlEncode(ParentItem) + " AND FIELD_KEY=" + Application.DataConn.SqlEncode(sFieldName) + " AND FORMULA1 IS NOT NULL";
				Application.DataConn.SqlQuery(sSql, ds, "FORMULA" );
				if (ds != null && ds.Tables != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
				{
					string sFormula1 = DornenoGlobal.ConvertNullAndTrim( ds.Tables[0].Rows[0]["FORMULA1"] );
					string sFormula2 = DornenoGlobal.ConvertNullAndTrim( ds.Tables[0].Rows[0]["FORMULA2"] );
					string sSeparator = DornenoGlobal.ConvertNullAndTrim( ds.Tables[0].Rows[0]["SEPARATOR_VALUE"] );
					if (sFormula1.Length > 0)
					{
						// Stored as formula1|separator|formula2. Example: "A", "," and an empty
						// second formula give "A|,|". Only the first row found is used.
						drField["FORMULA"] = sFormula1 + "|" + sSeparator + "|" + sFormula2;
					}
				}
			}
      // SALUTATION is shown only when there are several organisational units, and it is read-only
      // when the case type fixes one. Commit fills it automatically in the single-unit case.
      if (sFieldName == "SALUTATION")
			{
				ZtcInfo ztczaakinfo = ZtcCommon.GetZtcCaseTypeInfo(Container.MetaDataItem);
				if (ztczaakinfo != null)
				{
					bool isDecisionMakingFolderBook = Application.Item.IsDecisionMakingFolderBook(ztczaakinfo);
					DataTable dt = Application.Item.GetOrganizationalUnitTable(false, isDecisionMakingFolderBook);
					if (dt != null && dt.Rows.Count > 1)
					{
						drField["SHOW_IN_FORM"] = "1";
					}
					else
					{
						drField["SHOW_IN_FORM"] = "0";
					}
					if (!string.IsNullOrEmpty(ztczaakinfo.CaseType.OrganizationalUnitId))
					{
						drField["READONLY"] = "1";
					}
				}
			}
    }

    /// <summary>
    /// The book's formula field keys are loaded once per instance. Example: keys x and y give
    /// "|X|Y|".
    /// </summary>
    private string GetFormulaFields()
    {
      try
      {
        if ( m_sFormulaFields.Length == 0 )
        {
          // "|" is stored before the query, so an empty result is also cached and the query is not
          // repeated. An exception after this point leaves "|" cached until Reset.
          m_sFormulaFields = m_sFormulaFields + "|";
          DataSet ds = new DataSet();
          string sSql = "SELECT FIELD_KEY FROM BOOK_FIELD_FORMULA WHERE BOOK_KEY=" + Application.DataConn.SqlEncode(ParentItem) + " AND FORMULA1 IS NOT NULL";
          Application.DataConn.SqlQuery(sSql, ds, "FORMULA" );
          if (ds != null && ds.Tables != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 )
            for ( int i = 0 ; i < ds.Tables[0].Rows.Count ; i++ )
              m_sFormulaFields = m_sFormulaFields + DornenoGlobal.ConvertNullAndTrim(ds.Tables[0].Rows[i][0]).ToUpper() + "|";
        }
        return m_sFormulaFields;
      }
      catch(Exception err)
      {
        Trace.Write(err);
      }
      return "|";
    }

    public override void Reset()
    {
      base.Reset();
      // Only the formula cache is cleared here; a loaded m_ctCaseType is kept.
      m_sFormulaFields = string.Empty;
    }

    public override string DornenoString(string sLanguage, string sStringType)
    {
      // Ignores both language and string type and returns SUBJECT1 trimmed, or empty when it is
      // null.
      return (DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT1"]));
    }

    public override string GetCheckOutAlert()
    {
      StringBuilder sbAlert = new StringBuilder();
      try
      {
        // Documents checked out by another user (user names compared case-insensitively) are
        // listed with the DOC_CHECKOUT_LIST template; every other document adds its own checkout
        // alert. Returns an empty string when there is nothing to report.
        ArrayList v = GetRelatedDocumentItems();
        if (v != null && v.Count > 0)
        {
          StringBuilder sbLockedFiles = new StringBuilder();
          StringBuilder sbCheckedOutFiles = new StringBuilder();
          string sUser = string.Empty;
          foreach( GaltaNia.GaltaNia.RelatedDocument rldoc in v )
          {
            IGaltaNiaDocument diDocument = rldoc.DocumentItem;
            sUser = diDocument.CheckedOutBy;
            //Document is uitgecheckt door iemand anders, bestanden bij document zijn niet opgevraagd
            if (sUser.Length > 0 && string.Compare(sUser, Application.User.UserName, true) != 0)
            {
              sbLockedFiles.Append(Application.LoadString("DOC_CHECKOUT_LIST",Application.User.Language));
              // The %1–%3 replacements run on the whole builder; placeholders from earlier lines
              // were already replaced, so only the newly appended line changes.
              sbLockedFiles.Replace("%1", diDocument.Container.Title);
              sbLockedFiles.Replace("%2", DornenoGlobal.ConvertNullAndTrim(diDocument.ItemDataRow["IT_SEQUENCE"]));
              sbLockedFiles.Replace("%3", Application.Item.GetFullNameFromUserName(sUser));
              sbLockedFiles.Append(Environment.NewLine);
            }
            else
            {
              sbCheckedOutFiles.Append(diDocument.GetCheckOutAlert(true));
            }  
          }
          if (sbLockedFiles.Length > 0)
          {
            sbAlert.Append(Application.LoadString("RESTRICT_DOC_CHECKOUT",Application.User.Language));
            sbAlert.Append(Environment.NewLine);
            sbAlert.Append(sbLockedFiles);
            sbAlert.Append(Environment.NewLine);
          }
          if (sbCheckedOutFiles.Length > 0)
          {
            sbAlert.Append(Application.LoadString("RESTRICT_FILE_CHECKOUT",Application.User.Language) + Environment.NewLine + sbCheckedOutFiles.ToString());
          }
        }
      }
      catch (Exception err)
      {
        Trace.WriteLine(err);
      }
      return sbAlert.ToString();
    }

    public CaseType CaseType
    {
      get
      {
        try
        {
          // Lazy: the case type info is looked up from this item on first use and cached. An
          // exception is traced and null is returned.
          if (m_ctCaseType == null)
          {
            ZtcInfo caseInfo = ZtcCommon.GetZtcCaseTypeInfo(this);
            if (caseInfo != null)
            {
              m_ctCaseType = caseInfo.CaseType;
            }
          }
          return m_ctCaseType;
        }
        catch (Exception err)
        {
          Trace.Write(err);
        }

        return null;
      }
    }

    public string CaseResultRemarks
    { get; set; }

    public void SendNotificationForLinkedItem(IGaltaNia di)
    {
      // Only sent when notifications are enabled and an item is given; errors are traced only.
      if (Application.Config.EnableNotifications && (di != null))
      {
        try
        {
          this.Application.Item.SendNotificationForLinkedItem(ItemKey, di.ItemKey);
        }
        catch (Exception err)
        {
          Trace.Write(err);
        }
      }
    }

    public string GetRootExclusiveDocumentBookKey()
    {
      try
      {        
        string sCacheKey = "ExclDocRootBook" + ParentItem;

        // The expiring cache is keyed per parent book. "-" marks a book known to have no root
        // exclusive document book, so that result is cached too and kept apart from a cache miss.
        // For example, a cached "-" returns an empty string without touching Container.
        string sKey = Application.Cache.ExpiringCache[sCacheKey] as string;
        if (string.IsNullOrEmpty(sKey))
        {
          if (Container != null && Container.RootExclusiveDocumentBook != null)
          {
            sKey = Container.RootExclusiveDocumentBook.ItemKey;
          }
          else
          {
            sKey = string.Empty;
          }

          if (string.IsNullOrEmpty(sKey))
          {
            Application.Cache.ExpiringCache[sCacheKey] = "-";
          }
          else
          {
            Application.Cache.ExpiringCache[sCacheKey] = sKey;
          }
        }
        else if (string.Compare(sKey, "-") == 0)
        {
          sKey = string.Empty;
        }

        return sKey;
      }
      catch (Exception err)
      {
        Trace.WriteLine(err);
      }

      return string.Empty;
    }

    public void CopyFieldsFromMainCase(IGaltaNiaFolder diSubCaseItem)
    {
      try
      {
        // For each sub-case property with CopyFromMainCase, the form field with that name is
        // looked up in both cases. The main case's column value is converted with Parse for the
        // sub-case column and written there. Fields missing on either side are skipped, and the
        // sub-case is not committed here.
        IGaltaNiaFolder mainFolderItem = (IGaltaNiaFolder) this;

        if ((mainFolderItem != null) && (diSubCaseItem != null))
        {
          CaseType ctSubCaseType = diSubCaseItem.CaseType;

          if ((ctSubCaseType != null) && (ctSubCaseType.CaseTypeProperties != null) && (ctSubCaseType.CaseTypeProperties.Properties != null))
          {
            foreach (CaseTypeProperty ctSubCaseProperty in ctSubCaseType.CaseTypeProperties.Properties)
            {
              if (ctSubCaseProperty.CopyFromMainCase)
              {
                string sFieldName = DornenoGlobal.ConvertNullAndTrim(ctSubCaseProperty.Name);

                DornenoField dfSubCaseField = diSubCaseItem.FormFields[sFieldName, false] as DornenoField;
                DornenoField dfMainCaseField = mainFolderItem.FormFields[sFieldName, false] as DornenoField;

                if ((dfSubCaseField != null) && (dfMainCaseField != null))
                {
                  string sSubCaseField = dfSubCaseField.Field;
                  string sMainCaseField = dfMainCaseField.Field;

                  Object objValue = mainFolderItem.ItemDataRow[sMainCaseField];
                  diSubCaseItem.ItemDataRow[sSubCaseField] = DornenoGlobal.Parse(sSubCaseField, objValue);
                }
              }
            }
          }
        }
      }
      catch (Exception err)
      {
        Trace.WriteLine(err);
      }
    }

    public string GetOURSINForItem()
    {
      string rsin = string.Empty;
      try
      {
        // Without a case type this returns an empty string. Otherwise
        // GetRsinFromOrganisationalUnitCode is called with the SALUTATION code.
        if (CaseType != null)
        {
          string ouCode = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SALUTATION"]);
          rsin = Application.Item.GetRsinFromOrganisationalUnitCode(ouCode, false, false);
        }
      }
      catch (Exception err)
      {
        Trace.WriteLine(err);
      }
      return rsin;
    }


  }
}
