// What the MideTec site's file viewer (011's viewfullimageview) asks of a page before it shows it: whether the page is
// within the largest page the viewer renders (settings MAXPREVIEWPAGEWIDTH and MAXPREVIEWPAGEHEIGHT in millimetres; 0 or
// unset: any size), the page's size, the formats it renders, and the page as a PNG. A PDF page's size is its media box
// (iTextSharp, points), an image's its pixels at its resolution.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using iTextSharp.text.pdf;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public partial class DornenoThumbnail
	{
		/// <summary>The file formats (beside the images) whose pages are rendered: "|"-separated extensions with their dot.</summary>
		public static string SupportedFileFormats
		{
			get { return "|.PDF"; }
		}

		/// <summary>The width and height of the page last measured by CanGenerateThumbnail, in millimetres.</summary>
		public int PageWidthMm { get; private set; }
		public int PageHeightMm { get; private set; }

		/// <summary>Whether the page (from 1) of the file is no larger than the largest page the viewer renders.</summary>
		public bool CanGenerateThumbnail(string sFile, int iPage)
		{
			PageWidthMm = PageHeightMm = 0;
			try
			{
				if (DornenoGlobal.IsPDF(sFile))
				{
					PdfReader reader = new PdfReader(sFile);
					try
					{
						var rect = reader.GetPageSizeWithRotation(Math.Max(1, Math.Min(iPage, reader.NumberOfPages)));
						PageWidthMm = (int)Math.Round(rect.Width * 25.4 / 72);
						PageHeightMm = (int)Math.Round(rect.Height * 25.4 / 72);
					}
					finally { reader.Close(); }
				}
				else
				{
					using (Image img = Image.FromFile(sFile))
					{
						PageWidthMm = (int)Math.Round(img.Width * 25.4 / (img.HorizontalResolution > 0 ? img.HorizontalResolution : 96));
						PageHeightMm = (int)Math.Round(img.Height * 25.4 / (img.VerticalResolution > 0 ? img.VerticalResolution : 96));
					}
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
				return false;
			}
			int iMaxWidth = MaxPageSize("MAXPREVIEWPAGEWIDTH"), iMaxHeight = MaxPageSize("MAXPREVIEWPAGEHEIGHT");
			return (iMaxWidth <= 0 || PageWidthMm <= iMaxWidth) && (iMaxHeight <= 0 || PageHeightMm <= iMaxHeight);
		}

		private int MaxPageSize(string sKey)
		{
			return m_App == null ? 0 : DornenoGlobal.ConvertNullToInt32(m_App.Config.S(sKey));
		}

		/// <summary>The page (from 1) as a PNG fitted within the size (an empty size: the page's own), at its start; null
		/// when it cannot be rendered.</summary>
		public MemoryStream CreatePngStream(string sFile, Size size, int iPage)
		{
			if (size.Width <= 0 || size.Height <= 0)
			{
				using (Image img = LoadPage(sFile, Math.Max(1, iPage)))
				{
					if (img == null)
						return null;
					size = img.Size;
				}
			}
			if (!CreateThumbnailWithSize(sFile, size, iPage))
				return null;
			var ms = new MemoryStream();
			m_bmpThumbnail.Save(ms, ImageFormat.Png);
			ms.Position = 0;
			return ms;
		}
	}
}
