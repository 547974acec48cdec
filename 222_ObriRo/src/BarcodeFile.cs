/*
 * Takes the output of a finished scan batch, described by an INI-style DSI file, and files its
 * pages in Dorneno or in a failure folder. The page files and barcodes come from the DSI; the
 * barcodes decide whether the pages become a new blob under a matched item, replace an existing
 * blob's PDF, or go to a QR splitter page. When no item accepts the pages, they are written as a
 * TIFF or PDF next to an XML file that gives the reason. The constructor attaches handlers to the
 * scan monitor's events, and barcode lookups are cached in a dictionary that lives as long as the
 * instance. Except when an exception is caught, each run deletes the DSI and its page files at the
 * end.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Text;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.MiraTix;
using Dorneno.GaltaNia;
using Dorneno.Scanning;

namespace ObriRo
{
	public class BarcodeFile : IDisposable
	{
		private App m_App;
		private ScanJobMonitor m_Monitor = null;
		/// <summary>
		/// Maps a barcode string to its resolved BarcodeItemData; it is created lazily by
		/// IsItemBarcode and filled only on successful lookups, so unknown barcodes are queried
		/// again every time they appear.
		/// </summary>
		private HybridDictionary m_hdEmailBarcodeItemData = null;

        /// <summary>
        /// Always hooks barcode validation, but only hooks whole-batch processing when
        /// bProcessDsiFile is true, so the same class can serve as a validator alone.
        /// </summary>
        public BarcodeFile(App app, ScanJobMonitor monitor, bool bProcessDsiFile)
		{
			m_App = app;
			m_Monitor = monitor;
            if (bProcessDsiFile)
            {
                m_Monitor.OnScanBatchComplete += new ScanJobMonitor.ScanBatchComplete(ProcessDsiFile);
            }
			m_Monitor.OnValidateBarcode += new ScanJobMonitor.ValidateBarcode(ValidateItemBarcode);
		}

		/// <summary>
		/// Only clears m_App; after this AddBlob returns null because of its m_App check.
		/// </summary>
		public void Dispose()
		{
			m_App = null;
		}

		~BarcodeFile()
		{
			Dispose();
		}

		/// <summary>
		/// Entry point for a completed batch; this is the first attempt, so bInsideRetry is false
		/// and one barcode re-read of the output TIFF is still allowed.
		/// </summary>
		public void ProcessDsiFile(String sDsiFile, BarcodeConfig oBarcodeWatcherConfig)
		{
			String[] asBarcodes = BarcodeFile.GetBarcodes(sDsiFile);
			ProcessDsiFileBarcodes(sDsiFile, oBarcodeWatcherConfig, asBarcodes, false);
		}

		/// <summary>
		/// Picks one route: no usable pages, a plain item barcode (only when PrintAndScanFolder is
		/// on), or a QR splitter barcode. Anything not accepted falls through to the failure output
		/// below. Exceptions are only traced, so on that path the scan files are left in place.
		/// </summary>
		private void ProcessDsiFileBarcodes(String sDsiFile, BarcodeConfig oBarcodeWatcherConfig, String[] asBarcodes, bool bInsideRetry)
		{
			try
			{
				bool bValidBarcode = (asBarcodes != null) && (asBarcodes.Length > 0);
				bool bRetry = false;
				// QR routing depends only on the first barcode's suffix: "…|QR" or "…|QRS" gives
				// true, and "12345" gives false even if a later barcode is a QR code.
				bool bSuccess = bValidBarcode && (asBarcodes[0].EndsWith("|QR") || asBarcodes[0].EndsWith("|QRS"));

				bool bTriggerScanMonitor = false;
				String sFailReason = String.Empty;

				// Zero turns off size-based empty-page filtering in GetPages; only zero-length
				// pages are then dropped.
				int iEmptyTiffPageSize = 0;
				if (oBarcodeWatcherConfig != null)
				{
					iEmptyTiffPageSize = oBarcodeWatcherConfig.EmptyPageSize;
				}
				String[] asScanPages = BarcodeFile.GetPages(sDsiFile, iEmptyTiffPageSize);
				if ((asScanPages == null) || (asScanPages.Length == 0))
				{
					sFailReason = "No non-empty scan pages found (empty page size: " + iEmptyTiffPageSize + ")";
				}
				else if (bValidBarcode && !bSuccess && (oBarcodeWatcherConfig != null) && oBarcodeWatcherConfig.PrintAndScanFolder)
				{
					BarcodeItemData bid;
					if (FindItemFromBarcodes(asBarcodes, out bid))
					{
						IGaltaNia item = null;
						String itemtype = null;
						bool bAddBlob = true;

						// The item loaded here is reused by the replace step below, so it is
						// fetched at most once.
						if (oBarcodeWatcherConfig.CheckForDuplicateScans)
						{
							itemtype = m_App.Item.GetItemType(bid.ItemKey);
							item = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(bid.ItemKey, m_App, itemtype);

							// Duplicates are dropped silently: the files are deleted and no
							// failure XML or output file is written.
							if (FirstScanPageIsDuplicate(oBarcodeWatcherConfig, item, asScanPages))
							{
								Trace.WriteLine(String.Format("Duplicate scan detected for item {0} with barcode(s) {1}", item.ItemKey, String.Join(", ", asBarcodes)), "WARNING");

								// Scans are duplicates. Ignore these scans.
								DeleteScanFiles(sDsiFile, asScanPages);
								return;
							}
						}

						// A replace is attempted only when the item's type is in FileMainItemTypes
						// (matched with surrounding pipes, so "DOC" cannot match inside "DOCX"),
						// the item has exactly one BLOB, and that blob is neither a scan nor
						// flagged in BOL8. On success the pages become a PDF handed to that blob
						// and no new blob is added.
						if (oBarcodeWatcherConfig.ReplaceOriginalFile)
						{
							if (itemtype == null)
							{
								itemtype = m_App.Item.GetItemType(bid.ItemKey);
							}

							if (m_App.FileMainItemTypes.IndexOf("|" + itemtype + "|") >= 0)
							{
								if (item == null)
								{
									item = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(bid.ItemKey, m_App, itemtype);
								}
								if ((item != null) && item.Exists)
								{
									String[] asBlobKeys = item.GetRelItemKeys("BLOB", true, Dorneno.GaltaNia.GaltaNia.ItemRelIncludeRecords.Default);
									if ((asBlobKeys != null) && (asBlobKeys.Length == 1))
									{
										IGaltaNiaBlob blob = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(asBlobKeys[0], m_App) as IGaltaNiaBlob;
										if ((blob != null) && blob.Exists && !blob.IsScan && !Convert.ToBoolean(DornenoGlobal.ConvertNullToBool(blob.ItemDataRow["BOL8"])))
										{
											// The PDF is named after the blob's file name plus
											// ".PDF" in OutputPath, and any file already there is
											// removed first.
											String sPdfPath = DornenoGlobal.AssemblePath(oBarcodeWatcherConfig.OutputPath, Path.GetFileName(blob.FileName) + ".PDF");
											if (File.Exists(sPdfPath))
											{
												File.Delete(sPdfPath);
											}

											if (CreatePDF(m_App, String.Empty, sPdfPath, asScanPages))
											{
												bAddBlob = false;
												blob.ProcessConvertedPdf(sPdfPath);
											}
											else
											{
												// On failure bAddBlob stays true, so the pages still
												// get stored as a new blob and this reason is only
												// reported if that also fails.
												sFailReason = "Failed to replace blob with pdf. Scans are added as new blob. ItemKey: " + blob.ItemKey;
											}
										}
									}
								}
							}
						}

						if (bAddBlob)
						{
							// AddBlob returns the parent item rather than the blob, so item now
							// refers to whatever item received the new blob; null means storing
							// failed.
							item = AddBlob(bid.ItemKey, bid.ItemType, asScanPages);
						}
						if (item != null)
						{
							bTriggerScanMonitor = true;
							
							// The item is committed only when the configured field was actually
							// assigned.
							if (SetMainItemField(item, oBarcodeWatcherConfig.SetMainItemField, oBarcodeWatcherConfig.SetMainItemValue))
							{
								item.Commit();
							}
						}
						else
						{
							sFailReason = "Failed to store scan pages in Dorneno";
						}
					}
					else
					{
						sFailReason = "Could not find matching item by barcode";
					}
				}
				else if (bValidBarcode && bSuccess)
				{
					// We already checked barcodes were not NULL
					// use the first as the prefix
					String sPrefix = asBarcodes[0];

					// Take the part of the barcode string before the first '|'
					sPrefix = sPrefix.Split('|')[0];

					// Double check if the prefix we just read from the barcode string actually is a splitter
					if (sPrefix.Length == 32 && String.Compare(m_App.Item.GetItemType(sPrefix), "QRSPLITTERPAGE") == 0)
					{
						// Find the splitter page item
						IGaltaNiaQrSplitterPage sp = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sPrefix, m_App, "QRSPLITTERPAGE") as IGaltaNiaQrSplitterPage;
						// Only a 32-character prefix whose item type is QRSPLITTERPAGE gets here;
						// for "key|QRS" the prefix is everything before the first pipe.
						if (sp != null && sp.Exists)
						{
							// Pass the scan output to that item so QR Splitter Page will know what to do with it

							IGaltaNia sp_item = sp.ProcessScanOutput(asScanPages);
							// The splitter page decides the target item, and the pages are then
							// stored as a new blob under that target.
							if (sp_item != null)
							{
								sp_item = AddBlob(sp_item.ItemKey, sp_item.ItemType, asScanPages);

								bTriggerScanMonitor = (sp_item != null);
								if (!bTriggerScanMonitor)
								{
									sFailReason = "Failed to store scan pages in Dorneno";
								}
							}
							else
							{
								sFailReason = "Failed to store scan pages in Dorneno";
							}
						}
						else
						{
							sFailReason = "Could not find matching item by barcode";
						}
					}
					else
					{
						sFailReason = sPrefix + " is not recognized as a QR splitter page code.";
					}
				}
				// Runs whenever no item took the pages (duplicates have already returned). A
				// missing reason with no barcode is the only case that allows a retry, and only on
				// the first pass.
				if (!bTriggerScanMonitor && (oBarcodeWatcherConfig != null))
				{
					if ((sFailReason.Length == 0) && !bValidBarcode)
					{
						sFailReason = "NOBARCODE or Wrong barcode";
						bRetry = !bInsideRetry; // try to analyze the tiff.
					}
					// A barcode with print-and-scan disabled sends the output to OutputPath;
					// otherwise it goes to FailedPath. For example, a valid barcode whose item is
					// not found while PrintAndScanFolder is on goes to FailedPath.
					String sFailPath = bValidBarcode && !oBarcodeWatcherConfig.PrintAndScanFolder ? oBarcodeWatcherConfig.OutputPath : oBarcodeWatcherConfig.FailedPath;

					String sXmlFileInTemp = CreateBarcodeXmlFile(sFailPath, asBarcodes, ".tmp", sFailReason);
					// The temp XML name without its extension is the shared base, so the .pdf/.TIF
					// and the final .xml end up with matching names.
					String sXmlFileOut = DornenoGlobal.AssemblePath(sFailPath, Path.GetFileNameWithoutExtension(sXmlFileInTemp));
					if ((asScanPages != null) && (asScanPages.Length > 0))
					{
						if (oBarcodeWatcherConfig.WritePdfToOutputDirectories)
						{
							// Write the XML and the PDF files to the outputdirectories.
							CreatePDF(m_App, sDsiFile, sXmlFileOut + ".pdf", asScanPages);
						}
						else
						{
							String sTif = sXmlFileOut + ".TIF";
							CreateMultiPageTiff(sDsiFile, sTif, asScanPages);

							// The retry is skipped when the monitor reports invalid barcodes for
							// the batch.
							bRetry = bRetry && ((m_Monitor == null) || (m_Monitor.InvalidBarcodes <= 0));
							if (bRetry)
							{
								ArrayList foundbarcodes = new ArrayList();
								// Re-reads barcodes from the first page of the combined TIFF. On a
								// hit the outputs are discarded and the method recurses with
								// bInsideRetry true, which allows at most one retry. The recursive
								// call deletes the scan files itself, hence the return.
								if (BarcodeImaging.ScanFirstPage(ref foundbarcodes, sTif) > 0)
								{
									//delete output...
									String sFileName = Path.GetFileName(sTif);
									Trace.WriteLine("Recognized barcode in failed tiff upon retry: " + (sFileName));
									asBarcodes = foundbarcodes.ToArray(typeof(String)) as String[];
									DornenoFso.DeleteFile(sTif);
									if (File.Exists(sXmlFileInTemp))
									{
										DornenoFso.DeleteFile(sXmlFileInTemp);
									}
									ProcessDsiFileBarcodes(sDsiFile, oBarcodeWatcherConfig, asBarcodes, true);
									return;
								}
							}
						}
					}
					// The XML only becomes visible under .xml after the page output exists,
					// because it is written under a temp extension first.
					if (File.Exists(sXmlFileInTemp))
					{
						DornenoFso.MoveFile(sXmlFileInTemp, sXmlFileOut + ".xml");
					}
				}
				// Reached on success and on failure alike; by now the pages have been copied into
				// a blob, a PDF or a TIFF.
				BarcodeFile.DeleteScanFiles(sDsiFile, asScanPages);
			}
			catch (Exception exc)
			{
				Trace.Write(exc);
			}
		}

		/// <summary>
		/// Compares the newest BOL1-flagged BLOB of the item, optionally restricted to a recent
		/// time window, with the new batch. The first scan page of that blob is extracted and its
		/// hash is compared with the hash of the first new page. Any missing piece or exception
		/// yields false.
		/// </summary>
		private bool FirstScanPageIsDuplicate(BarcodeConfig oBarcodeWatcherConfig, IGaltaNia diMainItem, String[] asScanPages)
		{
			try
			{
				if ((diMainItem != null) && diMainItem.Exists)
				{
					GetRelItemKeysParameters oParameters = new GetRelItemKeysParameters();
					oParameters.OrderBy = "I.ITEM_TIMESTAMP DESC";
					// Ignore scans that were modified(ocr'ed) by the scanoperator as a duplicate. Another scan of the same page with OCR result must be processable.
					oParameters.ItemFilterCondition = "I.BOL1='1'";
					// With a period of 30, only blobs timestamped at or after now minus 30 minutes
					// are considered; zero or less means no time limit.
					if (oBarcodeWatcherConfig.DuplicateCheckPeriodInMinutes > 0)
					{
						String sTimestamp = DornenoGlobal.TimestampString(DateTime.Now.AddMinutes(-oBarcodeWatcherConfig.DuplicateCheckPeriodInMinutes));
						oParameters.ItemFilterCondition += " AND I.ITEM_TIMESTAMP >= " + m_App.DataConn.SqlEncode(sTimestamp);
					}

					oParameters.MaxKeys = 1;
					String[] asBlobKeys = diMainItem.GetRelItemKeys("BLOB", String.Empty, true, oParameters);
					if ((asBlobKeys != null) && (asBlobKeys.Length == 1))
					{
						IGaltaNiaBlob blob = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(asBlobKeys[0], m_App) as IGaltaNiaBlob;
						if (blob.IsScan)
						{
							IGaltaNiaScan[] scans = blob.GetScanPages(true);
							if ((scans != null) && (scans.Length > 0))
							{
								String sTiffPage1 = EvtaDorFile.GetTempFileName(oBarcodeWatcherConfig.WorkPath);
								if (scans[0].ExtractTiff(sTiffPage1))
								{
									FileHash fileHash1 = new FileHash(sTiffPage1, true, false);
									FileHash fileHash2 = new FileHash(asScanPages[0], true, false);

									// The extracted temp TIFF is removed only after both hashes
									// are taken; an exception before this point leaves it behind.
									bool bDuplicate = (String.Compare(fileHash1.GetHash(true), fileHash2.GetHash(true)) == 0);
									DornenoFSO.DeleteFile(sTiffPage1);

									return bDuplicate;
								}
							}
						}
					}
				}
			}
			catch (Exception exc)
			{
				Trace.Write(exc);
			}

			return false;
		}

		/// <summary>
		/// Read-only result of a barcode lookup, and the value type cached in
		/// m_hdEmailBarcodeItemData.
		/// </summary>
		public class BarcodeItemData
		{
			private String m_sBarcode;
			private String m_sItemKey;
			private String m_sItemType;

			public BarcodeItemData(String sBarcode, String sItemKey, String sItemType)
			{
				m_sBarcode = sBarcode;
				m_sItemKey = sItemKey;
				m_sItemType = sItemType;
			}

			public String Barcode
			{
				get
				{
					return m_sBarcode;
				}
			}

			public String ItemKey
			{
				get
				{
					return m_sItemKey;
				}
			}

			public String ItemType
			{
				get 
				{
					return m_sItemType;
				}
			}
		}

		/// <summary>
		/// Assigns the configured value to a field of the item's data row without committing; the
		/// caller commits when this returns true. The field name and the value must both be
		/// non-empty and the field must be an item field, otherwise false.
		/// </summary>
		public static bool SetMainItemField(IGaltaNia diMainItem, String sMainItemField, String sMainItemValue)
		{
			try
			{
				if ((sMainItemField != null) && (sMainItemField.Length > 0) && (sMainItemValue != null) && (sMainItemValue.Length > 0))
				{
					if (diMainItem.Application.Item.IsItemField(sMainItemField))
					{
						Object oValue = sMainItemValue;
						switch (App.ItemFieldType(sMainItemField))
						{
							case App.FieldType.Bol:
								// Boolean fields take only a one-character value such as "1";
								// "true" is rejected.
								if (sMainItemValue.Length != 1)
								{
									Trace.WriteLine(String.Format("Value {0} specified in SETMAINITEMVALUE configuration cannot be set in field {1}.", sMainItemValue, sMainItemField));
									return false;
								}
								break;

							case App.FieldType.Num:
								oValue = DornenoGlobal.ConvertStrToNum(sMainItemValue);
								break;

							case App.FieldType.Date:
								// In case the fieldtype is something like datetime convert to the correct format datetime
								oValue = DornenoDate.StringToDate(sMainItemValue);
								break;
						}

						if (diMainItem.ItemDataRow != null)
						{
							diMainItem.ItemDataRow[sMainItemField] = oValue;
							Trace.WriteLine(String.Format("Field {0} was set to value {1} in item {2} (book {3}).", sMainItemField, oValue.ToString(), diMainItem.ItemKey, diMainItem.ParentItem));
							return true;
						}
					}
					else
					{
						Trace.WriteLine(String.Format("Field {0} specified in SETMAINITEMFIELD configuration is not an item field.", sMainItemField));
					}
				}
			}
			catch (Exception exc)
			{
				Trace.Write(exc);
			}

			return false;
		}

		/// <summary>
		/// Handler for the monitor's validation event; the lookup result is discarded, but a
		/// successful lookup still fills the cache for later batches.
		/// </summary>
		private bool ValidateItemBarcode(String sBarcode, BarcodeConfig bcBarcodeConfig)
		{
			BarcodeItemData bid;

			return IsItemBarcode(sBarcode, bcBarcodeConfig, out bid);
		}

		/// <summary>
		/// Returns the first barcode that resolves, so barcode order decides the item; bid is null
		/// when none match.
		/// </summary>
		public bool FindItemFromBarcodes(String[] asBarcodes, out BarcodeItemData bid)
		{
			bid = null;

			foreach (String sBarcode in asBarcodes)
			{
				if (IsItemBarcode(sBarcode, null, out bid))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Resolution order: cache; a barcode whose own item type is QRSPLITTERPAGE is used as its
		/// key; FindItemByBarcode; finally a non-deleted CONTAINER whose TEXT2 equals the barcode.
		/// Only hits are cached.
		/// </summary>
		public bool IsItemBarcode(String sBarcode, BarcodeConfig bcBarcodeConfig, out BarcodeItemData bid)
		{
			if (m_hdEmailBarcodeItemData == null)
			{
				m_hdEmailBarcodeItemData = new HybridDictionary();
			}
			bid = m_hdEmailBarcodeItemData[sBarcode] as BarcodeItemData;

			if (bid == null)
			{
				String sItemKey = null;
				String sItemType = null;

				sItemType = m_App.Item.GetItemType(sBarcode);


				// If the item type is "QRSPLITTERPAGE" 
				// we presume that the sBarcode refers to an item key
				if (String.Compare(sItemType, "QRSPLITTERPAGE", true) == 0)
				{
					sItemKey = sBarcode;
				}


				if ((sItemKey == null) && !m_App.Item.FindItemByBarcode(sBarcode, out sItemKey, out sItemType))
				{
					String sWhere = m_App.Item.FileMainItemTypesSQLCondition(false);

					String sSQL = "SELECT ITEM_KEY FROM ITEM WHERE ITEMTYPE_KEY='CONTAINER'";
					if (sWhere.Length > 0)
					{
						// sWhere is appended directly after the column name, so it has to carry
						// its own comparison or IN clause.
						sSQL += " AND ITEMTYPE_KEY2" + sWhere;
					}
					sSQL += " AND TEXT2=" + m_App.DataConn.SqlEncode(sBarcode) + " AND ITEM_DELETED IS NULL";

					sItemKey = m_App.DataConn.SqlFirstString(sSQL);
					if (sItemKey.Length > 0)
					{
						sItemType = "CONTAINER";
					}
				}

				if (sItemKey.Length > 0)
				{
					bid = new BarcodeItemData(sBarcode, sItemKey, sItemType);
					m_hdEmailBarcodeItemData.Add(sBarcode, bid);
				}
			}

			return (bid != null);
		}

		/// <summary>
		/// Builds a small XML with one barcodep1bN element per barcode (two barcodes give
		/// barcodep1b1 and barcodep1b2) plus a failed element with the reason, all escaped. It
		/// returns a temp file path that carries the given extension.
		/// </summary>
		private String CreateBarcodeXmlFile(String sOutputPath, String[] asBarcodes, String sTempExtension, String sError)
		{
			String sXmlFile = EvtaDorFile.GetTempFileName(sOutputPath, sTempExtension);
			StringBuilder sbXmlContent = new StringBuilder("<root>");
			if ((asBarcodes != null) && (asBarcodes.Length > 0))
			{
				for (int i = 0; i < asBarcodes.Length; ++i)
				{
					String sTagName = "barcodep1b" + (i + 1);
					sbXmlContent.Append("  <" + sTagName + ">" + System.Security.SecurityElement.Escape(asBarcodes[i]) + "</" + sTagName + ">\n");
				}
			}
			sbXmlContent.Append("<failed>" + System.Security.SecurityElement.Escape(sError) + "</failed></root>" + Environment.NewLine);

			DornenoFso.WriteText(sXmlFile, sbXmlContent.ToString());

			return sXmlFile;
		}

		/// <summary>
		/// For a CONTAINER key, a new main item of the container's ItemType2 is created and becomes
		/// the parent. For a BLOB key, that blob's parent is used. The parent must be a main item
		/// type; a new BLOB under it stores the pages, and it is deleted again if nothing was
		/// stored. Returns the parent item.
		/// </summary>
		public IGaltaNia AddBlob(String sItemKey, String sItemType, String[] asScanPages)
		{
			IGaltaNia itemFound = null;
			if (m_App != null)
			{
				if (String.Compare(sItemType, "CONTAINER", true) == 0)
				{
					sItemType = m_App.Item.GetItemType2(sItemKey);
					if (m_App.FileMainItemTypes.IndexOf("|" + sItemType + "|") >= 0)
					{
						itemFound = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType(sItemType);
						itemFound.Application = m_App;
						if (itemFound.NewItem(sItemKey, sItemType))
						{
							itemFound.Commit();
							sItemKey = itemFound.ItemKey;
						}
					}
				}
				else if (String.Compare(sItemType, "BLOB", true) == 0)
				{
					sItemKey = m_App.Item.GetItemParent(sItemKey);
					sItemType = m_App.Item.GetItemType(sItemKey);
				}

				// Reached by all three item-type cases, so a CONTAINER whose ItemType2 is not a
				// main type also ends here with null.
				if (m_App.FileMainItemTypes.IndexOf("|" + sItemType + "|") < 0)
				{
					Trace.WriteLine("Item type " + sItemType + " of item key " + sItemKey + " cannot be a BLOB parent");
					return null;
				}

				// Create blob
				IGaltaNiaBlob item = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType("BLOB") as IGaltaNiaBlob;
				if (item != null)
				{
					item.Application = m_App;
					if (item.NewItem(sItemKey, "BLOB"))
					{
						// Scans are stored here
						String[] asScanFiles = item.StoreScan(asScanPages);
						if ((asScanFiles == null) || (asScanFiles.Length == 0))
						{
							Trace.WriteLine("Failed to store scan pages in document [" + sItemKey + "]");												
							item.DeleteItem();
							return null;
						}
						else
						{
							Trace.WriteLine("Successfully stored scan pages in document [" + sItemKey + "] with new key [" + item.ItemKey + "]");
							if (itemFound == null)
							{
								itemFound = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, m_App, sItemType);
							}
							return itemFound;
						}
					}
					Trace.WriteLine("Unable to create new item");
				}
				else
				{
					Trace.WriteLine("parent item returned NULL");
				}
			}

			return null;
		}

		/// <summary>
		/// Exceptions from the imaging call become false; the caller does not check the result.
		/// </summary>
		private bool CreateMultiPageTiff(String sDsiFile, String sTiff, String[] asScanPages)
		{
			try
			{
				return Dorneno.MiraTix.Imaging.CreateMultiPageTiff(sTiff, asScanPages);
			}
			catch (Exception exc)
			{
				Trace.Write(exc);
			}

			return false;
		}

		/// <summary>
		/// Each page gets a new PDF page, and its image is set only when the page is not itself a
		/// PDF. Page-level failures are only traced.
		/// </summary>
		public static bool CreatePDF(App app, String sDsiFile, String sPDF, String[] asScanPages)
		{
			try
			{
				using (PdfaWriter docPdf = new PdfaWriter(sPDF))
				{
					app.Config.ConfigurePdfaWriter(docPdf);
					docPdf.DisplayHeaders = false;
					docPdf.SkipInputImageDeletion = false;

					docPdf.BeginDocument();

					foreach (String sPage in asScanPages)
					{
						if (!docPdf.NewPage(sPage))
						{
							Trace.WriteLine("PdfaWriter.NewPage returned false for " + sPage);
						}
						if (!docPdf.PageImageIsPdf && !docPdf.SetPageImage(sPage))
						{
							Trace.WriteLine("PdfaWriter.SetPageImage failed for " + sPage);
						}
						docPdf.ClearPageImage();
					}

					docPdf.EndDocument();
				}

				// Success is judged by checking the written file after the writer is disposed, so
				// traced page failures do not by themselves produce false.
				return DornenoGlobal.IsPDF(sPDF);
			}
			catch (Exception exc)
			{
				Trace.Write(exc);
			}

			return false;
		}

		/// <summary>
		/// Removes the DSI, each page and each page's ".tmp" sibling. The inner try lets one locked
		/// page be traced without stopping the rest.
		/// </summary>
		public static void DeleteScanFiles(String sDsiFile, String[] asScanPages)
		{
			try
			{
				if (File.Exists(sDsiFile))
				{
					File.Delete(sDsiFile);
				}

				for (int i = 0; i < asScanPages.Length; ++i)
				{
					try
					{
						if (File.Exists(asScanPages[i] + ".tmp"))
						{
							File.Delete(asScanPages[i] + ".tmp");
						}
						if (File.Exists(asScanPages[i]))
						{
							File.Delete(asScanPages[i]);
						}
					}
					catch (Exception exc)
					{
						Trace.Write(exc);
					}
				}
			}
			catch (Exception exc)
			{
				Trace.Write(exc);
			}
		}

		/// <summary>
		/// Reads the page count from INFO/Pages and builds page names for indices 0 to count-1.
		/// Missing files are skipped; zero-length files, and TIFFs smaller than iEmptyTiffPageSize
		/// when it is positive, are deleted. Returns null when the DSI is missing, the count is
		/// zero or an error occurs, but can return an empty array.
		/// </summary>
		public static String[] GetPages(String sDsiFile, int iEmptyTiffPageSize)
		{
			try
			{
				if (File.Exists(sDsiFile))
				{
					// The leading "0" makes an empty entry parse as 0, while "3" becomes "03",
					// which is still 3.
					int iPages = DornenoGlobal.ConvertNullToInt32("0" + DornenoFso.ReadIniFile(sDsiFile, "INFO", "Pages"));
					if (iPages > 0)
					{
						ArrayList alPages = new ArrayList(iPages);
						String sPath = Path.GetDirectoryName(sDsiFile);
						String sBasename = Path.GetFileNameWithoutExtension(sDsiFile);

						for (int i = 0; i < iPages; ++i)
						{
							String sFile = DornenoGlobal.AssemblePath(sPath, ScanJob.GetScanPageFileName(sBasename, i));

							if (File.Exists(sFile))
							{
								var length = (int)DornenoFso.FileLength(sFile);

								if (length == 0 || ((iEmptyTiffPageSize > 0) && DornenoGlobal.IsTiff(sFile) && (length < iEmptyTiffPageSize)))
								{
									Trace.WriteLine(Path.GetFileName(sFile) + " is an empty page.");
									DornenoFso.DeleteFile(sFile);
								}
								else
								{
									alPages.Add(sFile);
								}
							}
						}
						return (String[])alPages.ToArray(typeof(String));
					}
				}
			}
			catch (Exception exc)
			{
				Trace.Write(exc);
			}

			return null;
		}

		/// <summary>
		/// Reads the count from INFO/Barcodes, then keys "1" to count from BARCODES. Empty entries
		/// are skipped, so the array can be shorter than the count, and null comes back when the
		/// count is zero or the DSI is missing.
		/// </summary>
		public static String[] GetBarcodes(String sDsiFile)
		{
			try
			{
				if (File.Exists(sDsiFile))
				{
					int iBarcodes = DornenoGlobal.ConvertNullToInt32("0" + DornenoFso.ReadIniFile(sDsiFile, "INFO", "Barcodes"));
					if (iBarcodes > 0)
					{
						ArrayList alBarcodes = new ArrayList(iBarcodes);
						for (int i = 0; i < iBarcodes; ++i)
						{
							String sBarcode = DornenoFso.ReadIniFile(sDsiFile, "BARCODES", (i + 1).ToString());
							if (sBarcode.Length > 0)
							{
								alBarcodes.Add(sBarcode);
							}
						}
						return (String[])alBarcodes.ToArray(typeof(String));
					}
				}
			}
			catch (Exception exc)
			{
				Trace.Write(exc);
			}

			return null;
		}
	}
}
