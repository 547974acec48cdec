/*
 * Prepares document blobs for bulk digital signing by listing them in an INI file under
 * PdfSignPath. ExecuteAction reads the report key and the selected keys and generates the report's
 * key XML. GetPipeSeparatedKeysForBulkSign turns that XML into a pipe-separated list of blob keys,
 * and it maps each blob to its workflow link instance key when the report is over
 * WORKFLOWLINKINSTANCE. For each blob, BulkAddFileToBeSigned checks rights and extension, adds
 * blobs that still need a PDF to a BLOB selection, and writes a numbered Files entry. The Main
 * section is written before the loop, and its file count is updated and saved after it.
 */
using System;
using System.Diagnostics;
using System.Xml;
using System.IO;
using System.Collections;
using System.Collections.Generic;

namespace Dorneno.EvdaBex
{
	/// <summary>
	/// Bulk sign records
	/// </summary>
	public class OPritaNorSignRecords : OPritaNor, IPritaNorSignRecords
	{
		/// <summary>
		/// Created on first use by DigitalSignFile, so ReportKey must be set before then.
		/// </summary>
		private IniFile				    m_iniDigitalSign;
		private Dorneno.GaltaNias.OGaltaNiaSelection		
							m_diBlobItems;
		private const string	ERROR_CODE = "ERROR";
		/// <summary>
		/// Maps each blob key to its case key; it is created only for WORKFLOWLINKINSTANCE reports,
		/// and otherwise stays null so each entry gets an empty workflow key.
		/// </summary>
		private Hashtable m_htWFLinkInstanceKeys;
		private Queue m_qPdfQueue = new Queue();
		#region CONSTRUCTOR
		public OPritaNorSignRecords()
			: base()
		{ }
		#endregion

		#region INTERNAL & PRIVATE METHODS
		/// <summary>
		/// Files starts at 0 and is overwritten with the success count after the loop; SignPath is
		/// the Signed folder under PdfSignPath.
		/// </summary>
		private void CreateDigitalSignFile()
		{
			try
			{
				DigitalSignFile.IniWriteValue("Main", "User", Application.User.UserName);
				DigitalSignFile.IniWriteValue("Main", "Files", "0");
				DigitalSignFile.IniWriteValue("Main", "SignPath", DornenoGlobal.AssemblePath(Application.Config.PdfSignPath, "Signed"));
			}
			catch (Exception errMe)
			{
				Trace.Write(errMe);
			}
		}

		#endregion

		#region PROPERTIES
		public Dorneno.GaltaNias.OGaltaNiaSelection BlobItemSelection
		{
			get
			{
				return m_diBlobItems;
			}
			set
			{
				m_diBlobItems = value;
			}
		}

		#endregion

		#region OVERRIDES METHODS
		public override void ExecuteAction()
		{
			try
			{
				if (GetParameters())
				{
					Status = Application.LoadString("BULK_ACTION_SIGNDIGITALLY");
					SetProgressChanged( 0, Status );
					
					if (this.SetQueryObjectForBlob())
					{
						XmlDocument xdItems = Report.GenerateKeys();
						
						string sItemKeys = GetPipeSeparatedKeysForBulkSign(xdItems);
						
						if (sItemKeys.Length > 0)
						{
							// The Main section is written only when at least one blob key was
							// found.
							CreateDigitalSignFile();
							
							BlobItemSelection = CreateSelectionItem("BLOB");
							BlobItemSelection.ClearSelection();
							
							if (BlobItemSelection != null)
							{
								string[] arKeys = sItemKeys.Split('|');

								float fProgress = 1;
								for (int i = 0; (i < arKeys.Length) && !ShouldAbort; i++)
								{
									try
									{
										// Calculate progress
										fProgress = (((float)i + 1) / (float)arKeys.Length * 100);
										SetProgressChanged(System.Convert.ToInt32(fProgress), Status);
									}
									catch (Exception errProg)
									{
										Trace.WriteLine(errProg);
									}

									string sWFLinkInstanceKey = string.Empty;
									if (m_htWFLinkInstanceKeys != null && m_htWFLinkInstanceKeys.Count > 0)
										sWFLinkInstanceKey = m_htWFLinkInstanceKeys[arKeys[i]].ToString();

									BulkAddFileToBeSigned(arKeys[i], sWFLinkInstanceKey);
								}
								// Finalize output file of digital sign utility
								DigitalSignFile.IniWriteValue("Main", "Files", Succeeded.ToString());
								DigitalSignFile.SaveSettings();
							}
						}
					
					}
				}
			}
			catch (Exception errProcess)
			{
				Status = OPritaNorSignRecords.ERROR_CODE;
				Trace.WriteLine(errProcess);
			}
			// Always reports Completed here, even when Status was set to ERROR.
			SetProgressChanged(100, "Completed");
		}
		#endregion

		#region PROPERTIES
		public override string BulkActionResult
		{
			get
			{
				string sResult = String.Empty;
				try
				{
					sResult = GetCommonBulkResult("SIGNDIGITALLY");
				}
				catch (Exception errMe)
				{
					Trace.WriteLine(errMe);
				}
				return sResult;
			}
		}

		#region PRIVATE METHODS
		/// <summary>
		/// Empty keys are skipped without counting. A blob the user may not edit counts as
		/// FailedRights, and one with no local path or an extension outside the sign list counts as
		/// FailedValidation.
		/// </summary>
		private void BulkAddFileToBeSigned(string sItemKey, string sWFLinkInstanceKey)
		{
			try
			{
				if (sItemKey.Length > 0)
				{
					Dorneno.GaltaNia.IGaltaNiaBlob diBlob = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType("BLOB") as Dorneno.GaltaNia.IGaltaNiaBlob;
					diBlob.Application = Application;

					// Initialize the new created blob item
					diBlob.ItemKey = sItemKey;

					// Make sure user can edit scan			
					if (diBlob.Rights.MayEdit)
					{
						string sPath = diBlob.LocalPath;

						// The extension is upper-cased before the lookup, so .docx and .DOCX
						// behave alike.
						if (sPath.Length > 0 && DornenoGlobal.GetSignExtensionList().IndexOf(Path.GetExtension(sPath).ToUpper()) >= 0)
						{
							string sDescription = GetDescription(diBlob);
							
							string sPathPdf = sPath;
							// A non-PDF file gets a PDF path built with AppendExtension and the
							// configured separator; a path already ending in .PDF is used as is.
							if (!sPath.TrimEnd().ToUpper().EndsWith(".PDF"))
								sPathPdf = DornenoGlobal.AppendExtension(sPath, ".PDF", Application.Config.OriginalExtensionSeparator);
							
							// Scans, and blobs that already have a signed PDF, start out as not
							// needing signing.
							bool bSignFile = !diBlob.IsScan && !diBlob.HasSignedPDF;
							
							bool bPdfLocal = Dorneno.EvdaBex.DornenoFSO.FileExists(sPathPdf);
							//if the pdf file is present locally but is formed before the blob or if the signing fails first time around,
							//the case to sign the doc object(pdf)would be missed.
							//So, make sure that pdf extracted from doc is recent even if already present.
							if (bPdfLocal && (Dorneno.EvdaBex.DornenoFSO.GetLastWriteTime(sPathPdf) < Dorneno.EvdaBex.DornenoFSO.GetLastWriteTime(sPath) && !diBlob.HasSignedPDF))
							{
								if (Dorneno.EvdaBex.DornenoFSO.DeleteFile(sPathPdf))
								{
									bPdfLocal = false;
									bSignFile = true;
								}
							}

							// Only blobs without a local PDF that still need signing join the
							// selection; the others are still written to the INI file.
							if (!bPdfLocal && bSignFile)
							{
								BlobItemSelection.AddToSelection(diBlob.ItemKey);
							}

							// Succeeded is incremented before the entry is written, so each
							// eligible blob gets the next number as its key in the Files section.
							Succeeded++;
							string sNonce = DornenoApp.DornenoNonce.GenerateNonce(Application, diBlob.ItemKey, (int)DornenoUtil.ENonceFileAction.NoSigning, null, null);

							// Each entry is key|pdf path|description|workflow key|nonce; pipes in
							// the description become spaces so that the five fields stay
							// separable.
							DigitalSignFile.IniWriteValue("Files", Succeeded.ToString(), diBlob.ItemKey + "|" + sPathPdf + "|" + sDescription.Replace("|", " ") + "|" + sWFLinkInstanceKey + "|" + sNonce );
						}
						else
						{
							FailedValidation++;
						}
					}
					else
					{
						FailedRights++;
					}
				}
			}
			catch (Exception errMe)
			{
				// An exception is only traced, and the key may then have no Files entry.
				Trace.Write(errMe);		
			}

		}

		public IniFile DigitalSignFile
		{
			get
			{
				if (m_iniDigitalSign == null)
				{
					// The file is named after the report, so a report key R1 gives R1.ini in
					// PdfSignPath.
					string path = DornenoGlobal.AssemblePath(Application.Config.PdfSignPath, ReportKey + ".ini");
					m_iniDigitalSign = new IniFile(path, Application.Config);
				}
				return m_iniDigitalSign;
			}
		}

		/// <summary>
		/// Builds case title, case number and blob sequence, such as Contract\12\3, or Contract\12
		/// scan 3 for a scan, and then appends TEXT1 in brackets; on an error it returns what was
		/// built so far.
		/// </summary>
		private string GetDescription(Dorneno.GaltaNia.IGaltaNiaBlob diBlob)
		{
			string sDescription = string.Empty;
			try
			{
				Dorneno.GaltaNia.IGaltaNia diParent = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(diBlob.ParentItem, Application);
				string sCaseType = diParent.Container.Title;
				string sCaseNumber = DornenoGlobal.ConvertNullAndTrim(diParent.ItemDataRow["IT_SEQUENCE"]);
				string sItemSequence = DornenoGlobal.ConvertNullAndTrim(diBlob.ItemDataRow["IT_SEQUENCE"]);

				sDescription = sCaseType + "\\" + sCaseNumber;
				if (diBlob.IsScan)
				{
					sDescription += " scan " + sItemSequence;
				}
				else
				{
					sDescription += "\\" + sItemSequence;
				}

				string sText = DornenoGlobal.ConvertNullAndTrim(diBlob.ItemDataRow["TEXT1"]);
				if (sText.Length > 0)
				{
					// Text containing --> is kept whole, with its line breaks and full length.
					if (sText.IndexOf("-->") < 0)
					{
						// Convert to single line
						sText = sText.Replace("\r", string.Empty);
						sText = sText.Replace("\n", string.Empty);

						// Collapse double spaces
						sText = sText.Replace("  ", " ");

						// Return the first 25 characters
						if (sText.Length > 25)
							sText = sText.Substring(0, 25-3)+" ...";
					}
				}

				// Truncation keeps 22 characters plus " ...", so a 30-character text becomes 26
				// characters; the single Replace pass only halves runs of spaces, turning four
				// spaces into two.
				if (sText.Length > 0)
					sDescription += "[" + sText + "]";

			}
			catch (Exception errMe)
			{
				Trace.WriteLine(errMe);
			}
			return sDescription;
		}
		
		private bool GetParameters()
		{
			bool bOK = false;

			try
			{
				if (Parameters != null)
				{
					// At least two parameters are needed: 0 is the report key and 1 is the
					// selected keys XML.
					if (Parameters.Length >= 2)
					{
						ReportKey = DornenoGlobal.ConvertNullAndTrim(Parameters[0]);
						SelectedItemKeys = GetPipeSeparatedItemKeysFromXml(1);
						bOK = true;
					}
				}
			}
			catch (Exception errMe)
			{
				Trace.WriteLine(errMe);
			}
			finally
			{
				GC.Collect();

			}

			return bOK;
		}

		/// <summary>
		/// Returns blob keys joined by pipes with no trailing separator, or an empty string when
		/// the XML has no Items node.
		/// </summary>
		private string GetPipeSeparatedKeysForBulkSign(XmlDocument xdItems)
		{
			string sResult = string.Empty;
			string sKeys = string.Empty;

			try
			{
				if (xdItems != null)
				{
					if (xdItems.DocumentElement != null)
					{
						XmlNode xnItems = xdItems.DocumentElement.SelectSingleNode("Items");
						if (xnItems != null)
						{
							//For WFLinkInstance to be linked to Bulk-Action-Sign-Task-As-token.
							if (string.Compare(Report.Query.ItemType, "WORKFLOWLINKINSTANCE", true) == 0)
								m_htWFLinkInstanceKeys = new Hashtable();

							//For obtaining blobs of other Report bases
							if (string.Compare(Report.Query.ItemType, "BLOB", true) != 0)
							{
								// A report item is used when nothing is selected, or when its Key
								// attribute is a whole entry of the selected list, which the
								// surrounding pipes ensure.
								foreach (XmlNode xnItem in xnItems.ChildNodes)
								{
									//Check whether the key is available in the selected item keys
									//if yes then get the blob keys
									if (SelectedItemKeys.Length == 0
										||
										(
										 SelectedItemKeys.Length > 0 && ("|" + SelectedItemKeys + "|").IndexOf("|" + xnItem.Attributes["Key"].Value + "|") >= 0
										)
										)
									{
										//Get the blob nodes
										XmlNode xnBlob = xnItem.SelectSingleNode("Items");
										if (xnBlob != null)
										{
											// Blob keys come from the item's own Items child node.
											sKeys = GetBlobKeys(xnBlob);
											DornenoGlobal.AddStringToList(ref sResult, sKeys, "|");
											//Fill hash table with blob keys and case keys
											if (sKeys.Length > 0 && m_htWFLinkInstanceKeys != null)
											{
												string[] arKeys = sKeys.Split('|');
												foreach (string sKey in arKeys)
												{
													if (sKey.Length > 0)
													{
														// A blob found under several items keeps the first
														// item's key.
														if (!m_htWFLinkInstanceKeys.Contains(sKey))
															m_htWFLinkInstanceKeys.Add(sKey, xnItem.Attributes["Key"].Value);
													}
												}
											}
										}
									}
								}

								if (sResult.Length > 0)
									if (sResult.EndsWith("|"))
										sResult = sResult.Substring(0, sResult.Length - 1);
							}

								// For blob items we don't have to filter the result
							else
							{
								// A BLOB report takes every key under Items without checking
								// SelectedItemKeys.
								sKeys = GetBlobKeys(xnItems);
								DornenoGlobal.AddStringToList(ref sResult, sKeys, "|");

								// Remove trailing separator
								if (sResult.Length > 0)
									if (sResult.EndsWith("|"))
										sResult = sResult.Substring(0, sResult.Length - 1);
							}
						}
					}
				}
			}
			catch (Exception errMe)
			{
				Trace.WriteLine(errMe);
			}

			return sResult;
		}
		#endregion
		#endregion
	}
}
