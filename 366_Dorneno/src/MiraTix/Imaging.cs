/*
 * Wraps FreeImage, GDI+ and GDI calls to open scanned pages and save them as TIFF or JPEG; pages
 * can come from multi-page TIFF or JPEG files, Windows Bitmaps or global-memory DIBs. An instance
 * holds one current page: BitmapOpen or BitmapPageLock set the FreeImage page bitmap,
 * BitmapGetPage derives a cached System.Drawing.Bitmap from it, and the save, empty-page and
 * colour-detection members all read that same state. Multi-page output follows a fixed order:
 * BitmapSavePage or TiffSaveFirstPage writes page one, BitmapAppendPage or TiffAppendPage adds
 * pages, and TiffClose (also run by BitmapClose) flushes and releases the writer. Black-and-white
 * conversion draws into a 1-bit GDI DIB section, and encoders are looked up once and cached in
 * static fields.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Reflection;

namespace Dorneno.MiraTix
{
	/// <summary>
	/// Each instance holds one current page and at most one open output file at a time, while the
	/// codec caches below are static and shared by all instances.
	/// </summary>
	public class Imaging
	{
		/// <summary>
		/// Startup parameter block laid out for GdiplusStartup, which takes it by reference.
		/// </summary>
		private struct StartupInput
		{
			public int GdiplusVersion;
			public IntPtr DebugEventCallback;
			public bool SuppressBackgroundThread;
			public bool SuppressExternalCodecs;
		}

		/// <summary>
		/// Receives the two pointers GdiplusStartup writes back.
		/// </summary>
		private struct StartupOutput
		{
			public IntPtr hook;
			public IntPtr unhook;
		}

		/// <summary>
		/// Builds a native GDI+ bitmap from a packed DIB header pointer and a separate pixel
		/// pointer; the returned GDI+ status is 0 on success, which is what BitmapFromDIB and
		/// DIBToBitmapFile check.
		/// </summary>
		[DllImport("GdiPlus.dll", CharSet = CharSet.Unicode)]
		private static extern int GdipCreateBitmapFromGdiDib(IntPtr pBIH, IntPtr pPix, out IntPtr pBitmap);

		/// <summary>
		/// Writes a native GDI+ image using an encoder class id and an unmanaged encoder-parameter
		/// block, so DIBToBitmapFile can save without wrapping the image in a managed Bitmap.
		/// </summary>
		[DllImport("gdiplus.dll", CharSet=CharSet.Unicode)]
		private static extern int GdipSaveImageToFile(IntPtr image, string filename, [In] ref Guid clsid, IntPtr encparams);

		[DllImport("gdiplus.dll")]
		internal static extern int GdipDisposeImage(IntPtr image);

		[DllImport("gdiplus.dll", CharSet = CharSet.Unicode)]
		private static extern int GdiplusStartup(out IntPtr token, ref StartupInput input, out StartupOutput output);

		[DllImport("gdiplus.dll", SetLastError = true)]
		private static extern void GdiplusShutdown(ref IntPtr token);

		[DllImport("gdi32.dll")]
		private static extern int SetDIBitsToDevice(IntPtr hdc, int xdst, int ydst, int width, int height, int xsrc, int ysrc, int start, int lines, IntPtr bitsptr, IntPtr bmiptr, int color);

		/// <summary>
		/// GlobalLock and GlobalUnlock pin a movable global-memory DIB handle so its header and
		/// pixels can be read through a pointer; each lock in this class is paired with an unlock
		/// on the same handle.
		/// </summary>
		[DllImport("kernel32.dll")]
		private static extern IntPtr GlobalLock(IntPtr hMem);

		[DllImport("kernel32.dll")]
		private static extern bool GlobalUnlock(IntPtr hMem);

		[DllImport("gdi32.dll")]
		private static extern bool DeleteObject(IntPtr hObject);

		/// <summary>
		/// The screen DC from GetDC serves only as the template for the memory DCs in
		/// BitmapPageConvertToBlackAndWhite, and it is released there with ReleaseDC.
		/// </summary>
		[DllImport("user32.dll")]
		private static extern IntPtr GetDC(IntPtr hwnd);

		[DllImport("gdi32.dll")]
		private static extern IntPtr CreateCompatibleDC(IntPtr hdc);

		[DllImport("user32.dll")]
		private static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);

		[DllImport("gdi32.dll")]
		private static extern int DeleteDC(IntPtr hdc);

		[DllImport("gdi32.dll")]
		private static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

		[DllImport("gdi32.dll")]
		private static extern  int StretchBlt(IntPtr hdcDst, int xDst, int yDst, int wDst, int hDst, IntPtr hdcSrc, int xSrc, int ySrc, int wSrc, int hSrc, int rop);
											  
		/// <summary>
		/// Creates a DIB from the given header and palette; the pixel pointer comes back through
		/// bits, and the pixels belong to the returned handle until DeleteObject.
		/// </summary>
		[DllImport("gdi32.dll")]
		private static extern IntPtr CreateDIBSection(IntPtr hdc, ref BITMAPINFO bmi,  uint Usage, out IntPtr bits, IntPtr hSection,  uint dwOffset);	

		/// <summary>
		/// The gray and colour shares come back per 10000 pixels, which is why PageIsBlackAndWhite
		/// multiplies them by 0.01 to trace them as percent; the return value is compared against 8
		/// there.
		/// </summary>
		[DllImport("FreeImage.dll")]
		private static extern  uint FreeImage_DetectColor(FreeImageAPI.FIBITMAP dib, byte bBlackLevel, byte bWhiteLevel, ref uint puGrayPer10000, ref uint puColorPer10000);

		/// <summary>
		/// A non-zero result is read as monochrome by BitmapIsEmptyPage, and an exception from this
		/// call is ignored there.
		/// </summary>
		[DllImport("FreeImage.dll")]
		private static extern  uint FreeImage_IsMonochrome(FreeImageAPI.FIBITMAP dib);

		/// <summary>
		/// Header fields in BITMAPINFOHEADER order, followed inline by a 256-entry colour table;
		/// the table is marshalled by value so CreateDIBSection sees the palette right after the
		/// header, while biSize stays 40 for the header alone.
		/// </summary>
		private struct BITMAPINFO
		{
			public uint   biSize;
			public int     biWidth;
			public int     biHeight;
			public short    biPlanes;
			public short   biBitCount;
			public  uint biCompression;
			public  uint biSizeImage;
			public int     biXPelsPerMeter;
			public int     biYPelsPerMeter;
			public uint    biClrUsed;
			public uint    biClrImportant;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=256)]
			public  uint[] cols;
		}
		
		/// <summary>
		/// Packs b into bits 0-7, r into bits 8-15 and g into bits 16-23; the only callers pass
		/// all-zero or all-255 channels, and for those the order gives the same value.
		/// </summary>
		static private  uint MAKERGB(int r, int g, int b)
		{
			return  (uint)((b&255) | ((r&255)<<8) | ((g&255)<<16));
		}		
		
		public Imaging()
		{
		}

		/// <summary>
		/// Codec caches filled on first use; a null entry stays null until the next lookup tries
		/// again.
		/// </summary>
		private static ImageCodecInfo m_iciTiffCodec = null;
		private static ImageCodecInfo m_iciJpegCodec = null;
		private static ImageCodecInfo m_iciBmpCodec = null;
		private static ImageCodecInfo[] m_codecs = null;

		/// <summary>
		/// Index of the locked page: 0 after BitmapOpen(Bitmap) and -1 after BitmapPageUnlock.
		/// </summary>
		private int m_iPage = -1;
		private bool m_bReadOnly = true;
		/// <summary>
		/// For this and the other tuning values below, -1 (NaN for the gamma) leaves the feature
		/// off, since each check requires a positive value.
		/// </summary>
		private int m_iMaxEmptyPageComplexity = -1;
		private int m_iMaxEmptyPageComplexityColor = -1;
		/// <summary>
		/// Cached result of CalculateComplexity; -1 means not yet computed, and BitmapOpen and
		/// BitmapPageLock reset it to -1.
		/// </summary>
		private int m_iComplexity = -1;
		private int m_iAutoColorDetectBlackLevel = -1;
		private int m_iAutoColorDetectWhiteLevel = -1;
		private int m_iAutoColorDetectMaxGrayPercentage = -1;
		private int m_iAutoColorDetectMaxColorPercentage = -1;
		private double m_dblAutoColorToBWGammaCorrection = double.NaN;
		private const int MINNONEMPTY = 10;
		private const uint SHIFTSAMPLE = 2;
		private const uint SHIFTCOMPLEXITY = 18;
		/// <summary>
		/// Current page in FreeImage form. It is either a page locked out of m_fiMultiBitmap
		/// (m_bPageBitmapIsLocked true) or a standalone bitmap to unload, and
		/// ReleaseFreeImagePageBitmap tells the two apart.
		/// </summary>
		private FreeImageAPI.FIBITMAP m_fiPageBitmap = FreeImageAPI.FIBITMAP.Zero;
		private FreeImageAPI.FIMULTIBITMAP m_fiMultiBitmap;
		private bool m_bPageBitmapIsLocked = false;
		/// <summary>
		/// Zero means not yet derived; GetFreeImageJpegSettings fills it in on first use.
		/// </summary>
		private FreeImageAPI.FREE_IMAGE_SAVE_FLAGS m_JpegSaveFlags = 0;
		/// <summary>
		/// GDI+ view of the current page, built lazily by BitmapGetPage and cleared by
		/// BitmapPageLock and BitmapPageUnlock.
		/// </summary>
		private Bitmap m_bmpPageBitmap = null;
		/// <summary>
		/// Open GDI+ multi-frame writer: TiffSaveFirstPage sets it, TiffAppendPage extends it, and
		/// TiffClose flushes and disposes it.
		/// </summary>
		private Bitmap m_bmpMultiBitmap = null;
		/// <summary>
		/// Path last written by BitmapSavePage. When no GDI+ writer is active, BitmapAppendPage
		/// opens this path with FreeImage into m_fiBitmapSavePageFile, and TiffClose closes it.
		/// </summary>
		private string m_sBitmapSavePageFile = null;
		private FreeImageAPI.FIMULTIBITMAP m_fiBitmapSavePageFile;
		private bool m_bJpegCompressedTiff = false;
		/// <summary>
		/// Cleared when BitmapPageConvertToBlackAndWhite returns null inside SaveWindowsBitmap, and
		/// exposed through FailedToConvertBitmapToBlackAndWhite.
		/// </summary>
		private bool m_bCanConvertBitmapToBlackAndWhite = true;

		public bool BitmapOpen(string sFile, bool bReadOnly)
		{
			return BitmapOpen(sFile, bReadOnly, ColorType.Tiff);
		}

		/// <summary>
		/// Opens the file with FreeImage as a multi-page bitmap: it does not create the file, opens
		/// it read-only and keeps the cache in memory. Any ColorType other than Jpeg is opened as
		/// TIFF. No page is locked yet, so BitmapPageLock must run before the page members are
		/// used.
		/// </summary>
		public bool BitmapOpen(string sFile, bool bReadOnly, ColorType ct)
		{
			m_bReadOnly = bReadOnly;
			FreeImageAPI.FREE_IMAGE_FORMAT format = ct == ColorType.Jpeg ? FreeImageAPI.FREE_IMAGE_FORMAT.FIF_JPEG : FreeImageAPI.FREE_IMAGE_FORMAT.FIF_TIFF;
			m_fiMultiBitmap = FreeImageAPI.FreeImage.OpenMultiBitmap(format, sFile, false, true , true, FreeImageAPI.FREE_IMAGE_LOAD_FLAGS.DEFAULT);
			return !m_fiMultiBitmap.IsNull;
		}

		/// <summary>
		/// Writes page 0 as a superb-quality JPEG only when the page has more than 1 bit per pixel;
		/// a 1-bit page is not saved and the method returns false.
		/// </summary>
		public bool SaveForPdf(string sFile)
		{
			try
			{
				bool bSuccess = false;
				if (BitmapPageLock(0))
				{
					uint bpp = BitmapPageGetBPP();
					if (bpp > 1)
					{
						// A converted bitmap replaces the locked page, which is unlocked without
						// saving changes, so BitmapPageUnlock below only unloads the copy.
						ConvertFreeImagePageBitmapForJpegSaving(bpp);
						FreeImageAPI.FreeImage.Save(FreeImageAPI.FREE_IMAGE_FORMAT.FIF_JPEG, m_fiPageBitmap, sFile, FreeImageAPI.FREE_IMAGE_SAVE_FLAGS.JPEG_QUALITYSUPERB);
						bSuccess = true;
					}
					BitmapPageUnlock();
				}
				return bSuccess;
			}
			catch (System.Exception e)
			{
				Trace.Write(e);
			}
			return false;
		}

		/// <summary>
		/// Als bConvertToBW == true, wordt de bitmap geconverteerd naar B&W (dithered), anders als grijs of kleur gesaved
		/// </summary>
		public bool SaveForOcr(string sFile, bool bConvertToBW)
		{
			try
			{
				bool bSuccess = false;
				// Without a multi-page source, the page came from BitmapOpen(Bitmap), so the GDI+
				// page bitmap is saved instead. With bConvertToBW false it is passed on as Color,
				// and SaveWindowsBitmap may still turn it into black and white when colour
				// detection is enabled.
				if (m_fiMultiBitmap.IsNull)
				{
					if (bConvertToBW && m_bmpPageBitmap.PixelFormat != PixelFormat.Format1bppIndexed)
					{
						m_bmpPageBitmap = BitmapPageConvertToBlackAndWhite(m_bmpPageBitmap, m_bmpPageBitmap.Width, m_bmpPageBitmap.Height);
					}
					bSuccess = SaveWindowsBitmap(m_bmpPageBitmap, sFile, bConvertToBW ? ColorType.BlackWhite : ColorType.Color, false);
				}
				else if (BitmapPageLock(0))
				{
					// A 1-bit page, or a page dithered to 1 bit, is written with CCITT G4; a gray
					// or colour page kept as it is gets LZW.
					FreeImageAPI.FREE_IMAGE_SAVE_FLAGS flags = FreeImageAPI.FREE_IMAGE_SAVE_FLAGS.TIFF_CCITTFAX4;
					if (BitmapPageGetBPP() > 1)
					{
						if (bConvertToBW)
						{
							// Floyd-Steinberg dither to 1 bit; the result replaces the locked
							// page, which is unlocked without saving changes.
							FreeImageAPI.FIBITMAP fidest = FreeImageAPI.FreeImage.Dither(m_fiPageBitmap, FreeImageAPI.FREE_IMAGE_DITHER.FID_FS);
							ReleaseFreeImagePageBitmap();
							m_fiPageBitmap = fidest;
						}
						else
						{
							flags = FreeImageAPI.FREE_IMAGE_SAVE_FLAGS.TIFF_LZW;
						}
					}
					FreeImageAPI.FreeImage.Save(FreeImageAPI.FREE_IMAGE_FORMAT.FIF_TIFF, m_fiPageBitmap, sFile, flags);
					bSuccess = true;
					BitmapPageUnlock();
				}
				return bSuccess;
			}
			catch (System.Exception e)
			{
				Trace.Write(e);
			}
			return false;
		}

		/// <summary>
		/// Loads a JPEG with FreeImage's fast JPEG flag and returns it as a GDI+ Bitmap, or traces
		/// any exception and returns null.
		/// </summary>
		public static Bitmap LoadJpegUsingFreeImage(string sJpegFile)
		{
			try
			{
				FreeImageAPI.FREE_IMAGE_FORMAT fif = FreeImageAPI.FREE_IMAGE_FORMAT.FIF_JPEG;
				return FreeImageAPI.FreeImage.LoadBitmap(sJpegFile, FreeImageAPI.FREE_IMAGE_LOAD_FLAGS.JPEG_FAST, ref fif);
			}
			catch (System.Exception e)
			{
				Trace.Write(e);
			}
			return null;
		}

		/// <summary>
		/// Makes a GDI+ Bitmap the current page. FreeImage gets a bitmap built from it, with
		/// resolution converted from dots per inch to dots per meter (300 dpi gives 11811). The
		/// multi-page handles are only set to null here, not closed, because closing them is
		/// BitmapClose's job. When the empty-page limit is on, complexity is computed at once.
		/// </summary>
		public bool BitmapOpen(System.Drawing.Bitmap bmp)
		{
			// The caller's Bitmap itself becomes the page bitmap, so BitmapGetPage returns this
			// same object.
			m_bmpPageBitmap = bmp;
			ReleaseFreeImagePageBitmap();
			m_fiPageBitmap = FreeImageAPI.FreeImage.CreateFromBitmap(bmp);
			FreeImageAPI.FreeImage.SetDotsPerMeterX(m_fiPageBitmap, (uint)Math.Round(bmp.HorizontalResolution * 39.3700787));
			FreeImageAPI.FreeImage.SetDotsPerMeterY(m_fiPageBitmap, (uint)Math.Round(bmp.VerticalResolution * 39.3700787));
			m_fiMultiBitmap.SetNull();
			m_fiBitmapSavePageFile.SetNull();
			m_iPage = 0;
			m_iComplexity = -1;
			if (MaxEmptyPageComplexity > 0)
			{
				CalculateComplexity();
			}
			return !m_fiPageBitmap.IsNull;
		}

		/// <summary>
		/// Closes the multi-page source if one is open, otherwise unloads a standalone page bitmap.
		/// TiffClose then finishes any output in progress. Returns false when neither was open.
		/// </summary>
		public bool BitmapClose()
		{
			bool bSuccess = false;
			if (!m_fiMultiBitmap.IsNull)
			{
				bSuccess = FreeImageAPI.FreeImage.CloseMultiBitmapEx(ref m_fiMultiBitmap);
				m_fiMultiBitmap.SetNull();
			}
			else if (!m_fiPageBitmap.IsNull)
			{
				FreeImageAPI.FreeImage.Unload(m_fiPageBitmap);
				m_fiPageBitmap.SetNull();
				bSuccess = true;
			}
			TiffClose();
			return bSuccess;
		}

		/// <summary>
		/// Get number of pages in multipage bitmap.
		/// </summary>
		/// <returns>Number of pages.</returns>
		public int BitmapGetPageCount()
		{
			// Read from the FreeImage multi bitmap, so it only counts pages of a file opened with
			// BitmapOpen(string, ...).
			return FreeImageAPI.FreeImage.GetPageCount(m_fiMultiBitmap);
		}		

		public Bitmap BitmapGetPage()
		{
			return BitmapGetPage(false);
		}

		/// <summary>
		/// Builds the GDI+ page once and caches it until the next open, lock or unlock; the
		/// orientation is normalised first. A 1-bit page is wrapped directly over FreeImage's pixel
		/// buffer, while deeper pages are converted by FreeImage.GetBitmap. With bPersistent, the
		/// 1-bit result is rebuilt through a temporary FreeImage bitmap and the page bitmap is
		/// released. Exceptions are traced and the cache is returned as it stands, possibly null.
		/// </summary>
		public Bitmap BitmapGetPage(bool bPersistent)
		{
			try
			{
				if (m_bmpPageBitmap == null)
				{
					BitmapPageAdjustTiffOrientation();
					uint bpp = BitmapPageGetBPP();
					if (bpp == 1)
					{
						// Bitmap is rotated to standard orientation by FreeImage, no need to do it manually here
						uint uHeight = FreeImageAPI.FreeImage.GetHeight(m_fiPageBitmap);
						uint uWidth = FreeImageAPI.FreeImage.GetWidth(m_fiPageBitmap);
						uint uScanLineSize = FreeImageAPI.FreeImage.GetPitch(m_fiPageBitmap);
						// Whole buffer size in bytes. Pitch is the padded row length: a 100-pixel
						// 1-bit row needs 13 bytes, which pads to 16.
						uint uImageSize = uScanLineSize * uHeight;
						// The palette check runs only while a multi-page source is open.
						if (!m_fiMultiBitmap.IsNull)
						{
							unsafe
							{
								FreeImageAPI.RGBQUAD* pquad = (FreeImageAPI.RGBQUAD*)FreeImageAPI.FreeImage.GetPalette(m_fiPageBitmap);
								// When palette entry 0 is not all-zero, every pixel byte is
								// flipped in place, so set bits keep their meaning under the
								// Bitmap made below, which gets no palette from this page. The
								// flip changes the FreeImage page's own buffer.
								if (*pquad != (FreeImageAPI.RGBQUAD)0u)
								{
									byte* pscanbytes = (byte*)FreeImageAPI.FreeImage.GetScanLine(m_fiPageBitmap, 0);
									for (uint i = 0; i < uImageSize; ++i)
									{
										*(pscanbytes+i) ^= 0xFF;
									}
								}
							}
						}
						// FreeImage stores rows bottom-up, so the Bitmap starts at the last scan
						// line and uses a negative stride to walk upward.
						m_bmpPageBitmap = new System.Drawing.Bitmap((int)uWidth, (int)uHeight, -((int)uScanLineSize), PixelFormat.Format1bppIndexed, FreeImageAPI.FreeImage.GetScanLine(m_fiPageBitmap, (int)(uHeight-1)));
						// Dots per meter back to dots per inch: 11811 gives about 300.
						float f = (float)FreeImageAPI.FreeImage.GetDotsPerMeterX(m_fiPageBitmap) * 0.0254f;
						float g = (float)FreeImageAPI.FreeImage.GetDotsPerMeterY(m_fiPageBitmap) * 0.0254f;
						// When fax scaling resampled the page to square pixels, the vertical
						// resolution takes the horizontal value so both axes match.
						if (BitmapPageAdjustFaxScaling(bPersistent))
						{
							g = f;
						}
						else if (bPersistent)
						{
							// The temporary FreeImage bitmap is taken from the wrapper before the
							// page buffer under that wrapper is released. It is unloaded once
							// GetBitmap has produced the new Bitmap.
							FreeImageAPI.FIBITMAP temp = FreeImageAPI.FreeImage.CreateFromBitmap(m_bmpPageBitmap);
							ReleaseFreeImagePageBitmap();
							m_bmpPageBitmap.Dispose();
							m_bmpPageBitmap = FreeImageAPI.FreeImage.GetBitmap(temp);
							FreeImageAPI.FreeImage.Unload(temp);
							temp.SetNull();
						}
						m_bmpPageBitmap.SetResolution(f, g);
					}
					else
					{
						m_bmpPageBitmap = FreeImageAPI.FreeImage.GetBitmap(m_fiPageBitmap);
					}
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return m_bmpPageBitmap;
		}

		/// <summary>
		/// Exclusive complexity bound below which a page under 8 bits per pixel, or one detected as
		/// monochrome, counts as empty. A positive value also makes open and lock compute
		/// complexity at once.
		/// </summary>
		public int MaxEmptyPageComplexity
		{
			get {return m_iMaxEmptyPageComplexity;}
			set {m_iMaxEmptyPageComplexity = value;}
		}

		/// <summary>
		/// The same exclusive bound for gray and colour pages.
		/// </summary>
		public int MaxEmptyPageComplexityColor
		{
			get {return m_iMaxEmptyPageComplexityColor;}
			set {m_iMaxEmptyPageComplexityColor = value;}
		}

		/// <summary>
		/// The black and white levels are percentages, which PageIsBlackAndWhite scales to 0..255.
		/// </summary>
		public int AutoColorDetectBlackLevel
		{
			get {return m_iAutoColorDetectBlackLevel;}
			set {m_iAutoColorDetectBlackLevel = value;}
		}

		public int AutoColorDetectWhiteLevel
		{
			get {return m_iAutoColorDetectWhiteLevel;}
			set {m_iAutoColorDetectWhiteLevel = value;}
		}

		/// <summary>
		/// Maximum gray and colour shares in percent. Detection runs only when one of them is
		/// positive, and a page passes only when both measured shares are below their limits.
		/// </summary>
		public int AutoColorDetectMaxGrayPercentage
		{
			get {return m_iAutoColorDetectMaxGrayPercentage;}
			set {m_iAutoColorDetectMaxGrayPercentage = value;}
		}


		public int AutoColorDetectMaxColorPercentage
		{
			get {return m_iAutoColorDetectMaxColorPercentage;}
			set {m_iAutoColorDetectMaxColorPercentage = value;}
		}

		/// <summary>
		/// Used only when strictly between 0 and 1, on a page that SaveWindowsBitmap has detected
		/// as black and white before converting it.
		/// </summary>
		public double AutoColorToBWGammaCorrection
		{
			get {return m_dblAutoColorToBWGammaCorrection;}
			set {m_dblAutoColorToBWGammaCorrection = value;}
		}

		/// <summary>
		/// A page is empty when its complexity is 0, or when it is below the black-and-white or
		/// colour limit chosen by bit depth and the monochrome test. With a limit of 50, a 1-bit
		/// page with complexity 30 is empty, while a 24-bit page with complexity 30 is empty only
		/// if MaxEmptyPageComplexityColor exceeds 30. Returns false when both limits are off or the
		/// complexity is negative.
		/// </summary>
		public bool BitmapIsEmptyPage
		{
			get
			{
				if ((MaxEmptyPageComplexity > 0 || MaxEmptyPageComplexityColor > 0) && BitmapComplexity >= 0)
				{
					if (BitmapComplexity == 0)
					{
						return true;
					}
					bool bIsBW = BitmapPageGetBPP() < 8;
					try
					{
						// If the native monochrome call throws, the answer from bit depth stands.
						bIsBW = bIsBW || FreeImage_IsMonochrome(m_fiPageBitmap) != 0;
					}
					catch 
					{
					}
					return (bIsBW && BitmapComplexity < MaxEmptyPageComplexity) || (!bIsBW && BitmapComplexity < MaxEmptyPageComplexityColor); 
				}
				return false;
			}
		}

		/// <summary>
		/// Computes and caches complexity on demand; -1 means there is no page bitmap.
		/// </summary>
		public int BitmapComplexity
		{
			get
			{
				CalculateComplexity();
				return m_iComplexity;
			}
		}

		/// <summary>
		/// Runs FreeImage's complexity measure only while m_iComplexity is -1, so it runs once per
		/// page, and passes SHIFTSAMPLE and SHIFTCOMPLEXITY unchanged. Values above Int32.MaxValue
		/// are clamped. A failure stores Int32.MaxValue, which no bound can exceed, so such a page
		/// is not taken as empty.
		/// </summary>
		private void CalculateComplexity()
		{
			try
			{
				if (m_iComplexity < 0 && !m_fiPageBitmap.IsNull)
				{
					uint uiNonEmpty = FreeImageAPI.FreeImage.GetImageComplexity(m_fiPageBitmap, SHIFTSAMPLE, SHIFTCOMPLEXITY);
					if (uiNonEmpty > Int32.MaxValue)
					{
						m_iComplexity = Int32.MaxValue;
					}
					else
					{
						m_iComplexity = (int)uiNonEmpty;
					}
				}
			}
			catch (System.Exception e)
			{
				Trace.Write(e);
				m_iComplexity = Int32.MaxValue;
			}
		}

		/// <summary>
		/// Measures gray and colour pixel shares with FreeImage_DetectColor. Returns true when the
		/// result is below 8, or when both shares are under their limits. The shares come per
		/// 10000, so a 5 percent limit becomes 500 and a measured 320 passes. With no page, or with
		/// both limits off, it returns false.
		/// </summary>
		public bool PageIsBlackAndWhite
		{
			get
			{
				try
				{
					if (!m_fiPageBitmap.IsNull)
					{
						if (AutoColorDetectMaxGrayPercentage > 0 || AutoColorDetectMaxColorPercentage > 0)
						{
							// Percent is mapped to a byte and clamped: 20 gives 51, -1 (unset)
							// gives 0, and 120 gives 255.
							byte bBlackLevel = (byte)Math.Min(255, Math.Max(0, 255*AutoColorDetectBlackLevel/100));
							byte bWhiteLevel = (byte)Math.Min(255, Math.Max(0, (255*AutoColorDetectWhiteLevel)/100));
							uint uiGrayPercentage = 0;
							uint uiColorPercentage = 0;
							uint uResult = FreeImage_DetectColor(m_fiPageBitmap, bBlackLevel, bWhiteLevel, ref uiGrayPercentage, ref uiColorPercentage);
							if (uResult < 8)
							{
								return true;
							}
							Trace.WriteLine(String.Format("Detected gray {0}%, color {1}%", 0.01*uiGrayPercentage, 0.01*uiColorPercentage));
							return uiGrayPercentage < (uint)(100*AutoColorDetectMaxGrayPercentage) && uiColorPercentage < (uint)(100*AutoColorDetectMaxColorPercentage);
						}
					}
				}
				catch (System.Exception e)
				{
					Trace.Write(e);
				}
				return false;
			}
		}

		/// <summary>
		/// Writes the current page after normalising its orientation. A page deeper than 1 bit goes
		/// to JPEG, with flags from the settings, or to LZW TIFF. A 1-bit page goes through
		/// TiffSaveFirstPage, which leaves a GDI+ writer open for appends. The path is remembered
		/// so BitmapAppendPage can add pages through FreeImage, and the returned ColorType names
		/// the format chosen.
		/// </summary>
		public ColorType BitmapSavePage(string sFile, bool bUseJpegForColor)
		{
			ColorType ctResult = ColorType.Invalid;
			BitmapPageAdjustTiffOrientation();
			uint uBPP = BitmapPageGetBPP();
			if (uBPP > 1)
			{
				if (bUseJpegForColor)
				{
					GetFreeImageJpegSettings();
					// Depths other than 8 and 24 are converted first, replacing the page bitmap.
					ConvertFreeImagePageBitmapForJpegSaving(uBPP);
					FreeImageAPI.FreeImage.Save(FreeImageAPI.FREE_IMAGE_FORMAT.FIF_JPEG, m_fiPageBitmap, sFile, m_JpegSaveFlags);
					ctResult = ColorType.Jpeg;
				}
				else
				{
					FreeImageAPI.FreeImage.Save(FreeImageAPI.FREE_IMAGE_FORMAT.FIF_TIFF, m_fiPageBitmap, sFile, FreeImageAPI.FREE_IMAGE_SAVE_FLAGS.TIFF_LZW);
					ctResult = ColorType.Color;
				}
			}
			else
			{
				TiffSaveFirstPage(sFile);
				ctResult = ColorType.BlackWhite;
			}
			m_sBitmapSavePageFile = sFile;
			return ctResult;
		}

		/// <summary>
		/// An 8- or 24-bit page passes through and the method returns false. Below 8 bits the page
		/// becomes greyscale, and any other depth, such as 16 or 32, becomes 24-bit; the new bitmap
		/// then replaces the page and the method returns true. Exceptions are traced and return
		/// false.
		/// </summary>
		private bool ConvertFreeImagePageBitmapForJpegSaving(uint uBPP)
		{
			try
			{
				switch (uBPP)
				{
					case 8:
						break;
					case 24:
						break;
					default:
					{
						FreeImageAPI.FIBITMAP fidest;
						if (uBPP < 8)
						{
							fidest = FreeImageAPI.FreeImage.ConvertToGreyscale(m_fiPageBitmap);
						}
						else
						{
							fidest = FreeImageAPI.FreeImage.ConvertTo24Bits(m_fiPageBitmap);
						}
						ReleaseFreeImagePageBitmap();
						m_fiPageBitmap = fidest;
						return true;
					}
				}
			}
			catch (System.Exception e)
			{
				Trace.Write(e);
			}
			return false;
		}

		/// <summary>
		/// Appends the current page to whichever output is active: first the open GDI+ writer,
		/// otherwise the file from BitmapSavePage through FreeImage. Returns false when neither
		/// exists.
		/// </summary>
		public bool BitmapAppendPage()
		{
			if (m_bmpMultiBitmap != null)
			{
				// BitmapGetPage returns the cached page or builds it from the current FreeImage
				// page.
				TiffAppendPage(BitmapGetPage());
				return true;
			}
			if (m_sBitmapSavePageFile != null && File.Exists(m_sBitmapSavePageFile))
			{
				if (m_fiBitmapSavePageFile.IsNull)
				{
					// Opened once per output file, writable and without recreating the file, then
					// kept until TiffClose closes it with LZW.
					m_fiBitmapSavePageFile = FreeImageAPI.FreeImage.OpenMultiBitmap(FreeImageAPI.FREE_IMAGE_FORMAT.FIF_TIFF, m_sBitmapSavePageFile, false, false, true, FreeImageAPI.FREE_IMAGE_LOAD_FLAGS.DEFAULT);
				}
				// The current FreeImage page is appended as it is, so a page must be open or
				// locked first.
				FreeImageAPI.FreeImage.AppendPage(m_fiBitmapSavePageFile, m_fiPageBitmap);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Maps the shared JPEG settings to FreeImage save flags once. Quality is 100 -
		/// (Chrominance + 3*Luminance)*25/255: Chrominance 0 and Luminance 51 give 100 - 3825/255 =
		/// 85, which is above 62 and not above 87, so GOOD is chosen. With compression off, SUPERB
		/// is used and no subsampling flag is added.
		/// </summary>
		private void GetFreeImageJpegSettings()
		{
			if (m_JpegSaveFlags == 0)
			{
				JPEGSettings jpeg = JPEGSettings.GetSettings();
				int iQuality = 100 - ((jpeg.Chrominance + 3*jpeg.Luminance)*25)/255;
				if (iQuality > 87 || !jpeg.UseJPEGCompression)
				{
					m_JpegSaveFlags = FreeImageAPI.FREE_IMAGE_SAVE_FLAGS.JPEG_QUALITYSUPERB;
				}
				else if (iQuality > 62)
				{
					m_JpegSaveFlags = FreeImageAPI.FREE_IMAGE_SAVE_FLAGS.JPEG_QUALITYGOOD;
				}
				else if (iQuality > 37)
				{
					m_JpegSaveFlags = FreeImageAPI.FREE_IMAGE_SAVE_FLAGS.JPEG_QUALITYNORMAL;
				}
				else if (iQuality > 17)
				{
					m_JpegSaveFlags = FreeImageAPI.FREE_IMAGE_SAVE_FLAGS.JPEG_QUALITYAVERAGE;
				}
				else
				{
					m_JpegSaveFlags = FreeImageAPI.FREE_IMAGE_SAVE_FLAGS.JPEG_QUALITYBAD;
				}
				if (jpeg.UseJPEGCompression)
				{
					// SubSampling values without a case add no subsampling flag.
					switch (jpeg.SubSampling)
					{
						case JPEGSettings.JPEGSubSampling.SS_111:
							m_JpegSaveFlags |= FreeImageAPI.FREE_IMAGE_SAVE_FLAGS.JPEG_SUBSAMPLING_444;
							break;
						case JPEGSettings.JPEGSubSampling.SS_211:
							m_JpegSaveFlags |= FreeImageAPI.FREE_IMAGE_SAVE_FLAGS.JPEG_SUBSAMPLING_422;
							break;
						case JPEGSettings.JPEGSubSampling.SS_211v:
							m_JpegSaveFlags |= FreeImageAPI.FREE_IMAGE_SAVE_FLAGS.JPEG_SUBSAMPLING_420;
							break;
						case JPEGSettings.JPEGSubSampling.SS_411:
							m_JpegSaveFlags |= FreeImageAPI.FREE_IMAGE_SAVE_FLAGS.JPEG_SUBSAMPLING_411;
							break;
						default:
							break;
					}
				}
			}
		}

		public uint BitmapPageGetBPP()
		{
			return FreeImageAPI.FreeImage.GetBPP(m_fiPageBitmap);
		}

		/// <summary>
		/// Releases the previous page before locking the requested one, so at most one page is
		/// locked. The page index is stored even when FreeImage returns no page, in which case the
		/// method returns false.
		/// </summary>
		public bool BitmapPageLock(int iPage)
		{
			ReleaseFreeImagePageBitmap();
			m_fiPageBitmap = FreeImageAPI.FreeImage.LockPage(m_fiMultiBitmap, iPage);
			m_bPageBitmapIsLocked = !m_fiPageBitmap.IsNull;
			m_iPage = iPage;
			m_iComplexity = -1;
			if (MaxEmptyPageComplexity > 0)
			{
				CalculateComplexity();
			}
			m_bmpPageBitmap = null;
			return m_bPageBitmapIsLocked;
		}

		/// <summary>
		/// Releases the page without saving changes to the source, drops the cached GDI+ bitmap and
		/// returns true in every case.
		/// </summary>
		public bool BitmapPageUnlock()
		{
			ReleaseFreeImagePageBitmap();
			m_iPage = -1;
			m_bmpPageBitmap = null;
			return true;
		}

		/// <summary>
		/// A page locked from the multi bitmap goes back through UnlockPage with changes discarded;
		/// any other page bitmap, whether opened, converted or rotated, is unloaded. Errors are
		/// swallowed, so the handle and lock flag are cleared either way.
		/// </summary>
		private void ReleaseFreeImagePageBitmap()
		{
			if (!m_fiPageBitmap.IsNull)
			{
				try
				{
					if (m_bPageBitmapIsLocked && !m_fiMultiBitmap.IsNull)
					{
						FreeImageAPI.FreeImage.UnlockPage(m_fiMultiBitmap, m_fiPageBitmap, false);
					}
					else
					{
						FreeImageAPI.FreeImage.Unload(m_fiPageBitmap);
					}
				}
				catch
				{
				}
				m_bPageBitmapIsLocked = false;
				m_fiPageBitmap.SetNull();
			}
		}

		/// <summary>
		/// Returns the first 16-bit value of a raw EXIF tag, or uDefault when the tag is absent.
		/// When the wrapper holds no managed value, it reads through the raw tag pointer instead.
		/// </summary>
		private uint GetNumericExifTagValue(ref FreeImageAPI.FIBITMAP dib, string sTagName, uint uDefault)
		{
			uint uResult = uDefault;
			FreeImageAPI.Metadata.MetadataTag oTag = null;
			FreeImageAPI.FreeImage.GetMetadata(FreeImageAPI.FREE_IMAGE_MDMODEL.FIMD_EXIF_RAW, dib, sTagName, out oTag);
			if (oTag != null)
			{
				unsafe
				{
					if (oTag.Value != null)
					{
						ushort[] auValues = (ushort[])oTag.Value;
						if (auValues.Length > 0)
						{
							uResult = auValues[0];
						}
					}
					else
					{
						ushort* puInputPropertyData = (ushort*)FreeImageAPI.FreeImage.GetTagValue(oTag);
						if (puInputPropertyData != null)
						{
							uResult = *puInputPropertyData;		// assuming type to be WORD
						}
					}
				}
			}
			return uResult;
		}

		/// <summary>
		/// Returns the EXIF orientation and outputs the TIFF compression code. For JPEG-compressed
		/// TIFF, orientations above 4 (the EXIF cases that swap width and height) become
		/// LeftBottom, which is rotated 90 degrees later. All other values, including a missing
		/// tag, become TopLeft and are left unchanged.
		/// </summary>
		private FreeImageAPI.Metadata.MetadataModel.ExifImageOrientation BitmapPageGetTiffOrientation(ref FreeImageAPI.FIBITMAP dib, out uint uCompression) 
		{
			FreeImageAPI.Metadata.MetadataModel.ExifImageOrientation eOrientation = (FreeImageAPI.Metadata.MetadataModel.ExifImageOrientation)(ushort)GetNumericExifTagValue(ref dib, "Orientation", 0);
			uCompression = GetNumericExifTagValue(ref dib, "Compression", 0);
			if (uCompression == 6 || uCompression == 7)		// 6 = jpeg 'old', 7 = jpeg 'new' 
			{
				eOrientation = (uint)(int)eOrientation > 4 ? FreeImageAPI.Metadata.MetadataModel.ExifImageOrientation.LeftBottom : FreeImageAPI.Metadata.MetadataModel.ExifImageOrientation.TopLeft;
			}
			return eOrientation;
		}

		/// <summary>
		/// Resamples a 1-bit page with unequal horizontal and vertical resolution so its pixels
		/// become square. A ratio between 1.5 and 5 stretches the height: 204 by 98 dpi gives about
		/// 2.08, so 1000 rows become 2081. A ratio between 0.2 and 0.75 stretches the width by
		/// 1/ratio. On success the FreeImage page is released and m_bmpPageBitmap holds the new
		/// bitmap. Other ratios, missing resolutions or deeper pages return false.
		/// </summary>
		private bool BitmapPageAdjustFaxScaling(bool bPersistent)
		{
			try
			{
				if (BitmapPageGetBPP() == 1)
				{
					uint iResX = FreeImageAPI.FreeImage.GetDotsPerMeterX(m_fiPageBitmap);
					uint iResY = FreeImageAPI.FreeImage.GetDotsPerMeterY(m_fiPageBitmap);
					if (iResX > 0 && iResY > 0)
					{
						double dbl = (double)iResX/(double)iResY;
						Bitmap bmp = null;
						if (dbl > 1.5 && dbl < 5)
						{
							bmp = BitmapPageConvertToBlackAndWhite(m_bmpPageBitmap, m_bmpPageBitmap.Width, (int)(dbl*m_bmpPageBitmap.Height));
						}
						else if (dbl < 0.75 && dbl > 0.2)
						{
							bmp = BitmapPageConvertToBlackAndWhite(m_bmpPageBitmap, (int)((double)m_bmpPageBitmap.Width/dbl), m_bmpPageBitmap.Height);
						}
						if (bmp != null)
						{
							// The page buffer is released only after the conversion has drawn the
							// old pixels into the new bitmap; the conversion also disposes the old
							// wrapper.
							ReleaseFreeImagePageBitmap();
							m_bmpPageBitmap = bmp;
							return true;
						}
					}
				}
			}
			catch (System.Exception e)
			{
				Trace.Write(e);
			}
			return false;
		}

		/// <summary>
		/// Draws the source into a new 1-bit DIB section of the requested size with StretchBlt and
		/// returns it as a Bitmap. On success the source Bitmap is disposed, so callers must not
		/// use it afterwards. A zero or negative size, or one of 32767 and above, returns null
		/// without touching the source.
		/// </summary>
		public static System.Drawing.Bitmap BitmapPageConvertToBlackAndWhite(Bitmap bmp, int iDestWidth, int iDestHeight)	
		{
			try
			{
				int iWidth = bmp.Width;
				int iHeight = bmp.Height;
				if (iWidth <= 0 || iHeight <= 0 || iWidth >= Int16.MaxValue || iHeight >= Int16.MaxValue)
				{
					Trace.WriteLine(String.Format("Invalid or unsupported bitmap size: {0},{1}", iWidth, iHeight));
					return null;
				}
				IntPtr hSrcDIB = bmp.GetHbitmap();
				BITMAPINFO bi = new BITMAPINFO();
				bi.biSize = 40;
				bi.biWidth = iDestWidth;
				bi.biHeight = iDestHeight;
				bi.biPlanes = 1;
				bi.biBitCount = 1;
				bi.biCompression = BI_RGB;
				// Rows are rounded up to whole bytes: width 100 gives 104 bits, so 13 bytes per
				// row times the height.
				bi.biSizeImage = (uint)((((iDestWidth+7)&0xFFFFFFF8)*(long)iDestHeight)/8);
				float resX = bmp.HorizontalResolution;
				// Both axes get the horizontal source resolution in dots per meter.
				uint uiPerMeter = (uint)Math.Round(bmp.HorizontalResolution * 39.3700787);
				bi.biXPelsPerMeter = (int) uiPerMeter;
				bi.biYPelsPerMeter =  (int) uiPerMeter;
				uint uiClrUsed = 2;
				bi.biClrUsed = uiClrUsed;
				bi.biClrImportant = uiClrUsed;
				bi.cols = new uint[256];
				// Palette index 0 is black and index 1 is white, matching the two entries declared
				// in biClrUsed.
				bi.cols[0] = MAKERGB(0,0,0);
				bi.cols[1] = MAKERGB(255,255,255);

				IntPtr bits;
				// With DIB_RGB_COLORS the palette entries are read as RGB values. The Bitmap is
				// made from the returned handle rather than from the bits pointer.
				IntPtr hdib = CreateDIBSection(IntPtr.Zero, ref bi, DIB_RGB_COLORS, out bits, IntPtr.Zero, 0);
				IntPtr hdc = GetDC(IntPtr.Zero);
				IntPtr htempdc = CreateCompatibleDC(hdc);
				// The source handle and the new DIB are selected into separate memory DCs so
				// StretchBlt can copy and scale from one into the other.
				SelectObject(htempdc, hSrcDIB);
				IntPtr hDIBdc = CreateCompatibleDC(hdc);
				SelectObject(hDIBdc, hdib);
				StretchBlt(hDIBdc, 0, 0, iDestWidth, iDestHeight, htempdc, 0, 0, iWidth, iHeight, SRCCOPY);
				// FromHbitmap gives a GDI+ bitmap separate from hdib, which is deleted just below.
				Bitmap bmpResult = System.Drawing.Image.FromHbitmap(hdib);
				DeleteDC(htempdc);
				DeleteDC(hDIBdc);
				ReleaseDC(IntPtr.Zero, hdc);

				DeleteObject(hSrcDIB);
				DeleteObject(hdib);
				bmp.Dispose();
			    // Resolution scales with the width so the physical width stays the same: 200 dpi
			    // at 1000 pixels stretched to 2000 becomes 400 dpi, set on both axes.
			    if (iWidth != 0 && iDestWidth != iWidth)
				{
					resX = (resX * iDestWidth) / iWidth;
				}
				if (bmpResult.HorizontalResolution != resX)
				{
					bmpResult.SetResolution(resX, resX);
				}
				return bmpResult;
			}
			catch (System.Exception e)
			{
				Trace.Write(e);
			}
			return null;
		}

		public bool BitmapPageIsJpegCompressedTiff 
		{
			get { return m_bJpegCompressedTiff; }
		}

		/// <summary>
		/// Applies the EXIF orientation to the FreeImage page in two passes: rotation first, then a
		/// horizontal flip for the mirrored cases. It also records whether the TIFF is
		/// JPEG-compressed, and clears the tag afterwards so a later call finds no orientation to
		/// apply.
		/// </summary>
		private void BitmapPageAdjustTiffOrientation()
		{
			FreeImageAPI.FIBITMAP conv_dib = FreeImageAPI.FIBITMAP.Zero;

			// Manually rotate/mirror bitmap (orientation is not supported by FreeImage) 
			uint uCompression;
			FreeImageAPI.Metadata.MetadataModel.ExifImageOrientation orientation = BitmapPageGetTiffOrientation(ref m_fiPageBitmap, out uCompression);
			m_bJpegCompressedTiff = uCompression == 6 || uCompression == 7;
			switch (orientation)
			{
				case FreeImageAPI.Metadata.MetadataModel.ExifImageOrientation.BottomRight : // rot 180
				case FreeImageAPI.Metadata.MetadataModel.ExifImageOrientation.BottomLeft :  // rot 180 + mirror 
					conv_dib = FreeImageAPI.FreeImage.Rotate(m_fiPageBitmap, 180);
					break;

				case FreeImageAPI.Metadata.MetadataModel.ExifImageOrientation.LeftTop: // rot -90 + mirror
				case FreeImageAPI.Metadata.MetadataModel.ExifImageOrientation.RightTop:  // rot -90
					conv_dib = FreeImageAPI.FreeImage.Rotate(m_fiPageBitmap, -90);
					break;

				case FreeImageAPI.Metadata.MetadataModel.ExifImageOrientation.RightBottom : // rot 90 + mirror
				case FreeImageAPI.Metadata.MetadataModel.ExifImageOrientation.LeftBottom : // rot 90
					conv_dib = FreeImageAPI.FreeImage.Rotate(m_fiPageBitmap, 90);
					break;
			}
			// Rotate returns a new bitmap, and the old page is released only when one was
			// produced.
			if (!conv_dib.IsNull)	
			{
				ReleaseFreeImagePageBitmap();
				m_fiPageBitmap = conv_dib;
			}
		
			switch(orientation)
			{
				case FreeImageAPI.Metadata.MetadataModel.ExifImageOrientation.TopRight : // mirr horiz
				case FreeImageAPI.Metadata.MetadataModel.ExifImageOrientation.BottomLeft : // rot 180 + mirror 
				case FreeImageAPI.Metadata.MetadataModel.ExifImageOrientation.LeftTop: // rot -90 + mirror
				case FreeImageAPI.Metadata.MetadataModel.ExifImageOrientation.RightBottom : // rot 90 + mirror
				{
					FreeImageAPI.FreeImage.FlipHorizontal(m_fiPageBitmap);
					break;
				}
			}

			// Orientation 0 means the tag was missing, so there is nothing to clear.
			if (orientation != FreeImageAPI.Metadata.MetadataModel.ExifImageOrientation.TopLeft && orientation != 0)
			{
				// remove orientation tag, so it does not need to be handled when this image is used later
				try
				{
					FreeImageAPI.FITAG oEmptyTag = FreeImageAPI.FreeImage.CreateTag();
					oEmptyTag.SetNull();
					FreeImageAPI.FreeImage.SetMetadata(FreeImageAPI.FREE_IMAGE_MDMODEL.FIMD_EXIF_RAW, m_fiPageBitmap, "Orientation", oEmptyTag);
				}
				catch (System.Exception e)
				{
					Trace.Write(e);
				}
			}
		}

		/// <summary>
		/// The angle in degrees goes straight to FreeImage.Rotate, whose result replaces the page;
		/// returns false when no rotated bitmap is produced.
		/// </summary>
		public bool BitmapPageRotate(int iAngle)
		{
			try
			{
				FreeImageAPI.FIBITMAP conv_dib = FreeImageAPI.FIBITMAP.Zero;
				conv_dib = FreeImageAPI.FreeImage.Rotate(m_fiPageBitmap, (double)iAngle);
				if (!conv_dib.IsNull)	
				{
					ReleaseFreeImagePageBitmap();
					m_fiPageBitmap = conv_dib;
					return true;
				}
			}
			catch (System.Exception e)
			{
				Trace.Write(e);
			}
			return false;
		}

		/// <summary>
		/// Turns a global-memory packed DIB handle into a managed Bitmap. The handle is locked, the
		/// pixel address is located after the header and palette, and a native GDI+ bitmap is
		/// created, which Bitmap's non-public FromGDIplus factory then wraps. Returns null when the
		/// lock, the native call or the reflection lookup fails. The handle is unlocked afterwards
		/// but not freed.
		/// </summary>
		public static System.Drawing.Bitmap BitmapFromDIB(int hDIB)
		{
			Bitmap bmp = null;
			try
			{
				IntPtr pBmp = GlobalLock(new IntPtr(hDIB));
				if (pBmp != IntPtr.Zero)
				{
					System.Drawing.Rectangle rect;
					int iBits;
					IntPtr pPix = GetPixelInfo(pBmp, out rect, out iBits);

					// using .NET private member of Bitmap
					MethodInfo methodFromGDI = typeof(Bitmap).GetMethod("FromGDIplus", BindingFlags.Static | BindingFlags.NonPublic);
					if (methodFromGDI != null)
					{
						IntPtr pBitmap = IntPtr.Zero;
						int stat = GdipCreateBitmapFromGdiDib(pBmp, pPix, out pBitmap);
						if (stat == 0 && pBitmap != System.IntPtr.Zero)
						{
							bmp = methodFromGDI.Invoke(null, new object[] { pBitmap }) as Bitmap;
						}
					}
					GlobalUnlock(new IntPtr(hDIB));
				}
			}
			catch (System.Exception e)
			{
				Trace.Write(e);
			}
			return bmp;
		}

		/// <summary>
		/// Saves a packed DIB handle from native GDI+ straight to sFile: 1-bit images as CCITT G4
		/// TIFF, deeper ones as JPEG at the configured quality. Returns the DIB's bits per pixel
		/// even when no file was written. Returns 0 when the handle cannot be locked or an
		/// exception occurs.
		/// </summary>
		public static int DIBToBitmapFile(int hDIB, string sFile)
		{
			try
			{
				IntPtr pBmp = GlobalLock(new IntPtr(hDIB));
				if (pBmp != IntPtr.Zero)
				{
					System.Drawing.Rectangle rect;
					int iBits;
					IntPtr pPix = GetPixelInfo(pBmp, out rect, out iBits);
					IntPtr pBitmap = IntPtr.Zero;
					
					int stat = GdipCreateBitmapFromGdiDib(pBmp, pPix, out pBitmap);
					if (stat == 0 && pBitmap != System.IntPtr.Zero)
					{
						ImageCodecInfo ic = iBits <= 1 ? TiffGetCodec() : JpegGetCodec();
						if (ic != null)
						{
							using (EncoderParameters encparam = iBits <= 1 ? TiffGetSaveEncoderParameters(null, true) : JpegGetSaveEncoderParameters())
							{
								Guid clsid = ic.Clsid;
								// use .NET private member convert function for saving the image
								MethodInfo convertMethod = typeof(EncoderParameters).GetMethod("ConvertToMemory", BindingFlags.Instance | BindingFlags.NonPublic);
								if (convertMethod != null)
								{
									IntPtr encPtr = (IntPtr)convertMethod.Invoke(encparam, null);
									GdipSaveImageToFile(pBitmap, sFile, ref clsid, encPtr);
									Marshal.FreeHGlobal(encPtr);
								}
							}
						}
						// The native image is disposed whether or not the save ran.
						GdipDisposeImage(pBitmap);
					}
					GlobalUnlock(new IntPtr(hDIB));
					return iBits;
				}
			}
			catch (System.Exception e)
			{
				Trace.Write(e);
			}
			return 0;
		}

		/// <summary>
		/// Reads the info header at pBmp and returns the pixel address, taking the pixels to follow
		/// the header and colour table directly. An unset colour count means a full table at 8 bits
		/// or less: 8 bits gives 256 entries, so with a 40-byte header the pixels start at 40 +
		/// 1024 bytes. Deeper images with an unset count get no table.
		/// </summary>
		unsafe private static IntPtr GetPixelInfo(IntPtr pBmp, out System.Drawing.Rectangle rectBmp, out int iBitsPerPixel)
		{
			IntPtr pPix = IntPtr.Zero;
			FreeImageAPI.BITMAPINFOHEADER bi = (FreeImageAPI.BITMAPINFOHEADER)Marshal.PtrToStructure(pBmp, typeof(FreeImageAPI.BITMAPINFOHEADER));
			iBitsPerPixel = bi.biBitCount;
			rectBmp = new System.Drawing.Rectangle(0, 0, bi.biWidth, bi.biHeight);
			if (bi.biSizeImage == 0)
			{
				bi.biSizeImage = (uint)((((bi.biWidth*bi.biBitCount+0x1F) & ~0x1F)>>3)*bi.biHeight);
			}
			uint biClrUsed = bi.biClrUsed;
			if (biClrUsed == 0 && bi.biBitCount <= 8)
			{
				biClrUsed = 1u<<bi.biBitCount;
			}
			pPix = new IntPtr(pBmp.ToPointer()) + (int)bi.biSize + (int)(biClrUsed*4);
			return pPix;
		}

		/// <summary>
		/// Writes a GDI+ Bitmap to sFile in a format picked from its pixel format and colortype. A
		/// bitmap that is not 1-bit is first checked by PageIsBlackAndWhite, optionally
		/// gamma-corrected, and converted to 1 bit if it qualifies. After that, Jpeg requests go to
		/// the JPEG encoder, 1-bit bitmaps become CCITT G4 TIFF, bJpegCompressedTiff uses the JPEG
		/// encoder at quality 85, and everything else becomes LZW TIFF through BitmapSavePage.
		/// Along the way, BitmapOpen replaces this instance's current page state.
		/// </summary>
		public bool SaveWindowsBitmap(Bitmap bmp, string sFile, ColorType colortype, bool bJpegCompressedTiff = false)
		{
			try
			{
				if (bmp.PixelFormat != PixelFormat.Format1bppIndexed)
				{
					bool bPageIsBlackAndWhite = false;
					// The colour test needs a FreeImage copy. BitmapClose below unloads that copy
					// and also finishes any TIFF output.
					if (BitmapOpen(bmp))
					{
						if (PageIsBlackAndWhite)
						{
							bPageIsBlackAndWhite = true;
							if (!double.IsNaN(AutoColorToBWGammaCorrection) && AutoColorToBWGammaCorrection > 0 && AutoColorToBWGammaCorrection < 1 && FreeImageAPI.FreeImage.AdjustGamma(m_fiPageBitmap, AutoColorToBWGammaCorrection))
							{
								Trace.WriteLine(String.Format("Converting {0} to black & white (gamma correction {1})", sFile, AutoColorToBWGammaCorrection));
								// Gamma was applied to the FreeImage copy, so the Bitmap is
								// rebuilt from it and the original is disposed.
								bmp.Dispose();
								bmp = FreeImageAPI.FreeImage.GetBitmap(m_fiPageBitmap);
							}
							else
							{
								Trace.WriteLine(String.Format("Converting {0} to black & white", sFile));
							}
						}
						BitmapClose();
					}
					if (bPageIsBlackAndWhite)
					{
						// On success the conversion disposes the bitmap it is given. On failure,
						// bmp stays in colour and the requested colortype is kept.
						Bitmap bmpConverted = BitmapPageConvertToBlackAndWhite(bmp, bmp.Width, bmp.Height);
						m_bCanConvertBitmapToBlackAndWhite = bmpConverted != null;
						if (m_bCanConvertBitmapToBlackAndWhite)
						{
							bmp = bmpConverted;
							// Moving away from Jpeg lets the 1-bit bitmap fall through to the TIFF
							// branches below.
							colortype = ColorType.Tiff;
						}
					}
				}
				if (colortype == ColorType.Jpeg)
				{
					using (EncoderParameters encparam = JpegGetSaveEncoderParameters())
					{
						// When sFile already exists, or bmp is null, the existing file is
						// re-encoded in place instead of bmp. GDI+ keeps a loaded file open, so
						// saving over it can throw ExternalException. The fallback writes a
						// temporary .bmp beside it, re-encodes that to sFile and deletes it.
						if (!File.Exists(sFile) && bmp != null)
						{
							bmp.Save(sFile, JpegGetCodec(), encparam);
						}
						else
						{
							bool bUseInterimBmpFile = false;
							string sInterimBmpFile = sFile + ".bmp";
							using (System.Drawing.Image img = System.Drawing.Image.FromFile(sFile))
							{
								try
								{
									img.Save(sFile, JpegGetCodec(), encparam);
								}
								catch (System.Runtime.InteropServices.ExternalException e)
								{
									Trace.WriteLine(e);
									bUseInterimBmpFile = true;
									img.Save(sInterimBmpFile, System.Drawing.Imaging.ImageFormat.Bmp);
								}
							}
							if (bUseInterimBmpFile)
							{
								using (System.Drawing.Image img = System.Drawing.Image.FromFile(sInterimBmpFile))
								{
									img.Save(sFile, GetEncoderInfo("image/jpeg"), encparam);
								}
								File.Delete(sInterimBmpFile);
							}
						}
						return true;
					}
				}

				if (bmp.PixelFormat == PixelFormat.Format1bppIndexed && IsMono)
				{
					// libgdiplus writes no CCITT G4 TIFF: under Mono the page is written by FreeImage.
					if (BitmapOpen(bmp))
					{
						FreeImageAPI.FreeImage.Save(FreeImageAPI.FREE_IMAGE_FORMAT.FIF_TIFF, m_fiPageBitmap, sFile, FreeImageAPI.FREE_IMAGE_SAVE_FLAGS.TIFF_CCITTFAX4);
						BitmapClose();
					}
				}
				else if (bmp.PixelFormat == PixelFormat.Format1bppIndexed)
				{
					// The first frame is saved with the MultiFrame flag and CCITT4 compression;
					// the Flush save flag then completes the file.
					using (EncoderParameters encparam = TiffGetSaveEncoderParameters(bmp, true))
					{
						bmp.Save(sFile, TiffGetCodec(), encparam);
					}
					using (EncoderParameters encparam = new EncoderParameters(1))
					{
						encparam.Param[0] = new EncoderParameter(Encoder.SaveFlag, (long)EncoderValue.Flush);
						bmp.SaveAdd(encparam);
					}
				}
				else if (bJpegCompressedTiff)
				{
					// Written with the JPEG codec at a fixed quality of 85 rather than the quality
					// derived from the settings.
					using (EncoderParameters encparam = JpegGetSaveEncoderParameters(85))
					{
						bmp.Save(sFile, JpegGetCodec(), encparam);
					}
				}
				else
				{
					if (BitmapOpen(bmp))
					{
						// bmp is not 1-bit here, so BitmapSavePage takes its LZW TIFF branch after
						// normalising orientation.
						BitmapSavePage(sFile, false);
						BitmapClose();
					}
				}
				return true;
			}
			catch (System.Exception e)
			{
				Trace.Write(e);
			}
			return false;
		}

		/// <summary>
		/// True after the latest conversion attempt in SaveWindowsBitmap returned null, until a
		/// later attempt succeeds.
		/// </summary>
		public bool FailedToConvertBitmapToBlackAndWhite
		{
			get { return !m_bCanConvertBitmapToBlackAndWhite; }
		}

		/// <summary>
		/// Keeps 32-bit RGB, 32-bit ARGB and 1-bit indexed as they are, and maps every other format
		/// to 24-bit RGB.
		/// </summary>
		private static PixelFormat CheckSupportedPixelFormat(PixelFormat pixelFormat)
		{
			switch (pixelFormat)
			{
				case PixelFormat.Format32bppRgb:
				case PixelFormat.Format1bppIndexed:
				case PixelFormat.Format32bppArgb:
					return pixelFormat;
				default:
					return PixelFormat.Format24bppRgb;
			}
		}

		/// <summary>
		/// Tests one pixel of a 1-bit buffer, most significant bit first: x = 10 reads byte 1 of
		/// the row with mask 0x80 &gt;&gt; 2 = 0x20.
		/// </summary>
		unsafe private static bool IsBrightPixel(byte* p, int stride, int x, int y)
		{
			byte bmask = (byte)(0x80>>(x&0x07));
			byte b = *(p+(y*stride)+(x>>3));
			if ((b & bmask) != 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Combines page files into one multi-page TIFF using a fresh Imaging instance. The first
		/// page's Bitmap is set as that instance's page so TiffSaveFirstPage writes it; later pages
		/// are appended until the first failure, and BitmapClose flushes the file. Returns false
		/// when the first page cannot be written or on an exception, including an empty array.
		/// Pages after a failed append are dropped, but the result is still true.
		/// </summary>
		public static bool CreateMultiPageTiff(string sMultiPageTiff, string[] asPageFiles)
		{
			try
			{
				Trace.WriteLine("Creating multi-page tiff of "+asPageFiles.Length+" pages: "+sMultiPageTiff);
				bool bFirstPageSaved = false;
				using (System.Drawing.Bitmap currentPageBmp = BitmapFromPage(asPageFiles[0]))
				{
					Imaging clsSaveImage = new Imaging();
					clsSaveImage.m_bmpPageBitmap = currentPageBmp;
					bFirstPageSaved = clsSaveImage.TiffSaveFirstPage(sMultiPageTiff);
					if (bFirstPageSaved)
					{
						for (int i = 1; i < asPageFiles.Length; ++i)
						{
							using (System.Drawing.Bitmap bmp = BitmapFromPage(asPageFiles[i]))
							{
								if (!clsSaveImage.TiffAppendPage(bmp))
								{
									Trace.WriteLine("Could not append page "+(i+1)+" of "+asPageFiles.Length+". Remaining input pages not appended to "+sMultiPageTiff+".");
									break;
								}
							}
						}
						clsSaveImage.BitmapClose();
					}
					// Detached before the using block disposes the Bitmap, so the instance keeps
					// no reference to it.
					clsSaveImage.m_bmpPageBitmap = null;
				}
				GCCollect(0, true, false, false);
				if (!bFirstPageSaved)
				{
					return false;
				}
				Trace.WriteLine("Successfully created: "+sMultiPageTiff);
				return true;
			}
			catch (System.Exception e)
			{
				Trace.Write(e);
			}
			return false;
		}

		/// <summary>
		/// Loads a page file as a Bitmap. A file that ImageTransform classifies as PDF is first
		/// rendered to an image file, which then replaces the PDF at the same path. If that
		/// replacement throws, the image is moved to path + .tmp and loaded from there instead.
		/// Conversion errors are only traced, and the final Bitmap constructor still runs, so a
		/// failure there reaches the caller.
		/// </summary>
		private static Bitmap BitmapFromPage(string sPageImageFile)
		{
			try
			{
				ColorType ct = ImageTransform.GetColorType(sPageImageFile);
				if (ct == ColorType.Pdf)
				{
					string sTmpFile1 = sPageImageFile+".tif";
					using (DornenoPDFFile pdffile = new DornenoPDFFile(sPageImageFile))
					{
						sTmpFile1 = pdffile.PDFToImageConvertor(sTmpFile1);
					}
					if (File.Exists(sTmpFile1))
					{
						try
						{
							if (File.Exists(sPageImageFile))
							{
								File.Delete(sPageImageFile);
							}
							File.Move(sTmpFile1, sPageImageFile);
						}
						catch
						{
							sPageImageFile += ".tmp";
							if (File.Exists(sPageImageFile))
							{
								File.Delete(sPageImageFile);
							}
							File.Move(sTmpFile1, sPageImageFile);
						}
					}
				}
			}
			catch (System.Exception e)
			{
				Trace.Write(e);
			}
			return new Bitmap(sPageImageFile);
		}

		/// <summary>
		/// Looked up once and kept in a static field; a failed lookup returns null and is tried
		/// again on the next call, as in the JPEG and BMP getters below.
		/// </summary>
		private static ImageCodecInfo TiffGetCodec()
		{
			if (m_iciTiffCodec == null)
			{
				m_iciTiffCodec = GetEncoderInfo("image/tiff");
			}
			return m_iciTiffCodec;
		}

		public static ImageCodecInfo JpegGetCodec()
		{
			if (m_iciJpegCodec == null)
			{
				m_iciJpegCodec = GetEncoderInfo("image/jpeg");
			}
			return m_iciJpegCodec;
		}

		private static ImageCodecInfo BmpGetCodec()
		{
			if (m_iciBmpCodec == null)
			{
				m_iciBmpCodec = GetEncoderInfo("image/bmp");
			}
			return m_iciBmpCodec;
		}

		/// <summary>
		/// Starts a multi-page TIFF. Earlier output is closed first; then the current page is saved
		/// with the MultiFrame flag and kept open in m_bmpMultiBitmap for TiffAppendPage until
		/// TiffClose flushes it. The Mono branch saves m_fiPageBitmap and leaves no GDI+ writer
		/// open.
		/// </summary>
		private bool TiffSaveFirstPage(string sFile)
		{
			try
			{
				TiffClose();
				// libgdiplus writes no CCITT G4 TIFF: under Mono FreeImage writes the page, and
				// BitmapAppendPage adds later pages through FreeImage.
				if (IsMono)
					return FreeImageAPI.FreeImage.Save(FreeImageAPI.FREE_IMAGE_FORMAT.FIF_TIFF, m_fiPageBitmap, sFile, FreeImageAPI.FREE_IMAGE_SAVE_FLAGS.TIFF_CCITTFAX4);
				m_bmpMultiBitmap = BitmapGetPage();
				ImageCodecInfo codeci = TiffGetCodec();
				using (EncoderParameters encparam = TiffGetSaveEncoderParameters(m_bmpMultiBitmap, true))
				{
					m_bmpMultiBitmap.Save(sFile, codeci, encparam);
				}
				return true;
			}
			catch (System.Exception e)
			{
				Trace.Write(e);
			}
			return false;
		}

		/// <summary>
		/// Adds a frame to the open GDI+ writer using the FrameDimensionPage flag, plus CCITT4 for
		/// 1-bit pages; returns false when no writer is open.
		/// </summary>
		private bool TiffAppendPage(Bitmap bmpPage)
		{
			try
			{
				if (m_bmpMultiBitmap != null)
				{
					using (EncoderParameters encparam = TiffGetSaveEncoderParameters(bmpPage, false))
					{
						m_bmpMultiBitmap.SaveAdd(bmpPage, encparam);
					}
					return true;
				}
			}
			catch (System.Exception e)
			{
				Trace.Write(e);
			}
			return false;
		}

		/// <summary>
		/// Finishes both output paths. The GDI+ writer gets the Flush flag and is disposed, and a
		/// FreeImage multi bitmap opened by BitmapAppendPage is closed with LZW, which writes its
		/// pages. It then forces a collection and forgets the saved path, so BitmapAppendPage
		/// returns false until BitmapSavePage runs again. With nothing open it only collects and
		/// returns true.
		/// </summary>
		public bool TiffClose()
		{
			try
			{
				if (m_bmpMultiBitmap != null)
				{
					EncoderParameters encparam = new EncoderParameters(1);
					encparam.Param[0] = new EncoderParameter(Encoder.SaveFlag, (long)EncoderValue.Flush);
					m_bmpMultiBitmap.SaveAdd(encparam);
					m_bmpMultiBitmap.Dispose();
					m_bmpMultiBitmap = null;
				}
				if (m_sBitmapSavePageFile != null && File.Exists(m_sBitmapSavePageFile))
				{
					if (!m_fiBitmapSavePageFile.IsNull)
					{
						FreeImageAPI.FreeImage.CloseMultiBitmap(m_fiBitmapSavePageFile, FreeImageAPI.FREE_IMAGE_SAVE_FLAGS.TIFF_LZW);
						m_fiBitmapSavePageFile.SetNull();
					}
				}
				GCCollect(0, true, true, true);
				m_sBitmapSavePageFile = null;
				return true;
			}
			catch (System.Exception e)
			{
				Trace.Write(e);
			}
			return false;
		}

		/// <summary>
		/// Mono is recognised by the presence of the Mono.Runtime type; the TIFF writers switch to
		/// FreeImage when it is found.
		/// </summary>
		private static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;

		/// <summary>
		/// Param[0] is always the save flag: MultiFrame for a first page, FrameDimensionPage for an
		/// added one. A null or 1-bit page also gets CCITT4 compression in Param[1].
		/// </summary>
		private static EncoderParameters TiffGetSaveEncoderParameters(Bitmap bmpPage, bool bFirstPage)
		{
			EncoderParameters encparam;
			if (bmpPage == null || bmpPage.PixelFormat == PixelFormat.Format1bppIndexed)
			{
				encparam = new EncoderParameters(2);
				encparam.Param[1] = new EncoderParameter(Encoder.Compression, (long)EncoderValue.CompressionCCITT4);
			}
			else
			{
				encparam = new EncoderParameters(1);
			}
			encparam.Param[0] = new EncoderParameter(Encoder.SaveFlag, (long)(bFirstPage ? EncoderValue.MultiFrame : EncoderValue.FrameDimensionPage));
			return encparam;
		}

		/// <summary>
		/// Uses the same quality formula as GetFreeImageJpegSettings but passes the number straight
		/// to GDI+: Chrominance 0 and Luminance 51 give 85.
		/// </summary>
		private static EncoderParameters JpegGetSaveEncoderParameters()
		{
			JPEGSettings jpeg = JPEGSettings.GetSettings();
			int iQuality = 100 - ((jpeg.Chrominance + 3*jpeg.Luminance)*25)/255;
			return JpegGetSaveEncoderParameters(iQuality);
		}

		public static EncoderParameters JpegGetSaveEncoderParameters(int iQuality)
		{
			EncoderParameters encparam = new EncoderParameters(1);
			encparam.Param[0] = new EncoderParameter(Encoder.Quality, (long)iQuality);
			return encparam;
		}

		/// <summary>
		/// Finds the installed GDI+ encoder whose MIME type matches, ignoring case; traces and
		/// returns null when none matches.
		/// </summary>
		public static ImageCodecInfo GetEncoderInfo(string sMimeType)
		{
			try
			{
				GetCodecs();
				for (int i = 0; i < m_codecs.Length; i++)
				{
					if (string.Compare(m_codecs[i].MimeType, sMimeType, true)==0)
						return m_codecs[i];
				}
			}
			catch (System.Exception e)
			{
				Trace.Write(e);
			}
			Trace.WriteLine("No encoder info found for " + sMimeType);
			return null;
		}

		private static void GetCodecs()
		{
			if (m_codecs == null)
			{
				m_codecs = ImageCodecInfo.GetImageEncoders();
			}
		}

		/// <summary>
		/// Accepts the stream only when the content type starts with image/ and equals, ignoring
		/// case, the MIME type of the encoder for the decoded format. For example, image/jpg does
		/// not match the encoder's image/jpeg. Decode errors are traced and return false.
		/// </summary>
		public static bool IsValidImageStream(Stream stream, string sContentType)
		{
			try
			{
				if (sContentType != null && sContentType.StartsWith("image/", StringComparison.InvariantCultureIgnoreCase))
				{
					using (System.Drawing.Image img = System.Drawing.Image.FromStream(stream))
					{
						string sMimeType = GetMimeTypeFromImageFormat(img.RawFormat);
						return sMimeType != null && String.Compare(sMimeType, sContentType, true)==0;
					}
				}
			}
			catch (System.Exception e)
			{
				Trace.Write(e);
			}
			return false;
		}

		/// <summary>
		/// Matches the decoded image's format GUID against the encoders; a format without an
		/// encoder gives null.
		/// </summary>
		private static string GetMimeTypeFromImageFormat(ImageFormat rawFormat)
		{
			GetCodecs();
			foreach (ImageCodecInfo codec in m_codecs)
			{
				if (codec.FormatID == rawFormat.Guid)
				{
					return codec.MimeType;
				}
			}
			return null;
		}

		/// <summary>
		/// Crops the first page of sFile and writes the result back over sFile as a 1-bit image.
		/// The rectangle is given in ten-thousandths of the page size: dLeft 2500 on a
		/// 2000-pixel-wide page starts at pixel 500, and dWidth 5000 takes 1000 pixels. TIFF files
		/// are opened through FreeImage with page 0 locked, while other files are loaded as a
		/// Bitmap. A rectangle outside the page makes Clone throw, which is traced and returns
		/// false.
		/// </summary>
		public bool CropImage(string sFile, double dLeft, double dTop, double dWidth, double dHeight)
		{
			bool bResult = false;
			try
			{
				Bitmap bmpDest = null;
				Bitmap bmpSrc = null;
				ColorType ctFile = ImageTransform.GetColorType(sFile);
				bool bOpened = false;
				if (ctFile == ColorType.Tiff)
				{
					bOpened = BitmapOpen(sFile, true, ctFile) && BitmapPageLock(0);
				}
				else
				{
					bmpSrc = new Bitmap(sFile);
					bOpened = BitmapOpen(bmpSrc);
				}
				if (bOpened)
				{
					Bitmap bmpCurrent = BitmapGetPage();
					double dblLeft = (dLeft/10000)*bmpCurrent.Width;
					double dblTop = (dTop/10000)*bmpCurrent.Height;
					double dblWidth = (dWidth/10000)*bmpCurrent.Width;
					double dblHeight = (dHeight/10000)*bmpCurrent.Height;

					int iWidth = System.Convert.ToInt32(Math.Floor(dblWidth));
					int iHeight = System.Convert.ToInt32(Math.Floor(dblHeight));
					int iLeft = System.Convert.ToInt32(Math.Floor(dblLeft));
					int iTop = System.Convert.ToInt32(Math.Floor(dblTop));
					Trace.WriteLine(String.Format("Rectangle: {0} {1} {2} {3}", iLeft.ToString(), iTop.ToString(), iWidth.ToString(), iHeight.ToString()));
					Trace.WriteLine(String.Format("Image: {0} {1}", bmpCurrent.Width.ToString(), bmpCurrent.Height.ToString()));
					Rectangle r = new Rectangle(iLeft,iTop,iWidth,iHeight);
					bmpDest = bmpCurrent.Clone(r, bmpCurrent.PixelFormat);
					// For non-TIFF input this page Bitmap is bmpSrc itself, because
					// BitmapOpen(Bitmap) keeps the caller's object.
					bmpCurrent.Dispose();
				}
				// Unlock and close run whether or not opening succeeded.
				BitmapPageUnlock();
				BitmapClose();
				if (bmpDest != null)
				{
					if (bmpDest.PixelFormat != PixelFormat.Format1bppIndexed)
					{
						// On success the conversion disposes the clone and returns a new 1-bit
						// bitmap; a null result skips the save.
						bmpDest = BitmapPageConvertToBlackAndWhite(bmpDest, bmpDest.Width, bmpDest.Height); 
					}
					if (bmpDest != null)
					{
						bResult = SaveWindowsBitmap(bmpDest, sFile, ColorType.BlackWhite);
						bmpDest.Dispose();
					}
				}
			}
			catch (System.Exception e)
			{
				Trace.WriteLine(e);
			}
			return bResult;
		}

		public static void GCCollect(int iGeneration, bool bOptimised, bool bMinimizeWorkingSet, bool bWaitForPendingFinalizers)
		{
			ImagingGCCollect.GCCollect(iGeneration, bOptimised, bMinimizeWorkingSet, bWaitForPendingFinalizers);
		}

		/// <summary>
		/// Win32 constants passed as StretchBlt's raster operation, the DIB header's compression
		/// value and CreateDIBSection's colour-table usage.
		/// </summary>
		private static int SRCCOPY = 13369376;
		private static uint BI_RGB = 0;
		private static uint DIB_RGB_COLORS = 0;
	}
}
