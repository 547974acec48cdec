/*
 * Exports and describes the stored file behind an item. For scans, page images are taken either
 * from database storage or from offsets inside a DSC file, optionally rotated and OCR'd, and
 * written one page at a time to a PdfaWriter together with markings, sticky notes and a QR image.
 * GetScanMarkingsData is meant to run once per export, and its table is then passed to
 * AddScanToPdf for each page. The rest resolves the item's file name, size, dates and existence,
 * reads its bytes, and splits TIFF or PDF input into pages. Results are cached in per-instance
 * fields that UpdateItemKey clears when the object is pointed at another item key.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;
using System.Xml;

using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.EldeTra.Interfaces;
using Dorneno.GaltaNia;
using Dorneno.MiraTix;
using Dorneno.QR;

namespace Dorneno.GaltaNias
{
    /// <summary>
    /// OGaltaNiaBLOB verzorgt de toegang to alle items met een BLOB
    /// (niet INDEX, DOCUMENT of PROFILE)
    /// </summary>
    public partial class OGaltaNiaBlob : GaltaNias.OGaltaNia, IGaltaNiaBlob
	{
		#region members 

        /// <summary>
        /// The statement stops right after IT_PARENT_KEY, so the caller must append either "=key"
        /// or " IN (...)" before adding the suffix below.
        /// </summary>
        private const string mSQL_Select_Markings = "SELECT IT_PARENT_KEY, ITEM_CREATED_BY, ITEM_KEY, ITEMTYPE_KEY, NUM1, NUM2, NUM3, NUM4 FROM ITEM WHERE IT_PARENT_KEY";
        /// <summary>
        /// The suffix keeps only undeleted MARKING and STICKYNOTE rows and sorts them by parent,
        /// type and key.
        /// </summary>
        private const string mSQL_From_Markings = " AND ITEMTYPE_KEY IN ('MARKING','STICKYNOTE') AND ITEM_DELETED IS NULL ORDER BY IT_PARENT_KEY, ITEMTYPE_KEY, ITEM_KEY";
		
		#endregion members 

		#region functions 
		/// <summary>
		/// Returns a DataTable with all markings and stickynotes belonging to the given datatable (containing ItemKeys)
		/// </summary>
		/// <param name="dtScans"></param>
		/// <returns></returns>
		private DataTable GetScanMarkingsData(DataTable dtScans)
		{
			// The method returns null when there are no scans or when the query returns no rows,
			// so callers must check for null before filtering.
			DataTable dtMarkings = null;
			if (dtScans.Rows.Count > 0)
			{
				StringBuilder sbSQL = new StringBuilder(mSQL_Select_Markings);
				// With a single scan a plain equality is used instead of an IN list.
				if (dtScans.Rows.Count == 1)
				{
					// equals
					sbSQL.Append("=" + Application.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(dtScans.Rows[0]["ITEM_KEY"])));
				}
				else
				{
					// in(x,y,z)
					sbSQL.Append(" IN (");
					// With 100 or more scans on a real database, a subselect replaces the literal
					// list. The subselect reads this item's own undeleted SCAN children, not the
					// keys held in dtScans.
					if (Application.DataConn.DbType != DbProvider.None
						&& dtScans.Rows.Count >= 100)
					{
						string subSelect = "SELECT ITEM_KEY FROM ITEM WHERE IT_PARENT_KEY=" + Application.DataConn.SqlEncode(ItemKey)
							+ " AND ITEMTYPE_KEY='SCAN' AND ITEM_DELETED IS NULL";
						// The index hint steers the subselect to the SCANPARENT index, which is
						// the same index the main query is run with.
						sbSQL.Append(Application.DataConn.AddIndexHint(subSelect, Index.SCANPARENT));
					}
					else
					{
						// Each encoded key is followed by a comma, which leaves one comma too many
						// before the closing bracket.
						foreach (DataRow rCurrent in dtScans.Rows)
						{
							sbSQL.Append(Application.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(rCurrent["ITEM_KEY"])) + ",");
						}
					}
					sbSQL.Append(")");

					// This drops the trailing comma. It only matches when the last encoded key
					// ends in a single quote, as in "'A','B',)" becoming "'A','B')".
					sbSQL.Replace("',)", "')");
				}
				sbSQL.Append(mSQL_From_Markings);

				DataSet dsMarkings = new DataSet("MARKINGS");
                // The result goes into the MARKINGS table of a fresh DataSet, and Tables[0] is
                // then read as that table.
                Application.DataConn.SqlQuery(sbSQL.ToString(), dsMarkings, "MARKINGS", Index.SCANPARENT);

				if (dsMarkings.Tables.Count > 0
					&& dsMarkings.Tables[0].Rows.Count > 0)
				{
					dtMarkings = dsMarkings.Tables[0];
				}
			}
			return dtMarkings;
		}
        /// <summary>
        /// Append TIF to PDF, use PdfaWriter
        /// </summary>
        /// <param name="pw"></param>
        /// <param name="dr"></param>
        /// <param name="sDSC"></param>
        /// <returns></returns>
        private bool AddScanToPdf(PdfaWriter pw, DataRow dr, string sDSC, DataTable dtMarkings, int iScanPagesCount)
		{
			// The method returns true only when the page was created by NewPage and, for image
			// pages, SetPageImage also succeeded. Any exception yields false.
			bool bRet = false;
			try
			{
				string sScanKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
				string sUrl = DornenoGlobal.AssembleURL(Application.Config.AspxSite, "item.aspx?I=");

				string sTIFfile = string.Empty;
				// When extracted pages are kept, the file is named itemKey_scanKey_timestamp.tif
				// under TempPath\ScanPages. Otherwise an anonymous temp file is used.
				if (Application.Config.KeepExtractedScanPages)
				{
					string sScanPagesFolder = DornenoGlobal.AssemblePath(Application.Config.TempPath, "ScanPages");
                    if (!DornenoFso.DirectoryExists(sScanPagesFolder))
					{
                        DornenoFso.CreateDirectory(sScanPagesFolder);
					}
					sTIFfile = DornenoGlobal.AssemblePath(sScanPagesFolder, this.ItemKey + "_" + sScanKey + "_" + DornenoGlobal.TimestampString() + ".tif");
				}
				else
				{
					sTIFfile = EvtaDorFile.GetTempFileName(Application.Config.TempPath);
				}
				
				// With database storage the page binary is written out from DatabaseScan. Without
				// it, the page is cut out of the DSC container at the offset stored in NUM1.
				if (Application.Config.DatabaseFileStorageEnabled)
				{
					if (this.DatabaseScan.ScanPages.Count > 0)
					{
						IDbFileStorageScanPage scanPage = this.DatabaseScan.GetScanPageByItemKey(sScanKey);
						if (scanPage != null)
						{
							scanPage.DBinary.WriteToDisk(sTIFfile);
						}
					}
				}
				else if (DornenoFso.FileExists(sDSC))
				{
					int iOffset = DornenoGlobal.ConvertNullToInt32(dr["NUM1"]);
					int iSize = DornenoGlobal.ConvertNullToInt32(dr["NUM2"]);
					// NUM3 holds the page rotation in degrees, and RotateFile applies it below.
					Rotation = DornenoGlobal.ConvertNullToInt32(dr["NUM3"]);

                    DornenoFso.ExtractTiff(sDSC, iOffset, sTIFfile);
				}

                // If neither source produced a non-empty file, nothing is added to the PDF and the
                // method returns false.
                if (File.Exists(sTIFfile) && DornenoFso.FileLength(sTIFfile) > 0)
				{
					if (Rotation != 0)
					{
						RotateFile(sTIFfile); 
					}

					if (m_bSetPdfInfo)
					{
						//multi-tiff support, set header and footer only for first page
						pw.PageHeaderText = GetScanHeader(false);
						pw.PageFooterText = GetScanFooter();
					}

					// An empty MEMO column means the scan has no stored OCR text yet.
					string sMemo = Application.DataConn.GetBlobColumn("ITEM", "ITEM_KEY", sScanKey, "MEMO");
					//check if ocr enabled and if scan has max pages
					//if scan does not have ocr text, do ocr
					if (Application.Config.AutoOcrScanMaxPages > 0 && sMemo.Length == 0
                        && Application.Config.AutoOcrScanMaxPages >= iScanPagesCount)
					{
						IGaltaNiaScan aScan = new OGaltaNiaScan(sScanKey, Application);
						DornenoOcr aOcr = new DornenoOcr(Application);

						//check PDF and convert to tiff
						if (DornenoGlobal.IsPDF(sTIFfile))
						{
							// A PDF page is renamed so its extension no longer reads .tif, and the
							// PDF OCR route is used for it.
							string sTravelPDF = sTIFfile.ToLower().Replace(".tif", _PDF);
							//rename tiff to travel pdf
							DornenoFSO.MoveFile(sTIFfile, sTravelPDF);
							sTIFfile = sTravelPDF;
							//ocr the image, returns an Xml document
							sMemo = aOcr.OcrPdf(sTIFfile);
						}
						else
						{
							//ocr the image, returns an Xml document
							sMemo = aOcr.OcrTiff(sTIFfile);
						}
						if (sMemo.Length > 0)
						{
							// The fresh OCR result is stored on the scan item, so later exports
							// find it in MEMO and skip OCR.
							aOcr.UpdateOCRData(aScan, sMemo, true);
						}
					}
					if (sMemo.Length > 0)
					{
						string xml = String.Empty;
						// Only a valid XML memo is searched for an OCRTEXT node. For any other
						// memo xml stays empty and the plain-text branch is taken.
						if (Application.Item.IsValidXMLMemo(sMemo))
						{
							xml = Application.Item.GetMemoDataFromXmlText(sMemo, Dorneno.DornenoApp.Item.MemoNode.OCRTEXT);
						}
						// XML text of 13 characters or fewer is treated as holding no usable OCR
						// data, and the memo's plain text is used instead.
						if (xml.Length > 13)  //length '<OCRTEXT/>' tag is 13
						{
							pw.PageOcrTextType = PdfaWriter.OcrTextType.Xml;
							pw.PageOcrText = xml;
						}
						else
						{
							pw.PageOcrTextType = PdfaWriter.OcrTextType.Plain;
							pw.PageOcrText = Application.Item.GetMemoText(sMemo);
						}
					}

					// NewPage consumes the header, footer and OCR text set above, so those
					// properties must be assigned before this call.
					if (!pw.NewPage(sTIFfile))
					{
						Trace.WriteLine("PdfaWriter.NewPage returned false for item " + sScanKey);
					}
					else
					{
						bRet = true;
					}

					// For a page whose image is itself a PDF, SetPageImage and the QR image are
					// skipped.
					if (!pw.PageImageIsPdf)
					{
						if (!pw.SetPageImage(sTIFfile))
						{
							Trace.WriteLine("PdfaWriter.SetPageImage failed for " + sScanKey);
							bRet = false;
						}

						//QR image
						if (m_iCurrentScanPage == 1 && m_bSetPdfInfo)
						{
							//check if QRref or QRparentref is in scanheader
							string sQrItemKey = string.Empty;
							// If the header contains both placeholders, QRPARENTREF wins because
							// it is checked last.
							if (Application.Config.ScanHeader.IndexOf("<QRREF>") >= 0)
							{
								sQrItemKey = ItemKey;
							}
							if (Application.Config.ScanHeader.IndexOf("<QRPARENTREF>") >= 0)
							{
								sQrItemKey = ParentItem;
							}

							//if found, generate qr bitmap and set image to pdf
							if (sQrItemKey.Length > 0)
							{
								SetQrImage(pw, sUrl, sQrItemKey, sScanKey);
							}
						}
					}

					// markings
					if (null != dtMarkings)
					{
						// Markings and sticky notes are added even when NewPage or SetPageImage
						// failed.
						AddScanMarkings(pw, sScanKey, dtMarkings);
						AddScanStickyNotes(pw, sScanKey, dtMarkings);
					}

					// The page image is cleared after each page so the next call starts empty.
					pw.ClearPageImage();
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
				bRet = false;
			}
			return bRet;
		}
		/// <summary>
		/// Rotate the given scan page file according to Rotation
		/// </summary>
		/// <param name="sFile"></param>
		private void RotateFile(string sFile)
		{
			// Only Color32, Grayscale and PDF files are rotated. Any other colour type is left as
			// it is.
			ColorType eType = ImageTransform.GetColorType(sFile);
			if (eType == ColorType.Color32 || eType == ColorType.Grayscale)
			{
			    RotateImage(sFile, Rotation, eType, Application);
			}
			else if (eType == ColorType.PDF)
			{
			    RotatePdf(sFile, Rotation, Application);
			}
		}
		private static void RotateImage(string sFile, int iRotation, ColorType ct, App app)
		{
			try
			{
				string sRotated = EvtaDorFile.GetTempFileName(app.Config.TempPath);
				bool bOk = false;

				Imaging nbmp = new Imaging();
				if (nbmp.BitmapOpen(sFile, true, ct))
				{
					if (nbmp.BitmapPageLock(0))
					{
						// The stored angle is converted for the Imaging call: 90 is passed as -90
						// and 270 as 90, while 180 and any other value pass through unchanged.
						int iImgRotation = iRotation;
						if (iRotation == 90)
						{
							iImgRotation = -90;
						}
						else if (iRotation == 270)
						{
							iImgRotation = 90;
						}
						if (nbmp.BitmapPageRotate(iImgRotation))
						{
							// A save counts as successful only if it reports a colour type other
							// than Unknown. Grayscale pages are saved with the flag set.
							bOk = (nbmp.BitmapSavePage(sRotated, ct == ColorType.Grayscale) != ColorType.Unknown);
						}
						nbmp.BitmapPageUnlock();
					}
					nbmp.BitmapClose();
				}
				if (!bOk)
				{
					//fallback method
					RotateFlipType eRot = RotateFlipType.RotateNoneFlipNone;
					// The fallback runs when any Imaging step failed. Angles other than 90, 180
					// and 270 leave the bitmap unrotated.
					using (Bitmap rbmp = new Bitmap(sFile))
					{
						// The fallback switches on the stored angle, not the value converted for
						// the Imaging call.
						switch (iRotation)
						{
							case 90:
								eRot = RotateFlipType.Rotate90FlipNone;
								break;
							case 180:
								eRot = RotateFlipType.Rotate180FlipNone;
								break;
							case 270:
								eRot = RotateFlipType.Rotate270FlipNone;
								break;
						}
						rbmp.RotateFlip(eRot);
						nbmp.SaveWindowsBitmap(rbmp, sRotated, ColorType.Color32, false);
					}
				}

				//now move the rotated file to the real filename
				System.IO.File.Copy(sRotated, sFile, true);
				System.IO.File.Delete(sRotated);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
		}
		private static void RotatePdf(string sFile, int iRotation, App app)
		{
			DornenoPDFFile _pdf = null;
			try
			{
				// Only the first page of the PDF is rotated, and the result is written to a temp
				// file.
				_pdf= new DornenoPDFFile(sFile);
				string sTmpRotated = EvtaDorFile.GetTempFileName(app.Config.TempPath);
				using (FileStream fs = new FileStream(sTmpRotated, FileMode.OpenOrCreate))
				{
					_pdf.RotatePage(1, iRotation, fs);
				}
				// The PDF is disposed and set to null before the copy-back, so the finally block
				// does not dispose it a second time.
				_pdf.Dispose();
				_pdf = null;
				System.IO.File.Copy(sTmpRotated, sFile, true);
				System.IO.File.Delete(sTmpRotated);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			finally
			{
				if (_pdf != null)
				{
					_pdf.Dispose();
				}
			}
		}
		private void SetQrImage(PdfaWriter pw, string sUrl, string sQrItemKey, string sScanKey)
		{
			try
			{
				// The QR code encodes the item URL followed by the chosen item key. A null bitmap
				// is traced the same way as a failed SetPageQRImage call.
				using (Bitmap bm = QRCode.GenerateQRCode(sUrl + sQrItemKey))
				{
					if (bm == null || !pw.SetPageQRImage(bm))
					{
						Trace.WriteLine("PdfaWriter.SetPageQRImage failed for " + sScanKey);
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
		}
		/// <summary>
		/// Add the markings to the PDF
		/// </summary>
		/// <param name="pw"></param>
		/// <param name="sScanKey"></param>
		/// <param name="dtMarkingsData">TableData containing all markings and stickynotes</param>
		private void AddScanMarkings(PdfaWriter pw, string sScanKey, DataTable dtMarkingsData)
		{
			try
			{
				// get all markings belonging to this scan
				DataView dvResult = new DataView(dtMarkingsData, "IT_PARENT_KEY=" + Application.DataConn.SqlEncode(sScanKey) + " AND ITEMTYPE_KEY='MARKING'", "ITEM_KEY", DataViewRowState.CurrentRows);
				if (dvResult.Count > 0)
				{
					for (int i = 0; i < dvResult.Count; i++)
					{
						DataRow dr = dvResult[i].Row;
						// NUM1 to NUM4 give the left, top, width and height of the rectangle drawn
						// on the page.
						int iLeft = DornenoGlobal.ConvertNullToInt32(dr["NUM1"]);
						int iTop = DornenoGlobal.ConvertNullToInt32(dr["NUM2"]);
						int iWidth = DornenoGlobal.ConvertNullToInt32(dr["NUM3"]);
						int iHeight = DornenoGlobal.ConvertNullToInt32(dr["NUM4"]);
						pw.AddRectangle(iLeft, iTop, iWidth, iHeight);
					}
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
		}
		/// <summary>
		/// Add the stickynotes to the PDF
		/// </summary>
		/// <param name="pw"></param>
		/// <param name="sScanKey"></param>
		/// <param name="dtMarkingsData">TableData containing all markings and stickynotes</param>
		private void AddScanStickyNotes(PdfaWriter pw, string sScanKey, DataTable dtMarkingsData)
		{
			try
			{
				// get all stickynotes belonging to this scan
				DataView dvResult = new DataView(dtMarkingsData, "IT_PARENT_KEY=" + Application.DataConn.SqlEncode(sScanKey) + " AND ITEMTYPE_KEY='STICKYNOTE'", "ITEM_KEY", DataViewRowState.CurrentRows);
				if (dvResult.Count > 0)
				{
					for (int i = 0; i < dvResult.Count; i++)
					{
						DataRow dr = dvResult[i].Row;
						string sMSKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
						// The note text is read per note from that note's own memo.
						string sMemo = Application.Item.GetItemMemo(sMSKey);
						int iLeft = DornenoGlobal.ConvertNullToInt32(dr["NUM1"]);
						int iTop = DornenoGlobal.ConvertNullToInt32(dr["NUM2"]);

						string sCreatedBy = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_CREATED_BY"]);
						if (sCreatedBy.Length > 0)
						{
							// If the creator's user name resolves to a full name, the note is
							// prefixed with that name, a colon and a line break. Otherwise the
							// memo is used unchanged.
							sCreatedBy = Application.Item.GetFullNameFromUserName(sCreatedBy);

							if (sCreatedBy.Length > 0)
							{
								sMemo = sCreatedBy + ":\r\n" + sMemo;
							}
						}

						pw.AddStickyNote(sMemo, iLeft, iTop);
					}
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
		}
		#region IGaltaNiaBlob Members

		public string ToPDF()
		{
			// This overload passes an empty target. CopyBlobToFile uses its return value as the
			// path of the generated PDF.
			return ToPDF(string.Empty);
		}
		/// <summary>
		/// Copy Blob To the Given File,
		/// Is Scan = True previews will be saved as PDF (fast & no background processes), else bytestream will be copied 'as is' from stor/esd file
		/// </summary>
		/// <param name="sTargetFile"></param>
		public void CopyBlobToFile(string sTargetFile)
		{
			try
			{
				// For a remote target, a scan is rendered to a local PDF first and then copied. A
				// local target is written directly.
				if (OriginalFileIsScan)
				{
					if (DornenoFso.IsRemote(sTargetFile))
					{
						DornenoFso.CopyFile(ToPDF(), sTargetFile, true);
					}
					else
					{
						ToPDF(sTargetFile);
					}
				}
				else
				{
					string sFile = GetFileName();
					// No copy is made when there is no file name or when the target is the source
					// itself. Paths are compared case-insensitively.
					if (sFile.Length > 0
						&& string.Compare(sFile, sTargetFile, true) != 0)
					{
                        DornenoFso.CopyFile(sFile, sTargetFile, true);
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
				// Errors are traced and rethrown, unlike in most methods here.
				throw;
			}
		}

		public long GetFileSize()
		{
			// A value of -1 means the size has not been computed yet. UpdateItemKey resets it to
			// -1.
			if (m_lFileSize == -1)
			{
				m_lFileSize = GetFileSize(ItemKey);
			}
			return m_lFileSize;
		}
		public string GetFileName()
		{
			// This cache is refilled only when it is null or empty. UpdateItemKey does not clear
			// it.
			if (m_sCachedFileName == null || m_sCachedFileName.Length == 0)
			{
				m_sCachedFileName = GetFileName(ItemKey);
			}
			return	m_sCachedFileName;
		}
		private void UpdateItemKey(ref string sNewItemKey)
		{
			// The object switches to a new item only when the key differs. A null key keeps the
			// current key but still resets the size and existence caches.
			if (sNewItemKey != this.ItemKey)
			{
				if (sNewItemKey != null)
				{
					this.ItemKey = sNewItemKey;
				}
				m_lFileSize = -1;
				m_iFileExists = -1;
			}
		}
		public string GetFileName(string sItemKey)
		{
			string sRet = string.Empty;

			try
			{
				UpdateItemKey(ref sItemKey);
				// Any exception leaves the result as an empty string.
				sRet = GetFileNameInternal(true, true);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return sRet;
		}

		public string DscFile
		{
			get
			{
				try
				{
					// If TEXT8 is set, the path is built from the item directory. Otherwise
					// ScanRoot is combined with the file name stored in SUBJECT2.
					if (!string.IsNullOrEmpty(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT8"])))
					{
						return AssembleDirWithFileName(GetDirectory(false), true);
					}
					else
					{
						return DscFilePath(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT2"]));
					}
				}
				catch (Exception ex)
				{
					Trace.Write(ex);
				}
				return null;
			}
		}

		public string DscFilePath(string sDSCFile)
		{
			return DornenoGlobal.AssemblePath(Application.Config.ScanRoot, DornenoGlobal.ConvertNullAndTrim(sDSCFile));
		}

		public bool FileExists
		{
			get
			{
				string sCacheKey = "FileExists_" + this.ItemKey;
                // The shared cache can only confirm existence, because a cached false falls
                // through to the per-instance check.
                if (DornenoGlobal.ConvertNullToBool(Application.Cache.InMemoryCache[sCacheKey]))
				{
					return true;
				}

				// m_iFileExists holds -1 for unknown, 0 for missing and 1 for present. It is set
				// to 0 first, so an exception reports the file as missing.
				if (m_iFileExists < 0)
				{
					m_iFileExists = 0;
					try
					{
						if (Application.Config.EnablePredictingFileSizeAndFileLengthUsingDB)
						{
							if (Exists)
							{
								// In prediction mode, a scan counts as existing if NUM2, its page
								// count, is positive. Any other item needs a positive file size.
								m_iFileExists = ((OriginalFileIsScan
									? (DornenoGlobal.ConvertNullToInt32(ItemDataRow["NUM2"]) > 0)	// count pages
									: (GetFileSize() > 0))) ? 1 : 0;									// check file size
							}
							Application.Cache.InMemoryCache[sCacheKey] = (m_iFileExists == 1);

							return (m_iFileExists > 0);
						}

						if (OriginalFileIsScan)
						{
							// for scans we would like to have at least the size of one scanpage
							if (Application.Config.DatabaseFileStorageEnabled)
							{
								if (((IDbFileStorageFileStorage)DatabaseScan).Exists)
								{
									m_iFileExists = 1;
								}
							}
							else
							{
								//lookup length of full tiff
								long lFsoLen = DornenoFSO.FileLength(DscFile);
								//proceed whe length>100bytes (else use default filename)
								if (lFsoLen > 100)
								{
                                    // The smallest page offset must also be positive and below the
                                    // DSC length. With a 5000-byte DSC whose first page starts at
                                    // 8, the scan exists.
                                    string sSQL = "SELECT MIN(NUM1) FROM ITEM WHERE IT_PARENT_KEY=" + Application.DataConn.SqlEncode(ItemKey) + " AND ITEMTYPE_KEY='SCAN' AND ITEM_DELETED IS NULL";
                                    int iMinSize = Application.DataConn.SqlFirstNum(sSQL, Index.SCANPARENT);
									if (iMinSize > 0 && iMinSize < lFsoLen) 
									{
										m_iFileExists = 1;
									}
								}
							}
						}
						else
						{
							if (Application.Config.DatabaseFileStorageEnabled)
							{
								if (((IDbFileStorageFileStorage)DatabaseBlob).Exists)
								{
									m_iFileExists = 1;
								}
							}
							else
							{
								string sFile = GetFileNameInternal(false, true);
								if (DornenoFSO.FileExists(sFile))
								{
									// Templates count as existing even when their file is empty.
									if (this.IsTemplate || DornenoFSO.FileLength(sFile) > 0)
									{
										m_iFileExists = 1;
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

                Application.Cache.InMemoryCache[sCacheKey] = (m_iFileExists == 1);
				return (m_iFileExists > 0);
			}
		}
		public bool IsRemote
		{
			get { return false; }
		}
		[Obsolete("GetFileSize() of instance should be called")]
		public long GetFileSize(string sItemKey)
		{
			try
			{
				UpdateItemKey(ref sItemKey);
				if (OriginalFileIsScan)
				{
					// For scans, the size is the sum of NUM2, the page sizes, over all undeleted
					// children.
					string sSQL = "SELECT SUM(NUM2) FROM ITEM WHERE IT_PARENT_KEY = " + Application.DataConn.SqlEncode(this.ItemKey) + " AND ITEM_DELETED IS NULL";
					return Application.DataConn.SqlFirstNum(sSQL, Index.SCANPARENT);
				}

				if (Application.Config.DatabaseFileStorageEnabled)
				{
					// With database storage, the size is taken from the default representation of
					// the current file version.
					return DatabaseBlob.CurrentFileVersion.DefaultFileRepresentation.DBinary.FileSize;
				}

				long lRet = -1;
				// decide if it is faster to read the fieldvalue from database (static/caching) or from filesystem.
				if (Application.Config.EnablePredictingFileSizeAndFileLengthUsingDB)
				{
					string sFileSizeField = Application.Config.FileSizeField;
					if (!string.IsNullOrEmpty(sFileSizeField) && ItemDataRow != null && ItemDataRow.Table.Columns.Contains(sFileSizeField))
					{
						lRet = DornenoGlobal.ConvertNullToInt64(ItemDataRow[sFileSizeField]);
						// A missing or zero stored size is read from disk and written back to both
						// the data row and the database, so the next call is served from the
						// field.
						if (lRet <= 0)
						{
							//database did not contain filesize, so either enable fileSizeField "OnItemSave" event, or let us retrieve the correct data from filesystem;
							lRet = DornenoFSO.FileLength(GetFileName(sItemKey));
							if (lRet > 0)
							{
								ItemDataRow[sFileSizeField] = lRet;
								Application.Item.UpdateItemField(sItemKey, sFileSizeField, lRet.ToString());
							}
						}
					}
				}
				if (lRet < 0)
				{
					// The disk is used when prediction is off or when the size field is not
					// present.
					lRet = DornenoFSO.FileLength(GetFileName(sItemKey));
				}
				return lRet;
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return -1;
		}
		public DateTime GetFileModifiedDate(string sItemKey)
		{
			return GetFileModifiedDate(sItemKey, false);
		}
		public DateTime GetFileModifiedDate(string sItemKey, bool bUseUTCTime)
		{
			UpdateItemKey(ref sItemKey);
			// Scans have no single file, so the item timestamp is used. For other items that
			// timestamp is only a fallback when the file is missing.
			if (OriginalFileIsScan)
			{
				DateTime dtRet = DornenoGlobal.TimestampToDate(Timestamp);
				if (bUseUTCTime)
				{
					return dtRet.ToUniversalTime();
				}
				else
				{
					return dtRet;
				}
			}
			else
			{
				string sFile = GetFileName(sItemKey);
				if (DornenoFSO.FileExists(sFile))
				{
					if (bUseUTCTime)
					{
						return File.GetLastWriteTimeUtc(sFile);
					}
					else
					{
						return File.GetLastWriteTime(sFile);
					}
				}
				else
				{
					DateTime dtRet = DornenoGlobal.TimestampToDate(Timestamp);
					if (bUseUTCTime)
					{
						return dtRet.ToUniversalTime();
					}
					else
					{
						return dtRet;
					}
				}
			}
		}
		public DateTime GetFileModifiedDate(bool bUseUTCTime)
		{
			return GetFileModifiedDate(ItemKey, bUseUTCTime);
		}
		public DateTime GetFileModifiedDate()
		{
			return GetFileModifiedDate(ItemKey);
		}
		public DateTime GetFileCreatedDate(string sItemKey)
		{
			return GetFileCreatedDate(sItemKey, false);
		}
		public DateTime GetFileCreatedDate(string sItemKey, bool bUseUTCTime)
		{
			UpdateItemKey(ref sItemKey);
			// Scans use ITEM_CREATED from the item row. Other items use the file's creation time
			// when the file exists.
			if (OriginalFileIsScan)
			{
				DateTime dtRet = Convert.ToDateTime(ItemDataRow["ITEM_CREATED"]);
				if (bUseUTCTime)
				{
					return dtRet.ToUniversalTime();
				}
				else
				{
					return dtRet;
				}
			}
			else
			{
				string sFile = GetFileName(sItemKey);
				if (File.Exists(sFile))
				{
					if (bUseUTCTime)
					{
						return (new FileInfo(sFile)).CreationTimeUtc;
					}
					else
					{
						return (new FileInfo(sFile)).CreationTime;
					}
				}
				else
				{
					DateTime dtRet = Convert.ToDateTime(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["ITEM_CREATED"]));
					if (bUseUTCTime)
					{
						return dtRet.ToUniversalTime();
					}
					else
					{
						return dtRet;
					}
				}
			}
		}
		public DateTime GetFileCreatedDate(bool bUseUTCTime)
		{
			return GetFileCreatedDate(this.ItemKey, bUseUTCTime);
		}
		public DateTime GetFileCreatedDate()
		{
			return GetFileCreatedDate(this.ItemKey, false);
		}
		public byte[] GetFileBlock(int iOffset, int iSize, out int iBytesRead)
		{
			return GetFileBlock(ItemKey, iOffset, iSize, out iBytesRead);
		}
		public byte[] GetFileBlock(string sItemKey, int iOffset, int iSize, out int iBytesRead)
		{
			iBytesRead = 0;
			// The buffer is always iSize bytes long. Only the first iBytesRead bytes are valid,
			// and that count is 0 if opening or reading failed.
			byte[] rgBuf = new byte[iSize];
			try
			{
				// FileShare.None makes the open fail while another handle has the file open. A
				// single Read may return fewer bytes than asked for.
				using (FileStream fs = new FileStream(GetFileName(sItemKey), System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None))
				{
					fs.Seek(iOffset, System.IO.SeekOrigin.Begin);
					iBytesRead = fs.Read(rgBuf, 0, iSize);
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return rgBuf;
		}
		public string GetFileAsBase64()
		{
			return GetFileAsBase64(ItemKey);
		}
		public string GetFileAsBase64(string sItemKey)
		{
			StringBuilder sbRet = new StringBuilder(57);
			try
			{
				// Each 57-byte chunk becomes one 76-character Base64 line ending in CRLF. A
				// 120-byte file gives lines of 76, 76 and 8 characters.
				byte[] rgBuffer = new byte[57];
				using (FileStream fs = new FileStream(GetFileName(sItemKey), System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None))
				{
					int iBytesRead;
					do
					{
						iBytesRead = fs.Read(rgBuffer, 0, 57);
						if (iBytesRead > 0)
						{
							sbRet.Append(System.Convert.ToBase64String(rgBuffer, 0, iBytesRead) + "\r\n");
						}
					} while (iBytesRead > 0);
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
				throw;
			}
			return sbRet.ToString();
		}
		/// <param name="sTIF">Path to the Tiff file</param>
		/// <param name="sParentItemType">Not used</param>
		/// <returns>An array with itemkeys of newly created scan items</returns>
		public string[] StoreScan(string sTIF, string sParentItemType)
		{
			return StoreScan(sTIF, sParentItemType, false);
		}
		/// <param name="sTIF">Path to the Tiff file</param>
		/// <param name="sParentItemType">Not used</param>
		/// <param name="bIsPDF">Do not try Tiff APIs but PDF ones instead</param>
		/// <returns>An array with itemkeys of newly created scan items</returns>
		public string[] StoreScan(string sTIF, string sParentItemType, bool bIsPDF)
		{
			string[] rgPages = null;
			if (bIsPDF)
			{
				DornenoPDFFile pdf = new DornenoPDFFile(sTIF);
				pdf.SplitPdfInTempFolder = Application.Config.SplitTiffInTempFolder;
				// The split returns the page file paths joined by '|'. An empty result leaves
				// rgPages null for the next overload.
				string sPages = pdf.SplitAllPdfPages();
				if (sPages.Length > 0)
				{
					rgPages = sPages.Split('|');
				}
				pdf.ClosePdf();
			}
			else
			{
                // The temp-folder setting is static on DornenoFso and must be set before
                // SplitTiff.
                DornenoFso.SplitTiffInTempFolder = Application.Config.SplitTiffInTempFolder;
                rgPages = DornenoFso.SplitTiff(sTIF);
			}
			return StoreScan(rgPages, sParentItemType);
		}
		/// <summary>
		/// For each page (file)in the array a new Scan item is created a child of this Blob item
		/// </summary>
		/// <param name="sPages"></param>
		/// <returns>An array with itemkeys of newly created scan items</returns>
		public string[] StoreScan(string[] sPages)
		{
			// Pages stored through this overload are given DOCUMENT as the parent item type.
			return StoreScan(sPages, "DOCUMENT");
		}
		#endregion
		#endregion functions 
	}
}
