// The DDC's message as the MideTec site's .ddc handler (011) fills it: the file's state (scan, template, lock, hashes,
// the file the DDC reports back to), printing and signing one or more files, and where a blob's file is. The names of
// the new settings are the upper-case names of the members.
using System;
using System.Collections.Generic;
using System.IO;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;

namespace Dorneno.EvdaBex
{
	public partial class DornenoDC
	{
		/// <summary>The user may edit the document model's attachment though it is locked by the model.</summary>
		public bool DMDAllowedToEdit { get; set; }
		/// <summary>The token's time, as DornenoNonce.GetTimestamp gives it.</summary>
		public string NonceTimestamp { get; set; }
		public bool IsWVDTemplate { get; set; }
		public bool IsScan { get; set; }
		/// <summary>What the DDC does with the file after opening it (the request's FILEACTION, e.g. joinnow).</summary>
		public string FileAction { get; set; }
		/// <summary>Who holds the file's lock ("name|language"), and the text the DDC shows for it.</summary>
		public string LockedUserName { get; set; }
		public string LockedFullName { get; set; }
		/// <summary>The stored file's hash, and the hash of the file as it is now.</summary>
		public string OldHash { get; set; }
		public string NewHash { get; set; }
		/// <summary>The file the DDC writes when it is done, which the site waits for.</summary>
		public string NotifyFile { get; set; }

		private void AddFileSettings(Dictionary<string, string> settings)
		{
			if (DMDAllowedToEdit)
				settings["DMDALLOWEDTOEDIT"] = "1";
			if (!string.IsNullOrEmpty(NonceTimestamp))
				settings["NONCETIMESTAMP"] = NonceTimestamp;
			if (IsWVDTemplate)
				settings["ISWVDTEMPLATE"] = "1";
			if (IsScan)
				settings["ISSCAN"] = "1";
			if (!string.IsNullOrEmpty(FileAction))
				settings["FILEACTION"] = FileAction;
			if (!string.IsNullOrEmpty(LockedUserName))
			{
				settings["LOCKEDUSERNAME"] = LockedUserName;
				settings["LOCKEDFULLNAME"] = LockedFullName;
			}
			if (!string.IsNullOrEmpty(OldHash))
				settings["OLDHASH"] = OldHash;
			if (!string.IsNullOrEmpty(NewHash))
				settings["NEWHASH"] = NewHash;
			if (!string.IsNullOrEmpty(NotifyFile))
				settings["NOTIFYFILE"] = NotifyFile;
		}

		/// <summary>The message that has the DDC print the file sFileName in sPath.</summary>
		public byte[] DDCPrint(string sPath, string sFileName)
		{
			var settings = Settings("PRINT");
			settings["PATH"] = sPath;
			settings["FILENAME"] = sFileName;
			return ToMessage(settings);
		}

		/// <summary>The message that has the DDC sign the blob's file sFileName in sPath.</summary>
		public byte[] DDCSign(string sPath, string sFileName, string sBlobKey, App app)
		{
			var settings = Settings("SIGN");
			settings["PATH"] = sPath;
			settings["FILENAME"] = sFileName;
			settings["ITEMKEY"] = sBlobKey;
			settings["SIGNDOC"] = "1";
			return ToMessage(settings);
		}

		/// <summary>The message that has the DDC sign the file (the batch's PDF) of the blobs.</summary>
		public byte[] DDCSignBatch(string sBlobKeys, string sFilePath)
		{
			var settings = Settings("SIGNBATCH");
			settings["PATH"] = Path.GetDirectoryName(sFilePath);
			settings["FILENAME"] = Path.GetFileName(sFilePath);
			settings["ITEMKEY"] = sBlobKeys;
			settings["SIGNDOC"] = "1";
			return ToMessage(settings);
		}

		/// <summary>The message that has the DDC print the files of the blobs (keys separated by , ; or |) of the main item.</summary>
		public byte[] DDCBulkPrint(string sBlobKeys, string sMainItemKey)
		{
			return FilesMessage("BULKPRINT", sBlobKeys, sMainItemKey);
		}

		/// <summary>As DDCBulkPrint, for the files chosen in the item's file list.</summary>
		public byte[] DDCPrintMultipleFiles(string sBlobKeys, string sMainItemKey)
		{
			return FilesMessage("MULTIPRINT", sBlobKeys, sMainItemKey);
		}

		/// <summary>The files the user may view among the blobs: FILECOUNT, then FILE1, FILE2... their full paths.</summary>
		private byte[] FilesMessage(string sAction, string sBlobKeys, string sMainItemKey)
		{
			var settings = Settings(sAction);
			settings["MAINITEMKEY"] = sMainItemKey;
			int iCount = 0;
			foreach (string sKey in (sBlobKeys ?? string.Empty).Split(new[] { ',', ';', '|' }, StringSplitOptions.RemoveEmptyEntries))
			{
				var blob = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sKey.Trim(), m_App, "BLOB") as IGaltaNiaBlob;
				if (blob == null || !blob.Rights.MayView)
					continue;
				iCount++;
				settings["FILE" + iCount] = blob.GetFileName();
			}
			settings["FILECOUNT"] = iCount.ToString();
			return ToMessage(settings);
		}

		/// <summary>
		/// Where the blob's file is: its name, folder and full path, read-only (1) when the user may not edit it, else -1
		/// (the request decides); with version management asked (bIsVersioning) and a version number, the file of that
		/// version and its folder's name. Nothing is found (empty names, no blob, read-only) for a key that is no blob.
		/// </summary>
		public static void GetFileInfoFromBlobKey(string sBlobKey, App app, out string sFileName, out string sFilePath, out string sFullFilePath,
			out int iReadOnly, out string sSubDirectory, ref int iFileVersion, ref int iRecordVersion, ref bool bIsVersioning,
			out IGaltaNiaBlob blob, out string sDornenoVersion)
		{
			sFileName = sFilePath = sFullFilePath = sSubDirectory = string.Empty;
			sDornenoVersion = null;
			iReadOnly = 1;
			blob = string.IsNullOrEmpty(sBlobKey) ? null : Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBlobKey, app, "BLOB") as IGaltaNiaBlob;
			if (blob == null)
			{
				bIsVersioning = false;
				return;
			}
			sFullFilePath = blob.GetFileName() ?? string.Empty;
			if (bIsVersioning && iFileVersion >= 0)
			{
				string sVersionFile = blob.GetFileVersionName(iFileVersion);
				if (!string.IsNullOrEmpty(sVersionFile))
				{
					sFullFilePath = sVersionFile;
					sSubDirectory = Path.GetFileName(Path.GetDirectoryName(sVersionFile));
					sDornenoVersion = iFileVersion.ToString();
				}
				else
					bIsVersioning = false;
			}
			sFileName = Path.GetFileName(sFullFilePath);
			sFilePath = Path.GetDirectoryName(sFullFilePath) ?? string.Empty;
			iReadOnly = blob.Rights.MayEdit ? -1 : 1;
		}
	}
}
