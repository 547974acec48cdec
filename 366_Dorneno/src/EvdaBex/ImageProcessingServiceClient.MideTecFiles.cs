// The rest of the image processing service's calls as the MideTec site (011) makes them: thumbnails, scans and pages as
// PNG, pages as SVG, deep zoom tiles; done in this process on the engine code the service runs (see the class's main
// file). As the service does, a failure is traced and answered with null.
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using Dorneno.DeepZoom;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.MiraTix;

namespace Dorneno.EvdaBex
{
	public partial class ImageProcessingServiceClient
	{
		private static DynamicDeepZoomHandler s_ddzh = new DynamicDeepZoomHandler();

		/// <summary>The file item's stored thumbnail of the type.</summary>
		public byte[] GetThumbnail(string sBlobKey, string sType)
		{
			try { return m_App.Item.GetThumbnail(sBlobKey, sType); }
			catch (Exception ex) { Trace.WriteLine(ex); }
			return null;
		}

		/// <summary>The scan's first page as a PNG file of that size; null when the user may not view the scan or it fails.</summary>
		public string ConvertToPNG(string sScanKey, int iTargetWidth, int iTargetHeight)
		{
			try
			{
				var scan = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sScanKey, m_App, "SCAN") as IGaltaNiaScan;
				if (scan == null || !scan.Rights.MayView)
					return null;
				string sFile = scan.ConvertToPNG(iTargetWidth, iTargetHeight);
				return string.IsNullOrEmpty(sFile) ? null : sFile;
			}
			catch (Exception ex) { Trace.WriteLine(ex); }
			return null;
		}

		/// <summary>The file's page (from 1) as a PNG, fitted within the size (empty: the page's own).</summary>
		public MemoryStream CreatePngThumbnailStream(string sFile, Size size, int iPageNumber)
		{
			try
			{
				using (var dt = new DornenoThumbnail(m_App))
					return dt.CreatePngStream(sFile, size, iPageNumber);
			}
			catch (Exception ex) { Trace.WriteLine(ex); }
			return null;
		}

		/// <summary>As above, for a file in the stream with that extension (written to a temporary file first).</summary>
		public MemoryStream CreatePngThumbnailStream(Stream strInput, string sExtension, Size size, int iPageNumber)
		{
			string sExt = string.IsNullOrEmpty(sExtension) ? string.Empty : (sExtension.StartsWith(".") ? sExtension : "." + sExtension);
			string sTemp = Path.Combine(TempFolder("~png"), Guid.NewGuid().ToString("N") + sExt);
			try
			{
				using (var fs = File.Create(sTemp))
				{
					if (strInput.CanSeek)
						strInput.Position = 0;
					strInput.CopyTo(fs);
				}
				return CreatePngThumbnailStream(sTemp, size, iPageNumber);
			}
			catch (Exception ex) { Trace.WriteLine(ex); }
			finally
			{
				try { File.Delete(sTemp); } catch (IOException) { }
			}
			return null;
		}

		/// <summary>The scan page file's first page as a PNG file fitted within the size; null when the file is missing or
		/// cannot be read.</summary>
		public string ScanPageToImage(string sSourceFilePath, int iWidth, int iHeight)
		{
			try
			{
				if (string.IsNullOrEmpty(sSourceFilePath) || !File.Exists(sSourceFilePath))
					return null;
				string sOut = Path.Combine(TempFolder("~thumb"), Guid.NewGuid().ToString("N") + ".png");
				return ImageTransform.ScansToPNG(sSourceFilePath, sOut, null, null, iWidth, iHeight, m_App.Config.FileviewerInterpolationMode) ? sOut : null;
			}
			catch (Exception ex) { Trace.WriteLine(ex); }
			return null;
		}

		/// <summary>
		/// The page (from 1) of the blob's file (with bUnlinkedFile: of the file of that name among the user's scans) as
		/// an SVG file holding the page's picture; "PAGE_SIZE_EXCEED" (when asked for) or null when the file is larger than
		/// SVGMAXFILESIZE allows; null when the user may not view it or it cannot be rendered.
		/// </summary>
		public string ConvertToSVG(string sItemKey, int iPageNumber, bool bUnlinkedFile, bool bReturnMaxPageLimitExceedError)
		{
			try
			{
				string sFile;
				if (bUnlinkedFile)
					sFile = Path.Combine(m_App.Config.ScanSourceUserDir(m_App.User.UserName), Path.GetFileName(sItemKey ?? string.Empty));
				else
				{
					var blob = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, m_App, "BLOB") as IGaltaNiaBlob;
					if (blob == null || !blob.Rights.MayView)
						return null;
					sFile = blob.GetFileName();
				}
				if (string.IsNullOrEmpty(sFile) || !File.Exists(sFile) || !DornenoSvgDocument.IsFormatSupported(Path.GetExtension(sFile)))
					return null;
				if (!DornenoSvgDocument.AllowedFileSize(m_App, new FileInfo(sFile).Length))
					return bReturnMaxPageLimitExceedError ? "PAGE_SIZE_EXCEED" : null;
				int iPage = Math.Max(1, iPageNumber);
				using (var dt = new DornenoThumbnail(m_App))
				using (MemoryStream ms = dt.CreatePngStream(sFile, Size.Empty, iPage))
				{
					if (ms == null)
						return null;
					int iWidth, iHeight;
					using (Image img = Image.FromStream(ms))
					{
						iWidth = img.Width;
						iHeight = img.Height;
					}
					string sSvg = Path.Combine(TempFolder("~svg"), Guid.NewGuid().ToString("N") + ".svg");
					File.WriteAllText(sSvg, "<svg xmlns=\"http://www.w3.org/2000/svg\" xmlns:xlink=\"http://www.w3.org/1999/xlink\" width=\"" + iWidth + "\" height=\"" + iHeight +
						"\" viewBox=\"0 0 " + iWidth + " " + iHeight + "\"><image width=\"" + iWidth + "\" height=\"" + iHeight + "\" xlink:href=\"data:image/png;base64," +
						Convert.ToBase64String(ms.ToArray()) + "\"/></svg>");
					return sSvg;
				}
			}
			catch (Exception ex) { Trace.WriteLine(ex); }
			return null;
		}

		/// <summary>The deep zoom tile (a JPEG file) of the file; null when there is none.</summary>
		public string GetDeepZoomTile(string sTempPath, string sUserName, string sItemKey, string sFile, int iTileLevel, int iTilePositionX, int iTilePositionY)
		{
			return s_ddzh.GetDeepZoomTile(sTempPath, sUserName, sItemKey, sFile, iTileLevel, iTilePositionX, iTilePositionY);
		}

		private string TempFolder(string sName)
		{
			string sPath = Path.Combine(m_App.Config.TempPath, sName);
			Directory.CreateDirectory(sPath);
			return sPath;
		}
	}
}
