/*
 * Tracks and persists the progress of a background bulk action that can be resumed, and provides
 * shared helpers for the actions built on it. BulkProgressData holds the counters and the next key
 * index and round-trips as JSON in the request's ProgressData; its parent key list is stored apart
 * from it, in a cached keys list. Assigning BgRequest restores that state into the action's
 * counters, and the counter setters then write each change back into the progress object.
 * UpdateBulkProgress saves the progress after each step.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.DornenoRpt;
using Newtonsoft.Json;

namespace Dorneno.EvdaBex
{
	public class BulkProgressData
	{
		public int NextKeyIndex;
		public int TotalKeys;
		public int Succeeded;
		public int Failed;
		public int FailedValidation;
		public int ArchiveSucceeded;
		public int ArchiveFailed;
		public int FailedRights;
		public int NoMatch;
		public int AlreadyLinked;
		public string Status;
		[JsonIgnore] //We want to persist the keys in a (cached) KeysList and not in this progress data
		public List<string> ParentKeys;
		public int ParentKeysCount; //Track if the ParentKeys have been modified; Serialized so persisted between jobs.
		public string ParentKeysList; //Key of our (cached) keyslist used for persisting the ParentKeys.

		public override string ToString()
		{
			return JsonConvert.SerializeObject(this);
		}

		/// <summary>
		/// Saves ParentKeys to the cached keys list only when its count differs from
		/// ParentKeysCount, and gives the list a new UID key on the first save. It then returns the
		/// JSON from ToString(). With null ParentKeys or a null app nothing is saved, but the JSON
		/// is still returned; an exception is traced and null is returned.
		/// </summary>
		public string ToString(Dorneno.DornenoApp.App app)
		{
			try
			{
				if (ParentKeys != null && app != null)
				{
					if (ParentKeysList == null)
					{
						ParentKeysList = DornenoGlobal.DornenoGetUID();
					}

					//Save the new ParentKeys list in a cached KeysList
					if (ParentKeysCount != ParentKeys.Count)
					{
						ParentKeysCount = ParentKeys.Count;

						using (Dorneno.GaltaNia.KeysList keysList = new Dorneno.GaltaNia.KeysList(app, ParentKeysList, Dorneno.GaltaNia.KeysListType.ICSS))
						{
							keysList.UserKey18 = null;
							keysList.ValidateCachedKeys = false;

							keysList.Keys.Clear();
							keysList.Keys.AddRange(ParentKeys);

							string ts = DornenoGlobal.TimestampString(DateTime.UtcNow);
							keysList.Save(new string[] { ts, ts }, string.Empty);
						}
					}
				}
				return ToString();
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return null;
		}

		/// <summary>
		/// Rebuilds progress from the request's JSON. When that JSON names a keys list that loads,
		/// it refills ParentKeys and matches ParentKeysCount to it, so the next ToString(app) does
		/// not save the same keys again. A null request, empty ProgressData or a failed
		/// deserialization gives a fresh empty object; if only the keys list load throws, the
		/// deserialized data comes back without ParentKeys.
		/// </summary>
		public static BulkProgressData FromBgRequest(Dorneno.DornenoApp.BgRequest bgRequest, Dorneno.DornenoApp.App app)
		{
			BulkProgressData progressData = null;

			try
			{
				if (bgRequest != null && !string.IsNullOrEmpty(bgRequest.ProgressData))
				{
					progressData = JsonConvert.DeserializeObject<BulkProgressData>(bgRequest.ProgressData);

					if (!string.IsNullOrEmpty(progressData.ParentKeysList))
					{
						using (Dorneno.GaltaNia.KeysList keysList = new Dorneno.GaltaNia.KeysList(app, progressData.ParentKeysList, Dorneno.GaltaNia.KeysListType.ICSS))
						{
							keysList.UserKey18 = null;
							keysList.ValidateCachedKeys = false;

							if(keysList.LoadKeys())
							{
								progressData.ParentKeys = new List<string>(keysList.Keys);
								progressData.ParentKeysCount = progressData.ParentKeys.Count;
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return progressData ?? new BulkProgressData();
		}
	}

	public class OPritaNor : IPritaNor
	{
		string m_sStatus = string.Empty;
		string m_sReportItemKey = string.Empty;

		Dorneno.DornenoApp.App m_App;
		DornenoRpt.DornenoRpt m_Rpt;
		string[] m_saParameters;
		int m_iSucceeded;
		int m_iFailed;
		int m_iFailedRights;
		int m_iFailedValidation;
		int m_iNoMatch;
		int m_iAlreadyLinked;
		int m_iArchiveFailed;
		int m_iArchiveSucceeded;
		string m_sBulkActionResult = string.Empty;
		BgRequest m_BgRequest;
		private BulkProgressData m_bulkProgressData;
		public string SelectedItemKeys { get; set; } = string.Empty;
		/// <summary>
		/// Index into Parameters of the ITEMS XML parameter, or -1 while none is known.
		/// </summary>
		int m_iItemKeysParameter = -1;

		public OPritaNor()
		{
		}

		public OPritaNor(Dorneno.DornenoApp.App app)
		{
			m_App = app;
		}

		public Dorneno.DornenoApp.App Application
		{
			get { return m_App; }
			set { m_App = value; }
		}

		public Dorneno.DornenoApp.BgRequest BgRequest
		{
			get
			{
				return m_BgRequest;
			}

			set
			{
				// m_App is read here, so Application must be assigned before BgRequest for the
				// parent keys list to be loaded with it.
				m_BgRequest = value;

				// The progress object is replaced first because each counter setter below also
				// writes into BulkProgressData.
				BulkProgressData = BulkProgressData.FromBgRequest(m_BgRequest, m_App);
				Succeeded = BulkProgressData.Succeeded;
				Failed = BulkProgressData.Failed;
				FailedValidation = BulkProgressData.FailedValidation;
				ArchiveSucceeded = BulkProgressData.ArchiveSucceeded;
				ArchiveFailed = BulkProgressData.ArchiveFailed;
				FailedRights = BulkProgressData.FailedRights;
				NoMatch = BulkProgressData.NoMatch;
				AlreadyLinked = BulkProgressData.AlreadyLinked;
				Status = BulkProgressData.Status;

				// A nonzero NextKeyIndex means an earlier run saved progress. Example:
				// NextKeyIndex 25 and TotalKeys 200 log "restarted at step 25 of 200 (12 %
				// complete)", using integer division.
				if (BulkProgressData.NextKeyIndex > 0)
				{
					var logText = $"Bulk action of type {value.Action} was restarted at step {BulkProgressData.NextKeyIndex}";
					if (BulkProgressData.TotalKeys > 0)
					{
						logText += $" of {BulkProgressData.TotalKeys} ({100 * BulkProgressData.NextKeyIndex / BulkProgressData.TotalKeys} % complete)";
					}
					Trace.WriteLine($"{logText}", "WARNING");
				}
			}
		}

		public BulkProgressData BulkProgressData
		{
			// Created on first access, so the getter never returns null and the null checks in the
			// setters always pass.
			get { return m_bulkProgressData ?? (m_bulkProgressData = new BulkProgressData()); }
			private set { m_bulkProgressData = value; }
		}

		public DornenoRpt.DornenoRpt Report
		{
			get
			{
				if (m_Rpt == null)
					m_Rpt = new Dorneno.DornenoRpt.DornenoRpt(Application);
				return m_Rpt;
			}
		}

		public string[] Parameters
		{
			get { return m_saParameters; }
			set { m_saParameters = value; }
		}

		public virtual void ExecuteAction()
		{
		}

		public event PritaNor.ProgressChanged OnProgressChanged;

		/// <summary>
		/// Appends ProgressText to the status, e.g. "Start (3 / 10)"; nothing happens without a
		/// subscriber.
		/// </summary>
		protected void SetProgressChanged(int iStatus, string sStatus)
		{
			if (OnProgressChanged != null)
				OnProgressChanged(iStatus, sStatus + ProgressText);
		}

		public string Status
		{
			get {return m_sStatus;}
			set 
			{
				m_sStatus = value;
				if (BulkProgressData != null)
				{
					BulkProgressData.Status = value;
				}
			}
		}
		
		public string ProgressText
		{
			get
			{
				if (BulkProgressData != null && BulkProgressData.TotalKeys > 0)
				{
					return $" ({BulkProgressData.NextKeyIndex} / {BulkProgressData.TotalKeys})";
				}
				return string.Empty;
			}
		}
		
		/// <summary>
		/// Reads keys from the ITEMS XML in Parameters[iParameter] and joins them with '|', in
		/// document order, skipping empties and duplicates. Example:
		/// &lt;ITEMS&gt;&lt;ITEM&gt;a&lt;/ITEM&gt;&lt;ITEM&gt;b&lt;/ITEM&gt;&lt;ITEM&gt;a&lt;/ITEM&gt;&lt;/ITEMS&gt;
		/// gives "a|b". When ITEMS has ALL set to true, the result is empty. m_iItemKeysParameter
		/// is set to iParameter only when the text parses to a document with a root element. An
		/// exception returns the keys gathered so far.
		/// </summary>
		protected string GetPipeSeparatedItemKeysFromXml(int iParameter)
		{
			List<string> lItemKeys = new List<string>();
			m_iItemKeysParameter = -1;
			
			try
			{
				string sParameter = Parameters[iParameter];
				
				if (!string.IsNullOrEmpty(sParameter))
				{
					XmlDocument oKeysList = DornenoGlobal.CreateXmlDocument(sParameter, true, true);

					if (oKeysList != null && oKeysList.DocumentElement != null)
					{
						m_iItemKeysParameter = iParameter;
						XmlNode oItems = oKeysList.SelectSingleNode("ITEMS");

						if (oItems != null)
						{
							if (oItems.Attributes == null || oItems.Attributes["ALL"] == null || (oItems.Attributes["ALL"] != null && !DornenoGlobal.ConvertNullToBool(oItems.Attributes["ALL"].Value)))
							{
                                foreach (XmlNode oItem in oItems.ChildNodes)
                                {
                                    string sItemKey = oItem.InnerText;

                                    if (sItemKey.Length > 0 && !lItemKeys.Contains(sItemKey))
                                        lItemKeys.Add(sItemKey);
                                }
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}

			return string.Join("|", lItemKeys);
		}

		/// <summary>
		/// Uses SelectedItemKeys when it is set. Otherwise it uses the report's generated keys: it
		/// first loads sReportKey when one is given, uses the already loaded report when it is
		/// null, and gives no keys if the load fails. Keys that are found are written into the
		/// ITEMS parameter; when none are found, or an exception is traced, an empty array is
		/// returned.
		/// </summary>
		protected string[] GetSelectedItemKeysAndUpdateParameter(int iSelectedItemKeysParameterIndex, string sReportKey = null)
		{
			try
			{
				string[] saItemKeys = null;

				if (!string.IsNullOrEmpty(SelectedItemKeys))
				{
					saItemKeys = SelectedItemKeys.Split('|');
				}
				else if (sReportKey == null || Report.FromKey(sReportKey))
				{
					saItemKeys = Report.GetGeneratedKeys();
				}

				if (saItemKeys != null)
				{
					UpdateSelectedItemKeysParameter(iSelectedItemKeysParameterIndex, saItemKeys);
					return saItemKeys;
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return new string[0];
		}

		/// <summary>
		/// Fills an ITEMS element that has no children with one ITEM per non-empty key, drops its
		/// attributes such as ALL, and saves all parameters joined by '|' through UpdateDetails. An
		/// ITEMS element that already has children is left as it is. The expected index is used
		/// only when no ITEMS parameter was located earlier. Afterwards
		/// GetPipeSeparatedItemKeysFromXml on that parameter yields these keys.
		/// </summary>
		void UpdateSelectedItemKeysParameter(int iExpectedParameterIndex, string[] asSelectedItemKeys)
		{
			try
			{
				if (iExpectedParameterIndex >= 0 && iExpectedParameterIndex < Parameters.Length && m_iItemKeysParameter < 0)
					m_iItemKeysParameter = iExpectedParameterIndex;

				if (string.IsNullOrEmpty(Parameters[m_iItemKeysParameter]))
					Parameters[m_iItemKeysParameter] = "<ITEMS/>";

				if (m_iItemKeysParameter >= 0 && m_iItemKeysParameter < Parameters.Length && asSelectedItemKeys != null && asSelectedItemKeys.Length != 0)
				{
					string sParameter = Parameters[m_iItemKeysParameter];
					if (sParameter != null && sParameter.StartsWith("<") && sParameter.EndsWith(">"))
					{
						XmlDocument xmlDocument = DornenoGlobal.CreateXmlDocument(sParameter, true, true);
						XmlNode node = xmlDocument.SelectSingleNode("ITEMS");
						if (node != null)
						{
							if (node.ChildNodes == null || node.ChildNodes.Count == 0)
							{
								foreach (string sItemKey in asSelectedItemKeys)
								{
									if (sItemKey.Length > 0)
									{
										XmlElement xeItem = xmlDocument.CreateElement("ITEM");
										xeItem.InnerText = sItemKey;
										node.AppendChild(xeItem);
									}
								}
								if (node.Attributes != null)
									node.Attributes.RemoveAll();

                                Parameters[m_iItemKeysParameter] = node.OuterXml;
								BgRequest.UpdateDetails(m_App, string.Join("|", Parameters));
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
				System.GC.Collect();
			}
		}

		/// <summary>
		/// Picks the first parameter starting with "&lt;ITEMS", or else the last parameter when it
		/// is empty; it does nothing when an index is already known.
		/// </summary>
		private void TrySetParameterIndex()
		{
			if (m_iItemKeysParameter < 0)
			{
				for (int iIndex = 0; iIndex < Parameters.Length; ++iIndex)
				{
					if (Parameters[iIndex] != null && Parameters[iIndex].StartsWith("<ITEMS"))
					{
						m_iItemKeysParameter = iIndex;
						return;
					}
				}
				if (string.IsNullOrEmpty(Parameters[Parameters.Length - 1]))
					m_iItemKeysParameter = Parameters.Length - 1;
			}
		}

		/// <summary>
		/// Records iItemKey as the index of the next key to process. It then serializes the
		/// progress, saving parent keys that changed, and stores it on the request and through
		/// SetProgressData. Failures are traced, not thrown, so the caller's loop goes on.
		/// </summary>
		protected void UpdateBulkProgress(int iItemKey)
		{
			try
			{
				BulkProgressData.NextKeyIndex = iItemKey;
				BgRequest.ProgressData = BulkProgressData.ToString(m_App);
				BgRequest.SetProgressData(m_App, BgRequest.Key, BgRequest.ProgressData);
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			finally
			{
				System.GC.Collect();
			}
		}
		
		public virtual string BulkActionResult
		{
			get {return m_sBulkActionResult;}
			set {m_sBulkActionResult = value;}
		}

		public bool ShouldAbort { get; set; }

		/// <summary>
		/// Fills BULK_ACTION_&lt;action&gt;_STATUS and its _FAIL variant: %1 is a count, %2 the
		/// item type wording and %3 the second type or the failure reason. Without sItemType, a
		/// TABLECON query that allows the first level at root takes its first level-1 ADDRESS or
		/// CONTACT subquery that is shown normally; any other query takes its own type. Example:
		/// Succeeded 5 and FailedRights 2 give the success text for 5, then "%LF% " and the fail
		/// text for 2.
		/// </summary>
		protected string GetCommonBulkResult(string sBulkAction, string sItemType = null, string sItemType2 = null)
		{
			string sResult = string.Empty;

			try
			{
				if (sBulkAction.Length > 0)
				{
					sBulkAction = sBulkAction.ToUpperInvariant().TrimEnd();
					string sResultSuccess = Application.LoadString("BULK_ACTION_" + sBulkAction + "_STATUS");
					string sResultFail = Application.LoadString("BULK_ACTION_" + sBulkAction + "_STATUS_FAIL");

					if (Report != null && Report.Query != null && sItemType == null)
					{
						if (string.Compare(Report.Query.ItemType, "TABLECON", true) == 0 && Report.Query.AllowFirstLevelAtRootLevel())
						{
							foreach (DornenoRpt.DornenoRptQuery oQuery in Report.Query.Queries)
							{
								// The type is wrapped in '|' so that only ADDRESS or CONTACT match
								// as whole entries.
								if (oQuery.Level == 1 && oQuery.Show == (int)DornenoRpt.DornenoRptQueryShow.Normally && "|ADDRESS|CONTACT|".IndexOf("|" + oQuery.ItemType + "|") >= 0)
								{
									sItemType = oQuery.ItemType;
									break;
								}
							}
						}
						else
						{
							sItemType = Report.Query.ItemType;
						}
					}
					if (sItemType == null)
						sItemType = string.Empty;
					else
						sItemType = sItemType.Replace("&", ""); //remove any ampersands (accelerators) from the item type

					sResultSuccess = sResultSuccess.Replace("%1", DornenoGlobal.ConvertNumToStr(Succeeded));
					sResultSuccess = sResultSuccess.Replace("%2", ItemTypeDescription(sItemType, Succeeded));

					if (sItemType2 != null)
						sResultSuccess = sResultSuccess.Replace("%3", ItemTypeDescription(sItemType2, Succeeded));

					sResult = sResultSuccess;

					if (FailedRights > 0)
					{
						sResult += "%LF% " + sResultFail;
						sResult = sResult.Replace("%1", DornenoGlobal.ConvertNumToStr(FailedRights));
						sResult = sResult.Replace("%2", ItemTypeDescription(sItemType, FailedRights));
						sResult = sResult.Replace("%3", Application.LoadString("BULK_ACTION_RIGHTS_FAIL"));
					}

					if (FailedValidation > 0)
					{
						sResult += "%LF% " + sResultFail;
						sResult = sResult.Replace("%1", DornenoGlobal.ConvertNumToStr(FailedValidation));
						sResult = sResult.Replace("%2", ItemTypeDescription(sItemType, FailedValidation));
						sResult = sResult.Replace("%3", Application.LoadString("BULK_ACTION_VALIDATE_FAIL"));
					}
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return sResult;
		}
		
		/// <summary>
		/// A type with '|' after its first character is read as "singular|plural": an amount of 1
		/// takes the part before, and any other amount, 0 included, the part after, so "file|files"
		/// with 3 gives "files". Otherwise the ITEMTYPE table supplies the SINGULAR or PLURAL text.
		/// The result is lower-cased unless the user language is "DE".
		/// </summary>
		protected string ItemTypeDescription(string sItemType, int iAmount = 0)
		{
			if (string.IsNullOrEmpty(sItemType))
			{
                return string.Empty;
			}

			var iAmpersandIndex = sItemType.IndexOf('|');
			if (iAmpersandIndex > 0)
			{
				if (iAmount == 1)
				{
					sItemType = sItemType.Substring(0, iAmpersandIndex);
				}
				else
				{
					sItemType = sItemType.Substring(iAmpersandIndex + 1);
				}
			}
			else
			{
				sItemType = Application.GetDornenoStringFromTable("ITEMTYPE", sItemType, iAmount == 1 ? "SINGULAR" : "PLURAL");
				sItemType = sItemType.Replace("&", string.Empty); //remove any accelerators that are not in the string but in the table name
			}

			if (Application.User.Language == "DE")
				return sItemType;

			return sItemType.ToLower();
		}
		
		public string ReportKey
		{
			get {return m_sReportItemKey;}
			set {m_sReportItemKey = value;}
		}
		
		/// <summary>
		/// Returns null for an empty type or when starting the selection throws.
		/// </summary>
		protected Dorneno.GaltaNias.OGaltaNiaSelection CreateSelectionItem(string sItemType)
		{
			Dorneno.GaltaNias.OGaltaNiaSelection oSelection = null;
			
			try
			{
				if (sItemType.Length > 0)
				{
					oSelection = new Dorneno.GaltaNias.OGaltaNiaSelection();
					oSelection.Application = Application;
					oSelection.StartSelection(sItemType);
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}

			return oSelection;
		}
		
		/// <summary>
		/// Collects BLOB keys from an item node, joined by '|' with any trailing '|' cut. A node of
		/// type BLOB gives each child's Key attribute; other nodes recurse into each child's
		/// "Items" element. A missing attribute throws inside the try, and the keys gathered so far
		/// are returned.
		/// </summary>
		protected string GetBlobKeys(XmlNode xnItem)
		{
			string sBlobKeys = string.Empty;
			string sBlobKey = string.Empty;
			
			if (xnItem != null)
			{
				try
				{
					if (string.Compare(xnItem.Attributes["ItemType"].Value, "BLOB", true) == 0)
					{
						foreach (XmlNode oItem in xnItem.ChildNodes)
						{
							sBlobKey =  oItem.Attributes["Key"].Value;
							
							if (sBlobKey.Length > 0)
							{
								DornenoGlobal.AddStringToList(ref sBlobKeys, sBlobKey, "|", false);
							}
						}
					}
					else
					{
						foreach (XmlNode oItem in xnItem.ChildNodes)
						{
							if (oItem.SelectSingleNode("Items") is XmlNode oXNItem)
							{
								sBlobKey = GetBlobKeys(oXNItem);
								
								if (sBlobKey.Length > 0)
								{
									DornenoGlobal.AddStringToList(ref sBlobKeys, sBlobKey, "|", false);
								}
							}
						}
					}
					
					if (sBlobKeys.Length > 0 && sBlobKeys.EndsWith("|"))
						sBlobKeys = sBlobKeys.Substring(0, sBlobKeys.Length - 1);
				}
				catch (Exception ex)
				{
					Trace.WriteLine(ex);
				}
			}
			
			return sBlobKeys;
		}

		/// <summary>
		/// Loads the report from ReportKey and marks subqueries that lead to BLOBs to be shown
		/// normally. Returns true whenever the report loads, even if no such subquery exists.
		/// </summary>
		protected bool SetQueryObjectForBlob()
		{
			bool bSet = false;
			DornenoRpt.DornenoRptQuery oQuery = null;

			try
			{
				if (Report != null && ReportKey.Length > 0)
				{
					if (Report.FromKey(ReportKey))
					{
						// Wrapping the type in '|' matches only a whole entry of the
						// pipe-delimited list.
						if (Application.FileMainItemTypes.IndexOf("|" + Report.Query.ItemType + "|") >= 0)
						{
							oQuery = Report.Query.FindQuery("BLOB");

							if (oQuery != null)
								oQuery.Show = (int)DornenoRpt.DornenoRptQueryShow.Normally;
						}
						else
						{
							oQuery = Report.Query;

							if (string.Compare(oQuery.ItemType, "WORKFLOWLINKINSTANCE", true) == 0)
							{
								oQuery = oQuery.FindQuery("WORKFLOWINSTANCE");

								if (oQuery != null)
									oQuery.Show = (int)DornenoRpt.DornenoRptQueryShow.Normally;
							}
							
							// When there is no WORKFLOWINSTANCE subquery, oQuery is null here and
							// the DOCUMENT step is skipped.
							oQuery = oQuery?.FindQuery("DOCUMENT");

							if (oQuery != null)
							{
								oQuery.Show = (int)DornenoRpt.DornenoRptQueryShow.Normally;
								oQuery = oQuery.FindQuery("BLOB");

								if (oQuery != null)
									oQuery.Show = (int)DornenoRpt.DornenoRptQueryShow.Normally;
							}
							
							if(Application.Config.LibraryEnabled)
							{
								oQuery = Report.Query.FindQuery("LBCATALOG");
								if(oQuery != null)
								{
									oQuery.Show = (int)DornenoRpt.DornenoRptQueryShow.Normally;
									oQuery = oQuery.FindQuery("BLOB");
									if(oQuery != null)
										oQuery.Show = (int)DornenoRpt.DornenoRptQueryShow.Normally;
								}
							}
						}

						bSet = true;
					}
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}

			return bSet;
		}

		/// <summary>
		/// Each counter setter mirrors its value into BulkProgressData, so saved progress carries
		/// the current counts; increments such as Succeeded++ also go through the setter.
		/// </summary>
		public int Succeeded
		{
			get { return m_iSucceeded; }
			set
			{
				m_iSucceeded = value;
				if (BulkProgressData != null)
				{
					BulkProgressData.Succeeded = value;
				}
			}

		}

		public int Failed
		{
			get { return m_iFailed; }
			set
			{
				m_iFailed = value;
				if (BulkProgressData != null)
				{
					BulkProgressData.Failed = value;
				}

			}
		}

		public int FailedRights
		{
			get { return m_iFailedRights; }
			set
			{
				m_iFailedRights = value;
				if (BulkProgressData != null)
				{
					BulkProgressData.FailedRights = value;
				}

			}
		}

		public int FailedValidation
		{
			get { return m_iFailedValidation; }
			set
			{
				m_iFailedValidation = value;
				if (BulkProgressData != null)
				{
					BulkProgressData.FailedValidation = value;
				}

			}
		}

		public int NoMatch
		{
			get { return m_iNoMatch; }
			set
			{
				m_iNoMatch = value;
				if (BulkProgressData != null)
				{
					BulkProgressData.NoMatch = value;
				}

			}
		}

		public int AlreadyLinked
		{
			get { return m_iAlreadyLinked; }
			set
			{
				m_iAlreadyLinked = value;
				if (BulkProgressData != null)
				{
					BulkProgressData.AlreadyLinked = value;
				}
			}
		}

		public int ArchiveSucceeded
		{
			get { return m_iArchiveSucceeded; }
			set
			{
				m_iArchiveSucceeded = value;
				if (BulkProgressData != null)
				{
					BulkProgressData.ArchiveSucceeded = value;
				}
			}
		}

		public int ArchiveFailed
		{
			get { return m_iArchiveFailed; }
			set
			{
				m_iArchiveFailed = value;
				if (BulkProgressData != null)
				{
					BulkProgressData.ArchiveFailed = value;
				}

			}
		}

		/// <summary>
		/// A blank key or an exception gives false.
		/// </summary>
		protected bool IsExternalContentBook(string sParentItemKey)
		{
			bool bExternalBook = false;

			try
			{
				if (DornenoGlobal.ConvertNullAndTrim(sParentItemKey).Length > 0)
				{
					bExternalBook = Application.UsePluginType(sParentItemKey);
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}

			return bExternalBook;
		}
	}
}
