/*
 * Holds one scanned or imported page and keeps its image either as an in-memory Bitmap or as a
 * temp file on disk, moving between the two as needed: the Image getter reloads from the temp
 * file, the setter deletes it, and Flush saves to disk and frees the bitmap. Pages come in through
 * AddImage or AddPageImageFile. ProcessPage then sets the color type and runs barcode detection,
 * which marks splitter, sub-splitter and QR-key pages and keeps the valid barcodes. WritePage
 * writes non-empty pages to the output file and clears the page. Emptiness is cached in a
 * tri-state field and, for PDF pages, worked out lazily from file size, text and embedded images.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;

using Dorneno.MiraTix;

namespace Dorneno.Scanning
{
	public class ScanPage : IDisposable
	{
		const long KILOBYTE = 1024;
		/// <summary>
		/// Tri-state cache: -1 not yet known, 0 has content, 1 empty; IsEmptyPage runs its PDF
		/// check only while this is negative.
		/// </summary>
		int m_iIsEmptyPage = -1;
		ScanJob m_sjParent;
		Bitmap m_bmpImage;
		string m_sQRCodeKey = string.Empty;
		bool m_bIsSplitterPage = false;
		bool m_bIsSubSplitterPage = false;
		ColorType m_ctColorType = ColorType.Invalid;
		bool m_bPageIsWrittenToOutput = false;
		/// <summary>
		/// Null means there is no disk copy; HasImage counts this path as an image even when the
		/// bitmap is null.
		/// </summary>
		string m_sTempImageFile;
		string m_sOutputFile = string.Empty;
		BarcodeConfig m_oBarcodeWatcherConfig;
		int m_iSourcePageNumber = -1;
		string[] m_asBarcodes;
		/// <summary>
		/// Shared by every instance and filled once by BmpGetCodec.
		/// </summary>
		static System.Drawing.Imaging.ImageCodecInfo m_iciBmpCodec = null;

		/// <summary>
		/// Filled by GetPdfPageContent for PDF pages only, and used by the emptiness check in
		/// IsEmptyPage.
		/// </summary>
		System.Drawing.Image[] m_aPdfImages;
		System.Text.StringBuilder m_sbPdfText;
		bool m_bPdfColorImage;
		bool m_bJpegCompressedTiff = false;

		bool m_bPageLoadError = false;
		/// <summary>
		/// -1 means not yet read from the job monitor; see ScanBlankPageMaxPdfPageSizeKB.
		/// </summary>
		int m_iScanBlankPageMaxPdfPageSizeKB = -1;

		/// <summary>
		/// Count of barcodes rejected by IsValidBarcode in the last DetectBarcodes run, which
		/// resets it first.
		/// </summary>
		public int InvalidBarcodes;

		/// <summary>
		/// A negative iPage skips locking and unlocking. Empty pages and load errors only set the
		/// empty flag and return false. 8-bit pages are saved straight to a temp file, and other
		/// pages are fetched as a Bitmap and flushed to disk, so the page ends up holding only a
		/// disk copy.
		/// </summary>
		public bool AddImage(Imaging img, int iPage)
		{
			bool bAddImage = false;
			// The prefix is one-based: iPage 0 logs as "Page 1: ".
			string sReason = iPage >= 0 ? "Page " + (iPage + 1) + ": " : string.Empty;

			if (iPage >= 0 && !img.BitmapPageLock(iPage))
			{
				Trace.WriteLine(sReason + "Can't lock the image");
			}
			else
			{
				bool bIsPaletteMustColor = img.BitmapPageGetBPP() == 8;
				// An 8-bit page with complexity 0 is taken as a probable load failure; the flag is
				// never cleared in this class.
				if (bIsPaletteMustColor && iPage >= 0 && img.BitmapComplexity == 0)
				{
					Trace.WriteLine("Possible page load error (complexity 0 detected for 8-bit color tiff page).");
					m_bPageLoadError = true;
				}

				if (m_bPageLoadError || img.BitmapIsEmptyPage)
				{
					if (!PageLoadError)
					{
						Trace.WriteLine(sReason + "Empty (complexity " + img.BitmapComplexity + ")");
					}

					m_iIsEmptyPage = 1;
				}
				else if (bIsPaletteMustColor)
				{
					// Avoid palette conversion problems by saving the image to file:
					this.DisposeImage(true);
					// DisposeImage(true) above deletes any earlier temp file before this field is
					// overwritten, so it is not left behind.
					m_sTempImageFile = this.NewBitmapFileName;
					if (img.BitmapSavePage(m_sTempImageFile, true) == ColorType.Invalid)
					{
						Trace.WriteLine(sReason + "BitmapSavePage returned ColorType.Invalid");
					}
					else
					{
						this.ColorType = ColorType.JpegCompressedColor;
						bAddImage = true;
					}
				}
				else
				{
					Bitmap bmp = img.BitmapGetPage(false);
					if (bmp == null)
					{
						Trace.WriteLine(sReason + "BitmapGetPage returned null");
					}
					else
					{
						this.m_bJpegCompressedTiff = img.BitmapPageIsJpegCompressedTiff;
						this.Image = bmp;
						// Flush(true) writes the bitmap to a fresh temp file and disposes the
						// in-memory copy.
						bAddImage = this.Flush(true);
						if (!bAddImage)
						{
							Trace.WriteLine(sReason + "Flush returned false");
						}
					}
				}

				// Unlock only when the page was locked above.
				if (iPage >= 0)
				{
					img.BitmapPageUnlock();
				}
			}

			if (bAddImage)
			{
				// Complexity is appended only when empty-page detection is configured
				// (MaxEmptyPageComplexity > 0).
				sReason += "Added (temp file " + Path.GetFileName(m_sTempImageFile) + (img.MaxEmptyPageComplexity > 0 ? ", complexity " + img.BitmapComplexity + ")" : ")");
				Trace.WriteLine(sReason);
			}

			return bAddImage;
		}

		/// <summary>
		/// Adopts an existing file as this page's temp file and sets the color type from its
		/// extension and bit depth; the source file is moved to a new temp name unless it is
		/// re-saved or already a .dstmp file.
		/// </summary>
		public bool AddPageImageFile(string sImageFile, int iBitsPerPixel)
		{
			bool bAddPageImageFile = false;
			if (File.Exists(sImageFile))
			{
				this.m_sTempImageFile = NewBitmapFileName;
				switch (Path.GetExtension(sImageFile).ToLower())
				{
					case ".tif":
					case ".tiff":
						if (8 != iBitsPerPixel)
						{
							// 1 bpp gives Monochrome and any other non-8 depth gives Color, e.g.
							// 24 bpp gives Color.
							this.m_ctColorType = (iBitsPerPixel == 1) ? ColorType.Monochrome : ColorType.Color;
							bAddPageImageFile = true;
						}
						else
						{
							Imaging img = new Imaging();
							if (img.BitmapOpen(sImageFile, true, ColorType.Palette))
							{
								if (img.BitmapPageLock(0) && img.BitmapSavePage(m_sTempImageFile, true) != ColorType.Invalid)
								{
									ColorType = ColorType.JpegCompressedColor;
									bAddPageImageFile = true;
								}
								img.BitmapClose();
								// The original is deleted after the re-save, and nulling the name
								// skips the move below.
								File.Delete(sImageFile);
								sImageFile = null;
							}
						}
						break;

					case ".jpg":
					case ".jpeg":
						this.m_ctColorType = ColorType.JpegCompressedColor;
						bAddPageImageFile = true;
						break;

					case ".pdf":
						this.m_ctColorType = ColorType.Pdf;
						bAddPageImageFile = true;
						break;

					case ".dstmp":
						// This image is going to be appended to the output PDF, 8-bit tiff are assumed
						// to be of JPEG compressed type (complexity > 0)
						this.m_sTempImageFile = sImageFile;
						this.m_ctColorType = (iBitsPerPixel > 1) ? ColorType.JpegCompressedColor : ColorType.Palette;
						return true;

					default:
						break;
				}

				if (sImageFile != null)
				{
					File.Move(sImageFile, this.m_sTempImageFile);
				}
			}
			return bAddPageImageFile;
		}

		public ScanJob ScanJob
		{
			get { return m_sjParent; }
			set { m_sjParent = value; }
		}
		/// <summary>
		/// The getter lazily reloads from the temp file (not for PDF pages). The setter deletes the
		/// disk copy so memory and disk never hold different images; the page then owns the bitmap
		/// and disposes it in DisposeImage.
		/// </summary>
		public Bitmap Image
		{
			get
			{
				RestoreBitmapFromDisk();
				return m_bmpImage;
			}
			set
			{
				RemoveBitmapFromDisk();
				m_bmpImage = value;
			}
		}

		/// <summary>
		/// For a PDF page in the unknown state, decides once and caches the result. A file above
		/// the size threshold is non-blank without being read; any extracted text means content; no
		/// images means empty; otherwise images are checked until one is non-empty. For other pages
		/// the cached value is returned, and -1 reads as not empty.
		/// </summary>
		public bool IsEmptyPage
		{
			get
			{
				if (m_iIsEmptyPage < 0 
					&& ColorType == ColorType.Pdf
					&& m_sjParent != null)
				{
					if (ScanBlankPageMaxPdfPageSizeKB > 0)
					{
						long lPdfPageSize = System.IO.DornenoFso.FileLength(m_sTempImageFile);
						// Example: a threshold of 50 kB is 51200 bytes, so a 60000-byte page file
						// counts as non-blank.
						if (lPdfPageSize > KILOBYTE * ScanBlankPageMaxPdfPageSizeKB)
						{
							// Assume page will have contents:
							Trace.WriteLine(string.Format("PDF page {0} file size {1} kB is assumed to be non-blank.", SourcePageNumber, lPdfPageSize / KILOBYTE));
							m_iIsEmptyPage = 0;
							return false;
						}
					}

					// Cleared so a stale array is never analysed; GetPdfPageContent fills it.
					m_aPdfImages = null;
					try
					{
						if (GetPdfPageContent())
						{
							if (m_sbPdfText != null && m_sbPdfText.Length > 0)
							{
								m_iIsEmptyPage = 0;
							}
							else if (m_aPdfImages == null || m_aPdfImages.Length < 1)
							{
								m_iIsEmptyPage = 1;
							}
							else
							{
								// Assumed empty until some image proves otherwise.
								m_iIsEmptyPage = 1;
								Imaging img = new Imaging();
								if (ScanJob.ScanJobMonitor != null)
								{
									ScanJob.ScanJobMonitor.SetImagingConfiguration(ref img);
								}

								if (m_aPdfImages[0] == null)
								{
									// First image is null => Could not save the image in the page, save the page and load
									// it with Decos Common Imaging:
									System.IO.MemoryStream ms = DornenoPDFFile.ConvertUnsupportedPageImage(m_sTempImageFile, m_bPdfColorImage);
									if (ms != null)
									{
										using (Bitmap bpg = new Bitmap(ms))
										{
											if (img.BitmapOpen(bpg))
											{
												if (!img.BitmapIsEmptyPage)
												{
													m_iIsEmptyPage = 0;
												}
												img.BitmapClose();
											}
										}

										if (m_iIsEmptyPage > 0)
										{
											Trace.WriteLine(string.Format("PDF source page number {0} is empty (converted unsupported image format).", m_iSourcePageNumber));
										}
									}
								}
								else
								{
									foreach (Image oImgItem in m_aPdfImages)
									{
										try
										{
											bool bDispose = false;
											Bitmap bpg = oImgItem as Bitmap;
											if (bpg == null)
											{
												bDispose = true;
												bpg = new Bitmap(oImgItem);
											}
											if (img.BitmapOpen(bpg))
											{
												if (!img.BitmapIsEmptyPage)
												{
													m_iIsEmptyPage = 0;
												}
												if (m_iSourcePageNumber > 0)
												{
													Trace.WriteLine(string.Format("PDF source page number {0} complexity {1}{2}.", m_iSourcePageNumber, img.BitmapComplexity, m_iIsEmptyPage > 0 ? ": empty" : string.Empty));
												}

												img.BitmapClose();
											}
											// Only bitmaps created here are disposed; the
											// extracted images are disposed after the loop.
											if (bDispose) { bpg.Dispose(); }
										}
										catch (Exception ex)
										{
											Trace.Write(ex);
											// An image that can't be analysed counts as content,
											// so the page is not dropped as blank.
											m_iIsEmptyPage = 0;
										}

										if (m_iIsEmptyPage == 0) { break; }
									}
								}
							}
						}
					}
					catch (Exception ex)
					{
						Trace.Write(ex);
					}

					// The extracted images are needed only for this check and are disposed whether
					// or not it succeeded.
					if (m_aPdfImages != null)
					{
						foreach (Image oImgItem in m_aPdfImages)
						{
							if (oImgItem != null)
							{
								oImgItem.Dispose();
							}
						}
					}
				}
				return m_iIsEmptyPage > 0;
			}
			// Setting the value overwrites the cache, so the PDF check above will not run
			// afterwards.
			set { m_iIsEmptyPage = value ? 1 : 0; }
		}

		internal bool PageLoadError { get { return m_bPageLoadError; } }

		/// <summary>
		/// Reads page 1 of the temp file. Once m_sbPdfText is set, later calls return false without
		/// reading; errors also give false.
		/// </summary>
		private bool GetPdfPageContent()
		{
			try
			{
				if (ColorType == ColorType.Pdf && m_sbPdfText == null)
				{
					return DornenoPDFGetContent.GetPdfPageContent(m_sTempImageFile, 1, PdfContentType.Image, out m_aPdfImages, out m_sbPdfText, out m_bPdfColorImage);
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}

			return false;
		}

		public bool IsSplitterBarcode
		{
			get { return m_bIsSplitterPage; }
			set { m_bIsSplitterPage = value; }
		}

		public bool IsSubSplitterBarcode
		{
			get { return m_bIsSubSplitterPage; }
			set { m_bIsSubSplitterPage = value; }
		}

		public string QRCodeKey
		{
			get { return m_sQRCodeKey; }
			set { m_sQRCodeKey = value; }
		}

		public ColorType ColorType
		{
			get { return m_ctColorType; }
			set { m_ctColorType = value; }
		}

		public bool HasImage
		{
			get { return m_bmpImage != null || m_sTempImageFile != null; }
		}

		public int SourcePageNumber
		{
			get { return m_iSourcePageNumber; }
			set { m_iSourcePageNumber = value; }
		}

		public string[] Barcodes
		{
			get
			{
				return m_asBarcodes;
			}
		}

		/// <summary>
		/// Copied lazily from the parent job. It stays null without a parent or parent config,
		/// which switches DetectBarcodes to a QR-only quick scan.
		/// </summary>
		private BarcodeConfig BarcodeWatcherConfig
		{
			get
			{
				if (this.m_oBarcodeWatcherConfig == null && m_sjParent != null)
				{
					this.m_oBarcodeWatcherConfig = m_sjParent.BarcodeWatcherConfig;
				}

				return this.m_oBarcodeWatcherConfig;
			}
		}

		/// <summary>
		/// m_sjParent is dereferenced without a check; with a null parent the exception is logged
		/// and false is returned.
		/// </summary>
		public bool ProcessPage(int iPage)
		{
			try
			{
				if (this.HasImage)
				{
					this.SetColorType();
					if (!m_sjParent.SuppressProcessing)
					{
						this.DetectBarcodes();
					}
					return true;
				}
				else
				{
					// A page without an image is expected once written or when it is a marker
					// page; only other cases are logged.
					if (!this.PageIsWritten && !this.IsSplitterBarcode && !this.IsSubSplitterBarcode && this.QRCodeKey.Length == 0)
					{
						Trace.WriteLine("Cannot process page, no Image present");
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}

			return false;
		}

		/// <summary>
		/// PDF pages keep their type. Reading Image may load the bitmap back from disk, so
		/// afterwards it stays in memory.
		/// </summary>
		private bool SetColorType()
		{
			if (ColorType != ColorType.Pdf)
			{
				Image bpg = this.Image;
				if (bpg == null)
				{
					return false;
				}

				if (bpg.PixelFormat == System.Drawing.Imaging.PixelFormat.Format1bppIndexed)
				{
					this.ColorType = ColorType.Monochrome;
				}
				else
				{
					if (JPEGSettings.GetSettings().UseJPEGCompression)
					{
						this.ColorType = ColorType.JpegCompressedColor;
					}
					else
					{
						this.ColorType = ColorType.Color;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Resets the page flags, sets the static BarcodeImaging options for this scan, scans the
		/// temp file or the bitmap, then filters the results. Valid barcodes are kept in
		/// m_asBarcodes, and a page without barcodes may get a blank-page check.
		/// </summary>
		private bool DetectBarcodes()
		{
			try
			{
				this.IsSplitterBarcode = false;
				this.IsSubSplitterBarcode = false;
				// This sets the empty cache to 0, so a later IsEmptyPage skips its PDF check
				// unless the blank check below changes the value.
				this.IsEmptyPage = false;
				this.InvalidBarcodes = 0;

				if (this.HasImage)
				{
					ArrayList vBarcodeList = new ArrayList();
					if (!m_sjParent.DisableBarcodeDetection)
					{
						Stopwatch sw = new Stopwatch();
						sw.Start();
					// Without a watcher config only QR codes are sought, in quick mode, plus index
					// QR codes when the job detects QR splitter pages.
					if (BarcodeWatcherConfig == null)
					{
				BarcodeImaging.FullScanBarcodeTypes = BarcodeImaging.BarcodeType.QRCode;
				if (m_sjParent != null
					&& m_sjParent.DetectQRSplitterPages)
				{
					BarcodeImaging.FullScanBarcodeTypes |= BarcodeImaging.BarcodeType.DecosIndexQrCode;
				}
				BarcodeImaging.QuickScan = true;
					}
					else
					{
						BarcodeImaging.FullScanBarcodeTypes = BarcodeImaging.BarcodeType.AnyBarcode | BarcodeImaging.BarcodeType.DataMatrix;
						if (BarcodeWatcherConfig.ScanForQrCodes)
						{
							BarcodeImaging.FullScanBarcodeTypes |= BarcodeImaging.BarcodeType.DecosIndexQrCode;
						}
						BarcodeImaging.QuickScan = false;
						BarcodeImaging.ImageDespeckle = BarcodeWatcherConfig.ImageDespeckle;
					}
			BarcodeImaging.UseBarcodeZones = false;
			// The temp file is scanned by path, which also covers PDF pages that have no bitmap;
			// otherwise the in-memory bitmap is scanned.
			if (m_sTempImageFile != null)
			{
						if (BarcodeWatcherConfig != null
							&& BarcodeWatcherConfig.PdfRenderType != null)
						{
							BarcodeImaging.PDFReadingType = BarcodeWatcherConfig.PdfRenderType;
						}
				BarcodeImaging.ScanFirstPage(ref vBarcodeList, m_sTempImageFile);
			}
			else
			{
				BarcodeImaging.FullScanPage(ref vBarcodeList, this.Image, 20);
			}
						// Walks backwards so RemoveAt does not shift entries not yet visited.
						for (int li = vBarcodeList.Count - 1; li >= 0; li--)
						{
							string sBarcode = (string)vBarcodeList[li];
							// Splitter markers set their flags and stay in the list.
							if (sBarcode == "DECOS")
							{
								IsSplitterBarcode = true;
							}
							else if (sBarcode == "DDIS2")
							{
								IsSubSplitterBarcode = true;
							}
							else
							{
								// A QR result keeps its full text as QRCodeKey and validates the
								// part before the first '|': "ABC|QR" gives key "ABC|QR" and
								// checks "ABC". The list entry keeps the full text.
								bool bIsQRCode = sBarcode.EndsWith("|QR") || sBarcode.EndsWith("|QRS");
								if (bIsQRCode)
								{
									QRCodeKey = sBarcode;
									sBarcode = sBarcode.Split('|')[0];
								}
								if (!this.IsValidBarcode(sBarcode))
								{
									Trace.WriteLine(sBarcode + " found, but is not valid");
									vBarcodeList.RemoveAt(li);
									InvalidBarcodes++;
								}
								else if (!bIsQRCode && BarcodeWatcherConfig == null)
								{
									vBarcodeList.RemoveAt(li);
								}
							}
						}

						sw.Stop();
						m_sjParent.PerfStats.BarcodeTimeMs += (Convert.ToInt32(sw.ElapsedMilliseconds));
					}

					// set object field AFTER (possibly) removing the embedded barcodes above
					if (vBarcodeList.Count > 0)
					{
						this.m_asBarcodes = (string[])vBarcodeList.ToArray(typeof(string));
					}
					else
					{
						this.m_asBarcodes = null;

						// DEVPTTPDF-1686: Check if page is blank
						if (m_iSourcePageNumber > 0 
							&& ColorType != ColorType.Pdf
							&& this.m_sjParent != null 
							&& this.m_sjParent.ScanJobMonitor != null)
						{
							if (this.m_sjParent.ScanJobMonitor.ScanBlankPageComplexity > 0
								|| this.m_sjParent.ScanJobMonitor.ScanBlankPageComplexityColor > 0)
							{
								Imaging oImg = new Imaging();
								this.m_sjParent.ScanJobMonitor.SetImagingConfiguration(ref oImg);
								try
								{
									if (oImg.BitmapOpen(this.Image))
									{
										m_iIsEmptyPage = (oImg.BitmapIsEmptyPage ? 1 : 0);
										oImg.BitmapClose();
									}
								}
								catch 
								{ 
								}
							}
						}
					}
					return true;
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			finally
			{
				// Runs after every detection attempt, including the early returns.
				ImagingGCCollect.GCCollect();
			}
			return false;
		}
		/// <summary>
		/// Once a QR key is set, the job monitor alone decides. Since the loop runs backwards,
		/// entries visited after a QR code are also judged by the monitor. With no QR key and no
		/// config the barcode is invalid.
		/// </summary>
		private bool IsValidBarcode(string sBarcode)
		{
			if (this.QRCodeKey.Length > 0 && m_sjParent != null && m_sjParent.ScanJobMonitor != null)
			{
				return m_sjParent.ScanJobMonitor.IsValidBarcode(sBarcode, null);
			}
			if (m_oBarcodeWatcherConfig != null)
			{
				// With IgnoreNonItemBarcodes set, the barcode must also pass the monitor's check,
				// unless the parent or monitor is missing, in which case the config check alone
				// decides.
				return m_oBarcodeWatcherConfig.IsValidBarcode(sBarcode)
					&& (!m_oBarcodeWatcherConfig.IgnoreNonItemBarcodes
					|| m_sjParent == null || m_sjParent.ScanJobMonitor == null || m_sjParent.ScanJobMonitor.IsValidBarcode(sBarcode, m_oBarcodeWatcherConfig));
			}
			return false;
		}

		/// <summary>
		/// Writes a non-empty page: a PDF source page either moves its temp file to the target or
		/// is extracted from the job's PDF, and other pages are saved through Imaging. The page is
		/// cleared in every case, and the result is true only if it was both written and cleared.
		/// </summary>
		public bool WritePage(string sFileName)
		{
			try
			{
				if (!IsEmptyPage)
				{
					if (this.ScanJob.PdfFile != null && SourcePageNumber >= 1)
					{
						if (this.m_ctColorType == ColorType.Pdf && this.BitmapExistsOnDisk)
						{
							// The case-insensitive compare skips the move when the target is the
							// temp file itself. Nulling the field afterwards keeps ClearPage from
							// deleting the output.
							if (string.Compare(this.m_sTempImageFile, sFileName, true) != 0)
							{
								if (File.Exists(sFileName)) { File.Delete(sFileName); }
								File.Move(this.m_sTempImageFile, sFileName);
							}

							this.m_bPageIsWrittenToOutput = true;
							this.m_sTempImageFile = null;
						}
						else
						{
							this.m_bPageIsWrittenToOutput = this.ScanJob.PdfFile.ExtractAndSavePdfPage(SourcePageNumber, sFileName);
						}
					}
					else
					{
						Imaging img = new Imaging();

						if (this.ScanJob.ScanJobMonitor != null)
						{
							this.ScanJob.ScanJobMonitor.SetImagingConfiguration(ref img);
						}
						this.m_bPageIsWrittenToOutput = img.SaveWindowsBitmap(this.Image, sFileName, this.ColorType, m_bJpegCompressedTiff);
					}
				}

				bool bClearPage = this.ClearPage();
				if (this.m_bPageIsWrittenToOutput)
				{
					m_sOutputFile = sFileName;
				}
				// The non-short-circuit & evaluates both flags; ClearPage has already run above.
				return this.m_bPageIsWrittenToOutput & bClearPage;
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return false;
		}
		public bool ClearPage()
		{
			return DisposeImage(true);
		}
		/// <summary>
		/// Flush passes false so the disk copy survives while the bitmap is freed.
		/// </summary>
		private bool DisposeImage(bool bRemoveFromDisk)
		{
			try
			{
				if (m_bmpImage != null)
				{
					m_bmpImage.Dispose();
					m_bmpImage = null;
				}
				if (bRemoveFromDisk)
				{
					RemoveBitmapFromDisk();
				}
				return true;
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return false;
		}
		/// <summary>
		/// With bCommitChanges false an existing disk copy is reused; true forces a fresh save. A
		/// page with no image counts as flushed. A page with only a temp file and bCommitChanges
		/// true fails, because SaveBitmapToDisk needs a bitmap.
		/// </summary>
		public bool Flush(bool bCommitChanges)
		{
			bool bFlushed = false;
			try
			{
				bool bSaved = false;
				if (this.HasImage) {
					if (bCommitChanges || !this.BitmapExistsOnDisk) {
						bSaved = this.SaveBitmapToDisk();
					} else {
						bSaved = true;
					}
				} else {
					bSaved = true;
				}
				if (bSaved)
				{
					this.DisposeImage(false);
					bFlushed = true;
					Imaging.GCCollect(0, true, false, false);
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return bFlushed;
		}
		public bool PageIsWritten
		{
			get { return m_bPageIsWrittenToOutput; }
			set { m_bPageIsWrittenToOutput = value; }
		}
		public string OutputFile
		{
			get { return m_sOutputFile; }
		}
		private bool BitmapExistsOnDisk
		{
			get
			{
				return m_sTempImageFile != null && m_sTempImageFile.Length > 0 && File.Exists(m_sTempImageFile);
			}
		}

		/// <summary>
		/// Uses the parent job's temp name if there is one, else a .dstmp file in the system temp
		/// folder.
		/// </summary>
		private string NewBitmapFileName
		{
			get
			{
				if (m_sjParent != null)
				{
					return m_sjParent.GetTempFileName();
				}
				else
				{
					return EvtaDorFile.GetTempFileName(Path.GetTempPath(), ".dstmp");
				}
			}
		}

		/// <summary>
		/// Cached once read; without a monitor it stays -1 and is asked for again on each call.
		/// Values of 0 or less turn off the size shortcut in IsEmptyPage.
		/// </summary>
		internal int ScanBlankPageMaxPdfPageSizeKB
		{
			get
			{
				if (m_iScanBlankPageMaxPdfPageSizeKB < 0
					&& m_sjParent != null
					&& m_sjParent.ScanJobMonitor != null)
				{
					m_iScanBlankPageMaxPdfPageSizeKB = m_sjParent.ScanJobMonitor.ScanBlankPageMaxPdfPageSizeKB;
				}

				return m_iScanBlankPageMaxPdfPageSizeKB;
			}
		}

		/// <summary>
		/// Deletes the old disk copy and always saves under a new name as BMP. On failure the name
		/// is kept only if a file was written.
		/// </summary>
		private bool SaveBitmapToDisk()
		{
			try
			{
				if (this.m_bmpImage != null)
				{
					this.RemoveBitmapFromDisk();
					this.m_sTempImageFile = this.NewBitmapFileName;
					this.m_bmpImage.Save(this.m_sTempImageFile, BmpGetCodec(), null);
					return true;
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
				if (!File.Exists(this.m_sTempImageFile))
				{
					this.m_sTempImageFile = null;
				}
			}
			return false;
		}

		private static System.Drawing.Imaging.ImageCodecInfo BmpGetCodec()
		{			
			if (m_iciBmpCodec == null)
			{
				m_iciBmpCodec = Imaging.GetEncoderInfo("image/bmp");
			}

			return m_iciBmpCodec;
		}

		/// <summary>
		/// PDF pages are never loaded as a Bitmap, yet true is returned with the bitmap still null.
		/// A GDI+ Bitmap built from a path keeps that file locked until it is disposed, so
		/// DisposeImage disposes the bitmap before deleting the file.
		/// </summary>
		private bool RestoreBitmapFromDisk()
		{
			try
			{
				if (this.m_bmpImage == null && this.BitmapExistsOnDisk) {
					if (this.ColorType != ColorType.Pdf)
					{
						this.m_bmpImage = new Bitmap(this.m_sTempImageFile);
					}
					return true;
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return false;
		}
		/// <summary>
		/// Returns false in every case, so callers ignore the result.
		/// </summary>
		private bool RemoveBitmapFromDisk()
		{
			try
			{
				if (this.BitmapExistsOnDisk) {
					File.Delete(this.m_sTempImageFile);
					this.m_sTempImageFile = null;
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return false;
		}
		/// <summary>
		/// Deletes the temp file and disposes the bitmap and any extracted PDF images, logging
		/// errors instead of throwing.
		/// </summary>
		public void Dispose()
		{
			try
			{
				this.RemoveBitmapFromDisk();
				this.ClearPage();
				if (m_aPdfImages != null)
				{
					foreach (System.Drawing.Image oImgItem in m_aPdfImages)
					{
						if (oImgItem != null)
						{
							oImgItem.Dispose();
						}
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
		}
		/// <summary>
		/// Calls Dispose so temp files are removed even when the page was never disposed
		/// explicitly.
		/// </summary>
		~ScanPage()
		{
			Dispose();
		}
	}
}
