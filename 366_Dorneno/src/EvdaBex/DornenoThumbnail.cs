// A small picture of a file's page at a given size: an image's frame through System.Drawing; a scanned PDF page through the
// image it holds; another PDF through the PDF renderer (Aspose.Pdf, a stand-in here that renders nothing).
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using Dorneno.DornenoApp;
using Dorneno.MiraTix;

namespace Dorneno.EvdaBex
{
	public partial class DornenoThumbnail : IDisposable
	{
		private readonly App m_App;
		private Bitmap m_bmpThumbnail;

		public DornenoThumbnail(App app)
		{
			m_App = app;
		}

		/// <summary>The PDF is a scanned page: its picture is the image it holds.</summary>
		public bool IsScanPdf { get; set; }

		/// <summary>Makes the thumbnail of the page (from 1), fitted within the size with its proportions kept.</summary>
		public bool CreateThumbnailWithSize(string sFile, Size szMax, int iPage)
		{
			try
			{
				using (Image img = LoadPage(sFile, Math.Max(1, iPage)))
				{
					if (img == null)
						return false;
					double dScale = Math.Min((double)szMax.Width / img.Width, (double)szMax.Height / img.Height);
					int iWidth = Math.Max(1, (int)(img.Width * dScale)), iHeight = Math.Max(1, (int)(img.Height * dScale));
					m_bmpThumbnail?.Dispose();
					m_bmpThumbnail = new Bitmap(iWidth, iHeight);
					using (Graphics g = Graphics.FromImage(m_bmpThumbnail))
					{
						g.InterpolationMode = InterpolationMode.HighQualityBicubic;
						g.Clear(Color.White);
						g.DrawImage(img, 0, 0, iWidth, iHeight);
					}
					return true;
				}
			}
			catch (Exception exc)
			{
				Trace.WriteLine(exc);
				return false;
			}
		}

		/// <summary>The file item's thumbnail (type 1, its first page within 150 pixels) kept as a JPEG in THUMBNAILS (BLOB_KEY,
		/// THUMB_TYPE, THUMB_TIMESTAMP now, FILE_PATH the file, THUMB_DATA the picture), in place of an older one.</summary>
		public bool CreateDornenoThumbnails(Dorneno.GaltaNia.IGaltaNiaBlob dib, string sFile)
		{
			IsScanPdf = dib.IsScan;
			if (!CreateThumbnailWithSize(sFile, new Size(150, 150), 1))
				return false;
			byte[] abData;
			using (var ms = new MemoryStream())
			{
				m_bmpThumbnail.Save(ms, ImageFormat.Jpeg);
				abData = ms.ToArray();
			}
			Exec("DELETE FROM THUMBNAILS WHERE BLOB_KEY = @p0 AND THUMB_TYPE = 1", dib.ItemKey);
			Exec("INSERT INTO THUMBNAILS (BLOB_KEY, THUMB_TYPE, THUMB_TIMESTAMP, FILE_PATH, THUMB_DATA) VALUES (@p0, 1, @p1, @p2, @p3)",
				dib.ItemKey, DateTime.Now.ToString("yyyyMMddHHmmss"), sFile, abData);
			return true;
		}

		private void Exec(string sSql, params object[] aoValues)
		{
			using (var cmd = m_App.DataConn.Connection.CreateCommand())
			{
				cmd.CommandText = sSql;
				for (int i = 0; i < aoValues.Length; i++)
				{
					var par = cmd.CreateParameter();
					par.ParameterName = "@p" + i;
					par.Value = aoValues[i];
					cmd.Parameters.Add(par);
				}
				cmd.ExecuteNonQuery();
			}
		}

		public bool SaveThumbnailAsJpeg(string sFile)
		{
			return Save(sFile, ImageFormat.Jpeg);
		}

		public bool SaveThumbnailAsPng(string sFile)
		{
			return Save(sFile, ImageFormat.Png);
		}

		private bool Save(string sFile, ImageFormat format)
		{
			if (m_bmpThumbnail == null)
				return false;
			m_bmpThumbnail.Save(sFile, format);
			return true;
		}

		private Image LoadPage(string sFile, int iPage)
		{
			if (!DornenoGlobal.IsPDF(sFile))
			{
				Image img = Image.FromFile(sFile);
				if (iPage > 1 && iPage <= img.GetFrameCount(FrameDimension.Page))
					img.SelectActiveFrame(FrameDimension.Page, iPage - 1);
				return img;
			}
			if (IsScanPdf)
			{
				DornenoPDFGetContent.GetPdfPageContent(sFile, iPage, PdfContentType.Images, out Image[] aImages, out StringBuilder sbText, out bool bColor);
				return aImages != null && aImages.Length > 0 ? aImages[0] : null;
			}
			using (var doc = new Aspose.Pdf.Document(sFile))
			using (var ms = new MemoryStream())
			{
				new Aspose.Pdf.Devices.PngDevice(new Aspose.Pdf.Devices.Resolution(96)).Process(doc.Pages[iPage], ms);
				ms.Position = 0;
				return new Bitmap(ms);
			}
		}

		public void Dispose()
		{
			m_bmpThumbnail?.Dispose();
			m_bmpThumbnail = null;
		}
	}
}
