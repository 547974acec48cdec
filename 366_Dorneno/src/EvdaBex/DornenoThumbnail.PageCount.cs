// The pages of a file, as the file viewers (319's CommonShared.GetPageCount, 012's full image view) and the image processing
// service (460) ask it: declared in no file. A PDF's pages are counted by iTextSharp, a TIFF's frames by System.Drawing; any
// other image or document is one page (the fonts path, which a document's rendering would need, is not used).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using iTextSharp.text.pdf;

namespace Dorneno.EvdaBex
{
	public partial class DornenoThumbnail
	{
		/// <summary>The file's page count; 0 when it cannot be read.</summary>
		public static int GetPageCount(string sFileName, string sFontsPath)
		{
			if (string.IsNullOrEmpty(sFileName) || !File.Exists(sFileName))
				return 0;
			using (var fs = new FileStream(sFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				return GetPageCount(fs, Path.GetExtension(sFileName), sFontsPath);
		}

		/// <summary>The page count of the file in the stream, of the extension given (with or without its dot); 0 when it
		/// cannot be read.</summary>
		public static int GetPageCount(Stream stream, string sExtension, string sFontsPath)
		{
			if (stream == null)
				return 0;
			try
			{
				string sExt = (sExtension ?? string.Empty).TrimStart('.').ToLowerInvariant();
				if (sExt == "pdf")
				{
					PdfReader reader = new PdfReader(stream);
					try { return reader.NumberOfPages; }
					finally { reader.Close(); }
				}
				if (sExt == "tif" || sExt == "tiff")
					using (Image img = Image.FromStream(stream))
						return img.GetFrameCount(FrameDimension.Page);
				return 1;
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
				return 0;
			}
		}
	}
}
