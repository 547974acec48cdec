// Reads the text of a scanned page into the scan item's memo. A PDF page's text is read from its text layer (iTextSharp);
// no OCR engine for images is served here, so an image page yields no text.
using System;
using System.Diagnostics;
using System.Text;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using iTextSharp.text.pdf;
using Dorneno.MiraTix;

namespace Dorneno.EvdaBex
{
	public partial class DornenoOcr
	{
		/// <summary>An error after which OCR cannot go on in this process (the background job stops).</summary>
		public class CriticalOCRException : Exception
		{
			public CriticalOCRException(string sMessage, Exception inner) : base(sMessage, inner) { }
		}

		private readonly App m_App;

		public DornenoOcr(App app)
		{
			m_App = app;
		}

		/// <summary>Stops the OCR engine to free its files: none runs in the process here (the text comes from the PDF's
		/// text layer), so there is nothing to stop.</summary>
		public void Terminate()
		{
		}

		public string OcrPdf(string sFile)
		{
			return OcrPdf(sFile, 0, 0, 0, 0);
		}

		/// <summary>The error of the last reading (0: none; 1: an image, which no engine here reads).</summary>
		public int iOcrError { get; private set; }

		/// <summary>The text of the PDF's pages, page by page. The region is not applied: the PDF parser here gives the text without its position.</summary>
		public string OcrPdf(string sFile, double dLeft, double dTop, double dWidth, double dHeight)
		{
			iOcrError = 0;
			var sb = new StringBuilder();
			int iPages;
			PdfReader pr = new PdfReader(sFile);
			try
			{
				iPages = pr.NumberOfPages;
			}
			finally
			{
				pr.Close();
			}
			for (int iPage = 1; iPage <= iPages; iPage++)
			{
				if (DornenoPDFGetContent.GetPdfPageContent(sFile, iPage, PdfContentType.Text, out System.Drawing.Image[] aImages, out StringBuilder sbText, out bool bColor) && sbText != null && sbText.Length > 0)
				{
					if (sb.Length > 0)
						sb.AppendLine();
					sb.Append(sbText.ToString().Trim());
				}
			}
			return sb.ToString();
		}

		public string OcrTiff(string sFile)
		{
			return OcrTiff(sFile, 0, 0, 0, 0);
		}

		/// <summary>No OCR engine for images is served here: an image page yields no text.</summary>
		public string OcrTiff(string sFile, double dLeft, double dTop, double dWidth, double dHeight)
		{
			iOcrError = 1;
			return string.Empty;
		}

		/// <summary>Keeps the text as the scan's memo (its index text).</summary>
		public void UpdateOCRData(IGaltaNiaScan diScan, string sText, bool bCommit)
		{
			diScan.Memo = sText;
			if (bCommit)
				diScan.CommitMemo();
		}

		/// <summary>Traces the error; one that leaves the process unable to go on (memory, a missing native library) is thrown on as CriticalOCRException.</summary>
		public static void HandleOcrError(Exception oException)
		{
			Trace.Write(oException);
			if (oException is OutOfMemoryException || oException is DllNotFoundException || oException is BadImageFormatException)
				throw new CriticalOCRException(oException.Message, oException);
		}
	}
}
