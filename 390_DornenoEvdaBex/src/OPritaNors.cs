/*
 * Runs four bulk actions on the items of a report: linking or unlinking a catchword selection,
 * creating one document per linked address of each case folder and merging them into one output
 * file, applying bulk edit XML to items, and building print selections. Each class reads its
 * positional Parameters in GetParameters, and ExecuteAction continues only if that returns true.
 * ExecuteAction then loads the report by key and walks the selected keys, starting at
 * BulkProgressData.NextKeyIndex and stopping early when ShouldAbort is set. Per-item outcomes go
 * into the inherited counters, which BulkActionResult turns into the message text. Exceptions are
 * written to Trace rather than rethrown; in ExecuteAction they set Status to "ERROR".
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Xml;
using System.Text;
using System.Collections.Generic;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.GaltaNia;
using Dorneno.DornenoRpt;
using Dorneno.EvdaBex;
using System.Runtime.InteropServices;

namespace Dorneno.EvdaBex
{
	/// <summary>
	/// Links or unlinks the catchword selection named by m_sCWSelectionKey on every selected report
	/// item, then clears that selection.
	/// </summary>
	public class OPritaNorLinkUnlinkCatchwords : OPritaNor, IPritaNor
	{
		private const string ERROR_CODE = "ERROR";
		/// <summary>
		/// Action name from Parameters[1]; "LINKCATCHWORDS" (compared case-insensitively) links,
		/// and any other value unlinks. It also forms the BULK_ACTION_ string key used for Status.
		/// </summary>
		private string m_sBulkAction = string.Empty;
		private string m_sCWSelectionKey = string.Empty;

		public OPritaNorLinkUnlinkCatchwords()
		{
		}

		public override void ExecuteAction()
		{
			try 
			{
				if (GetParameters())
				{
					// The status text is looked up as "BULK_ACTION_" plus the action name, so each
					// action value needs a matching string resource.
					this.Status = Application.LoadString("BULK_ACTION_" + m_sBulkAction);
					// The 0% report is sent only on a fresh run, not when a run resumes at a later
					// key index.
					if (this.BulkProgressData.NextKeyIndex == 0)
					{
						this.SetProgressChanged(0, this.Status);
					}
					if (this.Report.FromKey(this.ReportKey))
					{
						string [] keys = this.GetSelectedItemKeysAndUpdateParameter(2, null);

						// With no keys or no catchword selection key, the loop and the clearing of
						// the selection are skipped, but Status still becomes "Completed".
						if (keys.Length > 0 && m_sCWSelectionKey.Length > 0)
						{
							string sItemType = Report.Query.ItemType;
							IGaltaNia di = null;
							float percentageProcessed = 1.0f;
							int iTotal = BulkProgressData.NextKeyIndex;
							this.BulkProgressData.TotalKeys = keys.Length;

							// Resumes at NextKeyIndex. The loop ends early when ShouldAbort is
							// set, and the selection below is still cleared in that case.
							for (int iCurrent = this.BulkProgressData.NextKeyIndex; iCurrent < keys.Length && !this.ShouldAbort; iCurrent++)
							{
								string sKey = keys[iCurrent];
								try
								{
									// The percentage counts the current key as done: with 4 keys,
									// the key at index 2 reports (2+1)/4*100 = 75.
									percentageProcessed = (float)(iCurrent + 1) / (float)keys.Length * 100.0f;
									// Progress errors are caught here, so a failed progress update
									// does not stop the item from being processed.
									SetProgressChanged(Convert.ToInt32(percentageProcessed), this.Status);
								}
								catch (Exception oExc)
								{
									Trace.WriteLine(oExc);
								}

								di = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sKey, this.Application, sItemType);
								this.LinkUnlinkSelectedCatchwords(di);

								iTotal++;
								// Passes the index after the current key, which matches the start
								// index that a resumed run reads from NextKeyIndex.
								this.UpdateBulkProgress(iCurrent + 1);
							}
							(new Dorneno.GaltaNias.OGaltaNiaSelection(m_sCWSelectionKey, this.Application)).ClearSelection();
						}
						this.Status = "Completed";
					}
				}
			}
			catch (Exception oExc)
			{
				this.Status = ERROR_CODE;
				Trace.WriteLine(oExc);
			}

			// Always runs, so listeners get 100% together with the final status, whether the run
			// succeeded, failed or did nothing.
			this.SetProgressChanged(100, this.Status);
		}

		public override string BulkActionResult
		{
			get
			{
				string sResult = string.Empty;
				try 
				{
					// Only the common counter summary for the action name is returned; on an
					// exception the result is an empty string.
					sResult = this.GetCommonBulkResult(m_sBulkAction, null, null);
				}
				catch (Exception oExc)
				{
					Trace.WriteLine(oExc);
				}
				return sResult;
			}
		}

		/// <summary>
		/// Updates one counter per item: a missing item or an empty selection key counts as
		/// FailedValidation, and an item without edit rights counts as FailedRights. When linking,
		/// every editable item counts as Succeeded.
		/// </summary>
		private void LinkUnlinkSelectedCatchwords(IGaltaNia di)
		{
			try
			{
				if (di != null && di.Exists && m_sCWSelectionKey.Length > 0)
				{
					if (di.Rights.MayEdit)
					{
						int nLinked = 0;
						if (string.Compare(m_sBulkAction, "LINKCATCHWORDS", true) == 0)
						{
							di.LinkSelection(m_sCWSelectionKey, false, false, true);
							this.Succeeded++;
						}
						else
						{
							// When unlinking, the item counts as Succeeded only if nLinked comes
							// back above zero.
							di.UnlinkSelection(m_sCWSelectionKey, false, false, string.Empty, out nLinked);
							if (nLinked > 0)
							{
								this.Succeeded++;
							}
						}
						// Commit runs for both link and unlink, and only for items the user may
						// edit.
						di.Commit();
					}
					else
					{
						this.FailedRights++;
					}
				}
				else
				{
					this.FailedValidation++;
				}
			}
			catch (Exception oExc)
			{
				Trace.WriteLine(oExc);
			}
		}

		private bool GetParameters()
		{
			bool bResult = false;
			try 
			{
        // At least four parameters are needed: [0] report key, [1] action, [2] item-key XML, [3]
        // catchword selection key. With fewer, the method returns false and nothing runs.
        if (this.Parameters != null && this.Parameters.Length >= 4)
        {
          this.ReportKey = DornenoGlobal.ConvertNullAndTrim(this.Parameters[0]);
					m_sBulkAction = DornenoGlobal.ConvertNullAndTrim(this.Parameters[1]);
					this.SelectedItemKeys = this.GetPipeSeparatedItemKeysFromXml(2);
					m_sCWSelectionKey = DornenoGlobal.ConvertNullAndTrim(this.Parameters[3]);
          bResult = true;
        }
			}
			catch (Exception oExc)
			{
				Trace.WriteLine(oExc);
			}
			finally
			{
				// Collect
				GC.Collect();
			}
			return bResult;
		}
	} // End: OPritaNorLinkUnlinkCatchwords

	/// <summary>
	/// For each selected case folder, creates one new document per linked address in the folder's
	/// exclusive document book, then merges all the new documents with a template into one file
	/// whose path becomes the Status.
	/// </summary>
	internal class OPritaNorMergeFilesFromCaseOverview : OPritaNor, IPritaNor
	{
		private Dorneno.DornenoRpt.DocumentTypeDetails m_DocumentTypeDetails;
		/// <summary>
		/// The last parent case key queried. With m_sExclusiveDocBookKey it caches the book lookup,
		/// so folders that follow each other under the same case reuse one query.
		/// </summary>
		private string m_sPrevCaseFolderBookKey;
		private string m_sExclusiveDocBookKey;
		private Dorneno.DornenoApp.EditFormService m_EditFormService;
		private const string ERROR_CODE = "ERROR";
		/// <summary>
		/// Stays null unless the merge produces a file. When set, it replaces Status after the
		/// final progress call.
		/// </summary>
		private string m_sOutputUrl = null;

		private string m_sItemKeysXml = string.Empty;
		private string m_sReportKey = string.Empty;
		private string m_sFormDataXml = string.Empty;
		private string m_sTemplateKey = string.Empty;

		public OPritaNorMergeFilesFromCaseOverview()
		{
		}
		
		public override void ExecuteAction()
		{
			try 
			{
				if (this.GetParameters())
				{
					this.Status = "Ready";
					if (this.BulkProgressData.NextKeyIndex == 0)
					{
						this.SetProgressChanged(0, "Start");
					}
					if (this.Report.FromKey(this.m_sReportKey))
					{
						string [] keys = this.GetSelectedItemKeysAndUpdateParameter(1, null);
                        if (keys.Length > 0)
                        {
                            List<string> outputItemKeys = new List<string>();
                            // Completes the document type details from Parameters[4]. Its BookKeys
                            // later limit which books count as exclusive document books.
                            this.m_DocumentTypeDetails = base.Report.Query.GetFullDocumentTypeDetails(this.m_DocumentTypeDetails);

                            float processedPercentage = 1f;
                            int iTotal = this.BulkProgressData.NextKeyIndex;
							this.BulkProgressData.TotalKeys = keys.Length;

							for (int iCurrent = this.BulkProgressData.NextKeyIndex; iCurrent < keys.Length && !this.ShouldAbort; iCurrent++)
							{
								string sKey = keys[iCurrent];
								try
								{
									// iTotal starts at NextKeyIndex and goes up once per key, so
									// this equals (iCurrent+1)/count. For example, the first of 5
									// keys reports 20%.
									processedPercentage = (float)(iTotal + 1) / (float)keys.Length * 100.0f;
									this.SetProgressChanged(Convert.ToInt32(processedPercentage), this.Application.LoadString("BULK_ACTION_MERGEFILESFROMCASEOVERVIEW"));
									iTotal++;
								}
								catch (Exception oExc)
								{
									Trace.WriteLine(oExc);
								}
								// New document keys collect in outputItemKeys over the whole run
								// and are merged once after the loop.
								this.MergeFilesFromCaseOverviewAddresses(sKey, outputItemKeys);

								this.UpdateBulkProgress(iCurrent + 1);
							}

					        this.m_sOutputUrl = MergeTemplateWithAllNewDocuments(outputItemKeys);
						}
					}
				}
			}
			catch (Exception oExc)
			{
				this.Status = ERROR_CODE;
				Trace.WriteLine(oExc);
			}

			this.SetProgressChanged(100, this.Status);
			// Status is set to the output path after the 100% progress report, so that report
			// still carries the previous status.
			if (m_sOutputUrl != null)
			{
				this.Status = m_sOutputUrl;
			}
		}
		
		public override string BulkActionResult
		{
			get
			{
				// Adds lines for folders with no matching book, for documents whose template merge
				// failed, and for folders without addresses. The last reuses the ArchiveSucceeded
				// counter, which MergeFilesFromCaseOverviewAddresses increments for folders with
				// no address links.
				StringBuilder sResultBuilder = new StringBuilder(GetCommonBulkResult("MERGEFILESFROMCASEOVERVIEW", "DOCUMENT", Application.LoadString("FILESNOUN")) + ".");
				try 
				{
					if (this.NoMatch > 0)
					{
						sResultBuilder.Append("%LF% ");
						// %1 is the count, %2 the item type word for that count, and %3 the
						// document type name. This line needs m_DocumentTypeDetails to be set.
						sResultBuilder.Append(Application.LoadString("BULK_ACTION_MERGEFILESFROMCASEOVERVIEW_NOMATCH").Replace("%1", this.NoMatch.ToString()).Replace("%2", this.ItemTypeDescription("DOCUMENT", NoMatch)).Replace("%3", m_DocumentTypeDetails.Name));
					}
					if (ArchiveFailed > 0)
					{
						sResultBuilder.Append("%LF% ");
						sResultBuilder.Append(Application.LoadString("BULK_ACTION_MERGEFILESFROMCASEOVERVIEW_MERGE_FAILED").Replace("%1", ArchiveFailed.ToString())).Replace("%2", ItemTypeDescription("DOCUMENT", ArchiveFailed));
					}
					if (ArchiveSucceeded > 0)
					{
						sResultBuilder.Append("%LF% ");
						sResultBuilder.Append(Application.LoadString("BULK_ACTION_MERGEFILESFROMCASEOVERVIEW_NOADDRESS").Replace("%1", ArchiveSucceeded.ToString())).Replace("%2", ItemTypeDescription("FOLDER", ArchiveSucceeded));
					}
				}
				catch (Exception oExc)
				{
					Trace.Write(oExc);
				}
				return sResultBuilder.ToString();
			}
		}

		/// <summary>
		/// Returns the short output path. It returns null when no documents were created (and then
		/// sets the NOFILESCREATED status) or when the merge throws.
		/// </summary>
		private string MergeTemplateWithAllNewDocuments(List<string> lsNewDocumentItemKeys)
		{
			try
			{
				if (lsNewDocumentItemKeys.Count > 0)
				{
					base.Report.Layout.TemplateKey = m_sTemplateKey;
					base.Report.Layout.LayoutType = DornenoRptLayout.DornenoLayoutType.FileFromQuery;
                    string timestamp = DornenoGlobal.TimestampString();
                    base.Report.OutputFileName = base.Report.OutputFileNameForMailMerge(timestamp);
					string outputfilename = base.Report.OutputFileName;
					// The pattern passed to DeleteFile replaces the "-timestamp" part of the new
					// file name with "*".
					System.IO.DornenoFso.DeleteFile(outputfilename.Replace("-" + timestamp, "*"));
					// Routes the report's merge progress to this action's progress event while the
					// file is being built.
					Report.onCreateReportProgressChange += SetProgressChanged;

					// All new document keys are passed as one pipe-joined string, for example
					// "D1|D2|D3".
					base.Report.ToMergeFile(string.Join("|", lsNewDocumentItemKeys), m_sTemplateKey, outputfilename);
					base.Application.Config.ToShortDornenoPath(ref outputfilename, false);
					return outputfilename;
				}
				else
				{
					this.Status = Application.LoadString("BULK_ACTION_NOFILESCREATED");
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return null;
		}

		/// <summary>
		/// Creates the EditFormService on first use and reuses it for every document created during
		/// the run.
		/// </summary>
		private Dorneno.DornenoApp.EditFormService EditFormService
		{
			get
			{
				if (this.m_EditFormService == null)
				{
					this.m_EditFormService = new Dorneno.DornenoApp.EditFormService(base.Application);
				}
				return this.m_EditFormService;
			}
		}

		/// <summary>
		/// Handles one folder. Without edit rights it counts FailedRights. Without a matching
		/// exclusive book it counts NoMatch. Without address links it increments ArchiveSucceeded.
		/// Otherwise each address yields one document attempt, and only successful keys are added
		/// to the list.
		/// </summary>
		private void MergeFilesFromCaseOverviewAddresses(string sFolderKey, List<string> lsNewDocumentItemKeys)
		{
			try
			{
				Dorneno.GaltaNia.IGaltaNiaFolder oFolder = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sFolderKey, base.Application, "FOLDER") as Dorneno.GaltaNia.IGaltaNiaFolder;
				if (oFolder != null && oFolder.Rights.MayEdit)
				{
					string sMatchingExclusiveDocBookKey = FindMatchingExclusiveDocBookKey(oFolder);
					if (!string.IsNullOrEmpty(sMatchingExclusiveDocBookKey))
					{
						 string[] sAddressKeys = oFolder.GetRelItemKeys("ADDRESS", "ADDRESSFOLD", false);
						 if(sAddressKeys != null && sAddressKeys.Length > 0)
						 {
						    foreach (string sAddressKey in sAddressKeys)
						    {
							     string sNewDocumentKey = CreateDocumentAndFile(oFolder, sMatchingExclusiveDocBookKey, sAddressKey);
							     if (sNewDocumentKey != null)
							     {
								      lsNewDocumentItemKeys.Add(sNewDocumentKey);
							     }
						     }
					     }
					     else
						    ArchiveSucceeded++;
					}
					else
					{
						NoMatch++;
					}
				}
				else
				{
					FailedRights++;
				}
			}
			catch (Exception oExc)
			{
				Trace.WriteLine(oExc);
			}
		}

		/// <summary>
		/// Returns the new document key only after both the form data update and the template file
		/// succeed. Otherwise it returns null.
		/// </summary>
		private string CreateDocumentAndFile(Dorneno.GaltaNia.IGaltaNiaFolder dif, string sExclusiveDocBookKey, string sAddressKey)
		{
			string sNewDocumentKey = EditFormService.WebSvcLinkNewItemByKey(dif.ItemKey, sExclusiveDocBookKey, "FOLDERDOC1", true, null, null);
			bool bCommit = false;
			// "FAILED" is the marker returned by WebSvcLinkNewItemByKey when creation failed. In
			// that case no counter is changed.
			if (sNewDocumentKey != "FAILED")
			{
				Trace.WriteLine($"Created document {sNewDocumentKey} in book {sExclusiveDocBookKey} linked to folder {dif.ItemKey}");
                
				IGaltaNiaDocument oDocument;
				bCommit = UpdateDocumentFromBulkFormData(sNewDocumentKey, sAddressKey, out oDocument);
				if (bCommit)
				{
					IGaltaNiaBlob oBlob;
					if (CreateFileFromTemplate(sNewDocumentKey, out oBlob))
					{
						Trace.WriteLine($"Created file {oBlob.ItemKey} [{oBlob.FileName}] from template {m_sTemplateKey}");
					}
					else
					{
						ArchiveFailed++;
						bCommit = false;
					}
				}
				else
				{
					FailedValidation++;
					Trace.WriteLine("Document item failed validation in UpdateDocumentFromBulkFormData");
				}

				// A document that was created but not completed is destroyed, so a failed address
				// leaves no partial record behind.
				if (!bCommit && oDocument != null)
				{
					//Datastore caches the newly created records, so destroy them
					oDocument.DestroyItem();
				}

				if (bCommit)
				{
					Succeeded++;
					return sNewDocumentKey;
				}
			}
			return null;
		}

		/// <summary>
		/// Creates a BLOB item under the new document and fills it from m_sTemplateKey. If only the
		/// template merge fails, the new BLOB is destroyed before returning false.
		/// </summary>
		private bool CreateFileFromTemplate(string sNewDocumentKey, out IGaltaNiaBlob dib)
		{
			dib = GaltaNia.GaltaNia.GetIGaltaNiaFromType("BLOB") as IGaltaNiaBlob;
		    dib.Application = Application;
            if (dib.NewItem(sNewDocumentKey, "BLOB"))
			{
				if (dib.CreateFileFromTemplate(m_sTemplateKey, out _, out _, out _))
				{
					return true;
				}
				else
				{
					Trace.WriteLine("Failed to merge template " + m_sTemplateKey);

					//Datatsore caches the newly created records, so destroy them
					dib.DestroyItem();
				}
			}
			return false;
		}

	/// <summary>
	/// Applies the bulk form XML from Parameters[2] to the new document, then links the address and
	/// copies its linked fields. The XML is parsed again for each document, and the itemType output
	/// is not used.
	/// </summary>
	private bool UpdateDocumentFromBulkFormData(string sNewDocumentKey, string sAddressKey, out IGaltaNiaDocument did)
		{
			did = null;
			try
			{
				did = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sNewDocumentKey, Application, "DOCUMENT") as IGaltaNiaDocument;
				XmlDocument oEditFormData = new XmlDocument();
				oEditFormData.LoadXml(m_sFormDataXml);

            int itemType;
            if (!did.UpdateByBulkActionXml(oEditFormData, out itemType))
            {
                return false;
            }

				// AlwaysCopyLinkedFields is forced on so the address fields are copied into the
				// new document; it is restored afterwards even when linking or copying throws.
				bool bOriginalAlwaysCopyValue = Application.Config.AlwaysCopyLinkedFields;
				Application.Config.AlwaysCopyLinkedFields = true;
				try
				{
					did.LinkItemByKey(sAddressKey, "ADDRESSDOC1", true);
					did.CopyLinkFields(sAddressKey);
				}
				finally
				{
					Application.Config.AlwaysCopyLinkedFields = bOriginalAlwaysCopyValue;
				}
				return true;
			}
			catch (Exception oExc)
			{
				Trace.Write(oExc);
			}

			return false;
		}

		/// <summary>
		/// Runs the lookup only when the folder's parent case differs from the previous call;
		/// otherwise it returns the cached key. A case with no exclusive book caches null, so
		/// NoMatch is counted again for its next folder without a new query.
		/// </summary>
		private string FindMatchingExclusiveDocBookKey(IGaltaNiaFolder di)
		{
			try
			{
				string sParentCaseKey = di.ParentItem;
				if (sParentCaseKey != m_sPrevCaseFolderBookKey)
				{
					m_sPrevCaseFolderBookKey = sParentCaseKey;
					m_sExclusiveDocBookKey = null;
					// Finds a live FOLDEXCLDOCBOOK relation from the case container to a container
					// whose key is one of the document type's book keys.
					string sql = string.Format("SELECT CHILD_KEY FROM ITEMREL WHERE PARENT_KEY={0} AND PARENT_TYPE='CONTAINER' AND {1} AND CHILD_TYPE='CONTAINER' AND RELTYPE_KEY='FOLDEXCLDOCBOOK' AND ITEMREL_DELETED IS NULL"
						, Application.DataConn.SqlEncode(sParentCaseKey)
						, DornenoGlobal.GetFilterQueryFromKeyBatch(m_DocumentTypeDetails.BookKeys, Application.DataConn.DbType, true, "CHILD_KEY", DornenoGlobal.FilterQueryOperator.Equal, string.Empty));
					m_sExclusiveDocBookKey = Application.DataConn.SqlFirstString(sql, Index.oqi_ITEMREL__ByRelTypeKey_and_ParentItem);
				}
			}
			catch (Exception oExc)
			{
                Trace.Write(oExc);
			}
			return m_sExclusiveDocBookKey;
		}

		private bool GetParameters()
		{
			try
			{
                // At least five parameters are needed: [0] report key, [1] item-key XML, [2] form
                // data XML, [3] template key, [4] document type details as JSON.
                if (Parameters != null && Parameters.Length >= 5)
                {
                    m_sReportKey = DornenoGlobal.ConvertNullAndTrim(Parameters[0]);
                    m_sItemKeysXml = DornenoGlobal.ConvertNullAndTrim(Parameters[1]);
                    m_sFormDataXml = DornenoGlobal.ConvertNullAndTrim(Parameters[2]);
                    m_sTemplateKey = DornenoGlobal.ConvertNullAndTrim(Parameters[3]);
					Application.User.SetAppStatus(m_sReportKey, 0, "SELECTEDTEMPLATE", m_sTemplateKey); //Just to show in upper right corner "filled with"
					string sDocumentTypeDetails = DornenoGlobal.ConvertNullAndTrim(Parameters[4]);
                    // An empty Parameters[4] leaves m_DocumentTypeDetails as it was before this
                    // call.
                    if(sDocumentTypeDetails.Length > 0)
                        m_DocumentTypeDetails = Dorneno.DornenoRpt.DocumentTypeDetails.FromJson(sDocumentTypeDetails);
					SelectedItemKeys = GetPipeSeparatedItemKeysFromXml(1);
					return true;
				}
			}
			catch (Exception oExc)
			{
				Trace.WriteLine(oExc);
			}
			finally
			{
				// Collect
				GC.Collect();
			}
			return false;
		}
	} // End: OPritaNorMergeFilesFromCaseOverview

	/// <summary>
	/// Applies the bulk edit XML from Parameters[2] to each selected item and counts validation and
	/// archive outcomes separately.
	/// </summary>
	internal class OPritaNorModifyItems : OPritaNor, IPritaNor
	{
		private string	m_sItemKeyXml		= string.Empty;
		private string	m_sReportKey		= string.Empty;
		private string	m_sControlXml		= string.Empty;
		private const string ERROR_CODE = "ERROR";

		public OPritaNorModifyItems()
		{
		}

		public override void ExecuteAction()
		{
			try 
			{
				if (this.GetParameters())
				{
					Status = "Ready";
					if (BulkProgressData.NextKeyIndex == 0)
					{
						SetProgressChanged(0, "Start");
					}
					if (Report.FromKey(m_sReportKey))
					{
						string [] keys = GetSelectedItemKeysAndUpdateParameter(1, null);
						if (keys.Length > 0)
						{
							int iTotal = BulkProgressData.NextKeyIndex;
							this.BulkProgressData.TotalKeys = keys.Length;
							
							for (int iCurrent = (BulkProgressData.NextKeyIndex); iCurrent < keys.Length && !ShouldAbort; iCurrent++)
							{
								string sKey = keys[iCurrent];
								try
								{
									// Uses integer arithmetic, so the result is rounded down: key
									// 1 of 3 gives 100/3 = 33.
									int progressPercent = (iTotal + 1) * 100 / keys.Length;
									SetProgressChanged(progressPercent, Application.LoadString("BULK_ACTION_MODIFYRECORDS"));
									iTotal++;
								}
								catch (Exception oExc)
								{
									Trace.WriteLine(oExc);
								}
								ModifyItems(sKey);

                                UpdateBulkProgress(iCurrent + 1);
							}
						}
					}
				}
			}
			catch (Exception oExc)
			{
				Status = ERROR_CODE;
				Trace.WriteLine(oExc);
			}

			SetProgressChanged(100, Status);
		}

		/// <summary>
		/// Editing is allowed with edit rights, or with archive rights in Normal user mode. Items
		/// without rights, and items whose parent is an external content book, fall through to
		/// FailedRights.
		/// </summary>
		private void ModifyItems(string sItemKey)
		{
			try
			{
				IGaltaNia oGaltaNia	= GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, Application);

				if (oGaltaNia.Rights.MayEdit || (Application.User.Mode == DornenoUser.UserMode.Normal && oGaltaNia.Rights.MayArchive))
				{
					if (!IsExternalContentBook(oGaltaNia.ParentItem))
					{
						bool bSuccess			= false;
						XmlDocument oEditFormData = new XmlDocument();

						oEditFormData.LoadXml(m_sControlXml);

						int iItemType = -1;
						if (string.Compare(oGaltaNia.ItemType, "WORKFLOWLINKINSTANCE", true) == 0)
						{
							// Workflow link instances use their own overload, which takes an extra
							// false argument.
							bSuccess = ((IGaltaNiaWFLinkInstance) oGaltaNia).UpdateByBulkActionXml(oEditFormData, out iItemType, false);
						}
						else
						{
							bSuccess = oGaltaNia.UpdateByBulkActionXml(oEditFormData, out iItemType);
						}

						if (bSuccess)
						{
							Succeeded++;
						}
						else
						{
							FailedValidation++;
						}

						//0 = ARCHIVED_FAIL, 1 = ARCHIVED, 2 = NO_MATCH
						if (iItemType == 1)
						{
							ArchiveSucceeded++;
						}
						else if (iItemType == 0)
						{
							ArchiveFailed++;
						}
						return;
					}
				}
				
				FailedRights++;
			}
			catch (Exception oExc)
			{
				Trace.WriteLine(oExc);
			}
		}

		public override string BulkActionResult
		{
			get
			{
				string sResult = string.Empty;
				try 
				{
					sResult = GetCommonBulkResult("MODIFYRECORDS", null, null);
					string sPluralItemName = string.Empty;
					if (Report != null && Report.Query != null)
					{
						// Builds the lower-case plural item type name with '&' removed, for use in
						// the archive messages.
						sPluralItemName = Application.GetDornenoStringFromTable("ITEMTYPE", Report.Query.ItemType, "PLURAL").ToLower();
						sPluralItemName = sPluralItemName.Replace("&", "");
					}
					if (ArchiveSucceeded > 0)
					{
						// The message key depends on the user mode. Replace then acts on the whole
						// text built so far, so every %1 or %2 left in it is filled with the
						// archive counts.
						sResult += "%LF% " + Application.LoadString("BULK_ACTION_MODIFYRECORDS_ARCHIVED_STATUS_" + Application.User.Mode.ToString().ToUpper());
						sResult = sResult.Replace("%2", sPluralItemName);
						sResult = sResult.Replace("%1", DornenoGlobal.ConvertNumToStr(ArchiveSucceeded));
					}
					if (ArchiveFailed > 0)
					{
						sResult += "%LF% " + Application.LoadString("BULK_ACTION_MODIFYRECORDS_ARCHIVED_STATUS_FAIL_" + Application.User.Mode.ToString().ToUpper());
						sResult = sResult.Replace("%2", sPluralItemName);
						sResult = sResult.Replace("%1", DornenoGlobal.ConvertNumToStr(ArchiveFailed));
					}
				}
				catch (Exception oExc)
				{
					Trace.WriteLine(oExc);
				}
				return sResult;
			}
		}

		private bool GetParameters()
		{
			try
			{
                // Only null is checked here. A shorter array throws when indexed, which is caught,
                // and the method returns false.
                if (Parameters != null)
                {
                    m_sReportKey = DornenoGlobal.ConvertNullAndTrim(Parameters[0]);
                    m_sItemKeyXml = DornenoGlobal.ConvertNullAndTrim(Parameters[1]);
                    m_sControlXml = DornenoGlobal.ConvertNullAndTrim(Parameters[2]);
                    SelectedItemKeys = GetPipeSeparatedItemKeysFromXml(1);
                    return true;
				}
			}
			catch (Exception oExc)
			{
				Trace.WriteLine(oExc);
			}
			finally
			{
				// Collect
				GC.Collect();
			}
			return false;
		}
	} // End: OPritaNorModifyItems

	/// <summary>
	/// Builds up to two selections for printing: one of the report's main items (when metadata
	/// printing is on) and one of their linked BLOB files (when link file printing is on).
	/// </summary>
	public class OPritaNorPrintRecords : OPritaNor, IPritaNorPrintRecords, IPritaNor
	{
		private const string ERROR_CODE = "ERROR";
		private bool m_bPrintMetaData = false;
		private bool m_bPrintLinkFiles = false;
		private string m_sBlobItemSelectionKey = string.Empty;
		private string m_sMetaDataSelectionKey = string.Empty;

		public OPritaNorPrintRecords()
		{
		}

		public string BlobItemSelectionKey
		{
			get
			{
				return m_sBlobItemSelectionKey;
			}
			set
			{
				m_sBlobItemSelectionKey = value;
			}
		}

		public string MetaDataSelectionKey
		{
			get
			{
				return m_sMetaDataSelectionKey;
			}
			set
			{
				m_sMetaDataSelectionKey = value;
			}
		}

		public override void ExecuteAction()
		{
			try 
			{
				if (this.GetParameters())
				{
					// Progress is reported in fixed steps of 0, 30, 80 and 100, because keys are
					// gathered in one pass rather than item by item.
					this.Status = Application.LoadString("BULK_ACTION_PRINTRECORDS");
					this.SetProgressChanged(0, this.Status);

					if (SetQueryObjectForBlob())
					{
						XmlDocument xdItems = Report.GenerateKeys();
						string sMainItemKeys = string.Empty;
						string sBlobItemKeys = string.Empty;
						
						SetProgressChanged(30, Status);
						GetPipeSeparatedKeysForPrint(xdItems, ref sMainItemKeys, ref sBlobItemKeys);

						SetProgressChanged(80, Status);
						if (sMainItemKeys.Length > 0)
						{
							MetaDataSelectionKey = this.CreatePrintSelectionItem(sMainItemKeys, Report.Query.ItemType);
							// The metadata selection counts as one success however many items it
							// holds, while each BLOB key counts as one success.
							Succeeded = 1;
						}
						if (sBlobItemKeys.Length > 0)
						{
							BlobItemSelectionKey = this.CreatePrintSelectionItem(sBlobItemKeys, "BLOB");
							Succeeded += sBlobItemKeys.Split('|').Length;
						}
						this.Status = "Completed";
					}
				}
			}
			catch (Exception oExc)
			{
				this.Status = ERROR_CODE;
				Trace.WriteLine(oExc);
			}

			SetProgressChanged(100, this.Status);
		}

		public override string BulkActionResult
		{
			get
			{
				string sResult = string.Empty;
				try 
				{
					sResult = GetCommonBulkResult("PRINTRECORDS", null, null);
				}
				catch (Exception oExc)
				{
					Trace.WriteLine(oExc);
				}
				return sResult;
			}
		}

		/// <summary>
		/// Starts a selection of the given item type and adds each non-empty key. It returns the
		/// selection key, or an empty string if either argument is empty or an exception occurs
		/// before the selection starts.
		/// </summary>
		private string CreatePrintSelectionItem(string sItemKeys, string sItemType)
		{
			string sSelectionKey = string.Empty;
			Dorneno.GaltaNias.OGaltaNiaSelection oSelection = null;
			try
			{
				if (sItemKeys.Length > 0 && sItemType.Length > 0)
				{
					string [] crSepItemKeys = sItemKeys.Split('|');
					if (crSepItemKeys != null && crSepItemKeys.Length > 0)
					{
						oSelection = new Dorneno.GaltaNias.OGaltaNiaSelection();
						oSelection.Application = this.Application;
						sSelectionKey = oSelection.StartSelection(sItemType);
						foreach (string sKey in crSepItemKeys)
						{
							if (sKey.Length > 0)
							{
								oSelection.AddToSelection(sKey);
							}
						}
					}
				}
			}
			catch (Exception oExc)
			{
				Trace.WriteLine(oExc);
			}
			return sSelectionKey;
		}

		private bool GetParameters()
		{
			bool bResult = false;
			try 
			{
                // At least four parameters are needed: [0] report key, [1] print metadata flag,
                // [2] print linked files flag, [3] item-key XML.
                if (Parameters != null && Parameters.Length >= 4)
                {
                    ReportKey = DornenoGlobal.ConvertNullAndTrim(Parameters[0]);
                    m_bPrintMetaData = DornenoGlobal.ConvertNullToBool(Parameters[1]);
                    m_bPrintLinkFiles = DornenoGlobal.ConvertNullToBool(Parameters[2]);
                    SelectedItemKeys = GetPipeSeparatedItemKeysFromXml(3);
                    bResult = true;
                }
			}
			catch (Exception oExc)
			{
				Trace.WriteLine(oExc);
			}
			finally
			{
				// Collect
				GC.Collect();
			}
			return bResult;
		}

		/// <summary>
		/// Walks the Items children of the generated key XML and keeps either all items or only the
		/// selected ones. It adds each kept item's key and its BLOB keys to pipe-separated lists,
		/// then removes a trailing pipe.
		/// </summary>
		private void GetPipeSeparatedKeysForPrint(XmlDocument xdItems, ref string sMainItemKeys, ref string sBlobItemKeys)
		{
			sMainItemKeys = string.Empty;
			sBlobItemKeys = string.Empty;
			try 
			{
				if (xdItems != null && xdItems.DocumentElement != null)
				{
					XmlNode xnItems = xdItems.DocumentElement.SelectSingleNode("Items");
					if (xnItems != null)
					{
						foreach (XmlNode xnItem in xnItems.ChildNodes)
						{
							// Both sides are wrapped in pipes so that only whole keys match. For
							// example, with the selection "12|34", key "1" searches "|12|34|" for
							// "|1|" and finds nothing, although "12" contains "1". An empty
							// selection keeps every item.
							if (this.SelectedItemKeys.Length == 0 || (this.SelectedItemKeys.Length > 0 && ("|" + this.SelectedItemKeys + "|").IndexOf("|" + xnItem.Attributes["Key"].Value + "|") >= 0))
							{
								if (m_bPrintMetaData)
								{
									DornenoGlobal.AddStringToList(ref sMainItemKeys, xnItem.Attributes["Key"].Value, "|", false);
								}
								// Linked file keys are taken from the item's nested Items node,
								// and only when link file printing is on.
								XmlNode xnSubItem = xnItem.SelectSingleNode("Items");
								if (m_bPrintLinkFiles && xnSubItem != null)
								{
									DornenoGlobal.AddStringToList(ref sBlobItemKeys, this.GetBlobKeys(xnSubItem), "|", false);
								}
							}
						}
						if (sMainItemKeys.Length > 0 && sMainItemKeys.EndsWith("|"))
						{
							sMainItemKeys = sMainItemKeys.Substring(0, sMainItemKeys.Length - 1);
						}
						if (sBlobItemKeys.Length > 0 && sBlobItemKeys.EndsWith("|"))
						{
							sBlobItemKeys = sBlobItemKeys.Substring(0, sBlobItemKeys.Length - 1);
						}
					}
				}
			}
			catch (Exception oExc)
			{
				Trace.WriteLine(oExc);
			}
		}
	} // End: OPritaNorPrintRecords
}
