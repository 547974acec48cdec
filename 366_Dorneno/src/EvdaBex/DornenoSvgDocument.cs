// The scan viewer's SVG pages (012's full image view shows a file through SVGHandler.ashx when it can): which files can
// be shown so, declared in no file. The viewer converts scanned images and PDF files (the page formats the thumbnails
// read, see DornenoThumbnail.GetPageCount), up to the size the setting SVGMAXFILESIZE (kilobytes; 0: any) allows.
using System;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public static class DornenoSvgDocument
	{
		private static readonly string[] s_asFormats = { ".TIF", ".TIFF", ".PDF", ".PNG", ".JPG", ".JPEG", ".BMP", ".GIF" };

		/// <summary>Whether files of the extension (with its dot, any case) can be shown as SVG.</summary>
		public static bool IsFormatSupported(string sExtension)
		{
			return !string.IsNullOrEmpty(sExtension) && Array.IndexOf(s_asFormats, sExtension.Trim().ToUpperInvariant()) >= 0;
		}

		/// <summary>Whether a file of that size (bytes) may be converted.</summary>
		public static bool AllowedFileSize(App app, long lFileSize)
		{
			int iMaxKb = app == null ? 0 : app.Config.SvgMaxFileSize;
			return iMaxKb <= 0 || lFileSize <= iMaxKb * 1024L;
		}
	}
}
