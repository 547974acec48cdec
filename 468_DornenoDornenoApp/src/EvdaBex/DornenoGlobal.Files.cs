// File helpers that the object model (304) calls on DornenoGlobal and the first commit declares nowhere: version
// files, target names that do not overwrite, Word files with content controls (DocumentFormat.OpenXml), images of
// custom item types, and the engine's second cipher. A file is converted to PDF by the background service (223, 460).
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public static partial class DornenoGlobal
	{
		/// <summary>Makes the version file: a copy of the file as it stands (a compressed file is kept compressed), in a
		/// folder made when missing. True when it was written.</summary>
		public static bool SendCallToCreateVersionFile(string sSourceFile, string sVersionFile, bool bCompressed, bool bFromClient, App app)
		{
			try
			{
				if (string.IsNullOrEmpty(sSourceFile) || string.IsNullOrEmpty(sVersionFile) || !File.Exists(sSourceFile))
					return false;
				string sDir = Path.GetDirectoryName(sVersionFile);
				if (!string.IsNullOrEmpty(sDir))
					Directory.CreateDirectory(sDir);
				File.Copy(sSourceFile, sVersionFile, true);
				return true;
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
				return false;
			}
		}

		/// <summary>The version file job (460's BACKGROUNDSERVICE_VERSIONFILEGENERATION): the file's version as the
		/// version store keeps it, a copy of the file as it stands (SendCallToCreateVersionFile). No PDF renderer is
		/// served, so the web-friendly and all-pages options change nothing. True when it was written.</summary>
		public static bool CreateVersionFile(string sSourceFile, string sVersionFile, bool bConvertToWebFriendlyPdf, bool bAllPages)
		{
			return SendCallToCreateVersionFile(sSourceFile, sVersionFile, false, false, null);
		}

		/// <summary>Hands the conversion of an item's files to PDF (a file, a document's files, or a |-list of items) to the
		/// background service, as a PdfConversionRequest for its job BACKGROUNDSERVICE_CONVERTPDF (460, on 401), with a
		/// background request the job marks processed or failed. Empty when the job is handed on; when the service does not
		/// answer, the text BACKGROUND_ERROR, which the callers show or read as a failure. The PDF becomes a new file (with
		/// the description given) when a description, several items or signing is asked and not bInPlace; else it becomes
		/// the file's own PDF. The original is kept either way, so bKeepOriginal changes nothing (a guess: no file names
		/// the options).</summary>
		public static string SendCallToConvertToPdf(App app, string sItemKey, string sTargetFile, string sUserName, bool bSignPdf, bool bKeepOriginal, bool bInPlace)
		{
			string sXml = new PdfConversionRequest { SourceKey = sItemKey ?? string.Empty, TargetFileDesc = sTargetFile ?? string.Empty, UserName = sUserName ?? string.Empty,
				SignPdf = bSignPdf, CreateNewCopy = !bInPlace && (bSignPdf || !string.IsNullOrEmpty(sTargetFile) || (sItemKey ?? string.Empty).Contains("|")) }.ToXml();
			// The background request is saved only once the service answers.
			return SendBackgroundCall(app, oService => oService.SendCall("CONVERTPDF", string.Empty,
				AddStandardParameters(sXml, app, BgRequest.Save(app, "ConvertPdf", sXml, sItemKey, string.Empty, Environment.MachineName)), sUserName))
				? string.Empty : app.LoadString("BACKGROUND_ERROR");
		}

		/// <summary>The path for a file of that name in the folder that overwrites no other file: the name itself, else
		/// with " (2)", " (3)"... before the extension.</summary>
		public static string CorrectTargetFile(string sTargetPath, string sTargetFileName, bool bRunningInContainer, App app = null)
		{
			string sName = string.Concat((sTargetFileName ?? string.Empty).Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c));
			string sFile = AssemblePath(sTargetPath, sName);
			string sStem = Path.GetFileNameWithoutExtension(sName), sExt = Path.GetExtension(sName);
			for (int i = 2; File.Exists(sFile); i++)
				sFile = AssemblePath(sTargetPath, sStem + " (" + i + ")" + sExt);
			return sFile;
		}

		/// <summary>Whether the file is a Word document holding content controls (the fields an item's data fills).</summary>
		public static bool IsValidContentControlFile(string sFilePath, App app, Dorneno.GaltaNia.IGaltaNiaBlob blob)
		{
			try
			{
				if (string.IsNullOrEmpty(sFilePath) || !File.Exists(sFilePath) || string.Compare(Path.GetExtension(sFilePath), ".docx", true) != 0)
					return false;
				using (WordprocessingDocument doc = WordprocessingDocument.Open(sFilePath, false))
					return doc.MainDocumentPart != null && doc.MainDocumentPart.Document.Descendants<SdtElement>().Any();
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
				return false;
			}
		}

		/// <summary>As above, with the file item the document is: the item whose key the document's custom property
		/// ITEM_KEY holds, else the one whose key is the file's name.</summary>
		public static bool IsValidContentControlFile(string sFilePath, App app, out Dorneno.GaltaNia.IGaltaNiaBlob blob)
		{
			blob = null;
			if (!IsValidContentControlFile(sFilePath, app, (Dorneno.GaltaNia.IGaltaNiaBlob)null))
				return false;
			string sKey = Path.GetFileNameWithoutExtension(sFilePath);
			try
			{
				using (WordprocessingDocument doc = WordprocessingDocument.Open(sFilePath, false))
				{
					var prop = doc.CustomFilePropertiesPart == null ? null : doc.CustomFilePropertiesPart.Properties
						.Elements<DocumentFormat.OpenXml.CustomProperties.CustomDocumentProperty>().FirstOrDefault(p => string.Compare(p.Name, "ITEM_KEY", true) == 0);
					if (prop != null && prop.InnerText.Trim().Length > 0)
						sKey = prop.InnerText.Trim();
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			if (app == null || !app.Item.ItemExists(sKey))
				return false;
			blob = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sKey, app, "BLOB") as Dorneno.GaltaNia.IGaltaNiaBlob;
			return blob != null;
		}

		/// <summary>The image of a custom item type: the image of that name in the image folder of the web site when it
		/// is there, else the fallback image.</summary>
		public static string GetCustomRootItemTypeImageName(string sImageDir, string sImageName, string sFallbackImage, string sUnused)
		{
			string sUrl = (sImageDir ?? string.Empty) + sImageName;
			string sRoot = System.Web.Hosting.HostingEnvironment.ApplicationPhysicalPath ?? AppDomain.CurrentDomain.BaseDirectory;
			return File.Exists(Path.Combine(sRoot, sUrl.Replace('/', Path.DirectorySeparatorChar))) ? sUrl : sFallbackImage;
		}

		/// <summary>Encrypts a value as DornenoDecrypt2 reads it back (base64 of AES-encrypted UTF-8 text, this
		/// installation's key).</summary>
		public static string DornenoEncrypt2(string sClear)
		{
			if (string.IsNullOrEmpty(sClear))
				return string.Empty;
			using (var aes = Aes.Create())
			using (var kdf = new Rfc2898DeriveBytes("Dorneno.DornenoApp", Encoding.UTF8.GetBytes("DornenoDecrypt2"), 1000))
			{
				aes.Key = kdf.GetBytes(32);
				aes.IV = kdf.GetBytes(16);
				byte[] ab = Encoding.UTF8.GetBytes(sClear);
				using (var enc = aes.CreateEncryptor())
					return Convert.ToBase64String(enc.TransformFinalBlock(ab, 0, ab.Length));
			}
		}
	}
}
