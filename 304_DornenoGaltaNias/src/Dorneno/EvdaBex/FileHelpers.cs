// The object model's file helpers: macros taken out of Office files, a blob's document and book, anonymized copies, and
// the text of a file for the full-text index.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Dorneno.DornenoApp;
using Dorneno.MiraTix;
using DocumentFormat.OpenXml.Packaging;

namespace Dorneno.EvdaBex
{
	public static partial class DornenoAspose
	{
		/// <summary>The renderer's licence, embedded as a resource: none ships with the build, so there is no stream and
		/// the renderer refuses it.</summary>
		public static Stream LicResourceStream => null;

		/// <summary>A web page saved under a .pdf name is to be converted to a real PDF; no renderer is served here, so the file
		/// stays as it is and false is returned (also for a real PDF or another file).</summary>
		public static bool TryToCorrectHtmlFileSavedAsPdf(string sFile)
		{
			return false;
		}

		/// <summary>Adds the installation's font folders (PdfConversionCustomFontsFolder) to the renderer's fonts. The Office
		/// renderer is not served here (a stand-in converts nothing), so the folder is only traced.</summary>
		public static void AddAsposeFontFolders(App app)
		{
			string sFolder = app.Config.PdfConversionCustomFontsFolder;
			if (!string.IsNullOrEmpty(sFolder))
				Trace.WriteLine("Font folder for PDF conversion (no renderer here): " + sFolder);
		}

		/// <summary>
		/// Takes the macro code (the VBA project part) out of a macro-enabled OpenXml file (.docm, .xlsm, .pptm, .ppam);
		/// the binary formats (.doc, .xls, .ppt, .rtf) stay as they are, since no library that reads them is served here.
		/// </summary>
		public static bool RemoveMacroFromFile(string sFilePath, string sFileName, App app)
		{
			switch (Path.GetExtension(sFileName).ToLowerInvariant())
			{
				case ".docm":
					using (var doc = WordprocessingDocument.Open(sFilePath, true))
					{
						if (doc.MainDocumentPart.VbaProjectPart == null)
							return false;
						doc.MainDocumentPart.DeletePart(doc.MainDocumentPart.VbaProjectPart);
						return true;
					}
				case ".xlsm":
					using (var doc = SpreadsheetDocument.Open(sFilePath, true))
					{
						if (doc.WorkbookPart.VbaProjectPart == null)
							return false;
						doc.WorkbookPart.DeletePart(doc.WorkbookPart.VbaProjectPart);
						return true;
					}
				case ".pptm":
				case ".ppam":
					using (var doc = PresentationDocument.Open(sFilePath, true))
					{
						if (doc.PresentationPart.VbaProjectPart == null)
							return false;
						doc.PresentationPart.DeletePart(doc.PresentationPart.VbaProjectPart);
						return true;
					}
				default:
					return false;
			}
		}
	}

	public partial class DornenoDC
	{
		/// <summary>The document a blob (file) belongs to, that document's book and sequence, and the blob's own sequence in the document.</summary>
		public static void GetFileInfoFromBlobKey(string sBlobKey, App app, out string sDocItemKey, out string sDocBookKey, out string sDocItemSequence, out int iDocPageNumber)
		{
			sDocItemKey = app.Item.GetItemParent(sBlobKey);
			sDocBookKey = sDocItemKey.Length > 0 ? app.Item.GetItemParent(sDocItemKey) : string.Empty;
			sDocItemSequence = sDocItemKey.Length > 0 ? app.Item.QueryField("IT_SEQUENCE", sDocItemKey) : string.Empty;
			iDocPageNumber = DornenoGlobal.ConvertNullToInt32(app.Item.QueryField("IT_SEQUENCE", sBlobKey));
		}
	}

	public partial class Anonymization
	{
		/// <summary>The anonymizer writes its copy of a file beside the file's PDF as "name-anonymized.pdf", as signing writes "name-signed.pdf".</summary>
		private const string ANONYMIZEDSUFFIX = "-anonymized.pdf";

		public static bool IsAnonymizedFile(string sFileName)
		{
			return (sFileName ?? string.Empty).EndsWith(ANONYMIZEDSUFFIX, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>The anonymized copy of the file in the PDF folder; empty when there is none.</summary>
		public static string FindAnonymizedFile(string sFileName, string sPdfDirectory)
		{
			string sFile = Path.Combine(sPdfDirectory, Path.GetFileNameWithoutExtension(sFileName) + ANONYMIZEDSUFFIX);
			return File.Exists(sFile) ? sFile : string.Empty;
		}
	}

	/// <summary>
	/// Reads a file's text for the full-text index: plain text and markup files, PDF text layers (366) and Word OpenXml
	/// documents. No outside filter program (XFilter) is configured here.
	/// </summary>
	public class DornenoIFilter
	{
		private static readonly string[] s_asTextExtensions = { ".txt", ".csv", ".log", ".xml", ".htm", ".html", ".rtf" };
		private static readonly string[] s_asWordExtensions = { ".docx", ".docm", ".dotx", ".dotm" };

		public bool HasXFilter(string sFileName)
		{
			return false;
		}

		public string ExtractXFilter(App app, string sFileName)
		{
			return string.Empty;
		}

		public bool IsParseable(string sFileName)
		{
			string sExt = Path.GetExtension(sFileName).ToLowerInvariant();
			return sExt == ".pdf" || Array.IndexOf(s_asTextExtensions, sExt) >= 0 || Array.IndexOf(s_asWordExtensions, sExt) >= 0;
		}

		public string Extract(string sFileName)
		{
			string sExt = Path.GetExtension(sFileName).ToLowerInvariant();
			if (sExt == ".pdf")
			{
				var sb = new StringBuilder();
				for (int iPage = 1; DornenoPDFGetContent.GetPdfPageContent(sFileName, iPage, PdfContentType.Text, out System.Drawing.Image[] aImages, out StringBuilder sbText, out bool bColor) && sbText != null; iPage++)
					sb.AppendLine(sbText.ToString().Trim());
				return sb.ToString().Trim();
			}
			if (Array.IndexOf(s_asWordExtensions, sExt) >= 0)
			{
				using (var doc = WordprocessingDocument.Open(sFileName, false))
					return doc.MainDocumentPart.Document.Body.InnerText;
			}
			return File.ReadAllText(sFileName);
		}
	}
}
