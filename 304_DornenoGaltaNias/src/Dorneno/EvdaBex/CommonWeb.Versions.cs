// The version-extraction helpers of the web site's CommonShared (319), which the DRC service (257) and the WebDAV server (254)
// call; they stand here, beside the other web helpers of the object model, so that built parts reach them.
using System;
using System.Diagnostics;
using System.IO;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;

namespace Dorneno.EvdaBex
{
	public static partial class CommonWeb
	{
		private const string DZ = ".dz-";

		public static string GetExtractedVersionFileName(IGaltaNiaBlob dib, string sVersionFile)
		{
			if (!string.IsNullOrEmpty(sVersionFile) && string.Compare(Path.GetExtension(sVersionFile), DZ, true) == 0)
			{
				return Path.Combine(dib.Application.Config.TempPath, GetExtractedFilePrefix(dib)
					+ Path.GetFileName(Path.ChangeExtension(sVersionFile, null)));
			}
			return null;
		}

		public static string ExtractVersion(IGaltaNiaBlob dib, string sVersionFile)
		{
			try
			{
				string sTempPath = GetExtractedVersionFileName(dib, sVersionFile);
				if (sTempPath != null)
				{
					if (!File.Exists(sTempPath))
					{
						DornenoGlobal.ExtractFile(sVersionFile, sTempPath);
						Trace.WriteLine("Extracted " + sVersionFile + " to " + sTempPath);
					}
					return sTempPath;
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return sVersionFile;
		}

		public static bool RemoveVersionTempFile(IGaltaNiaBlob dib, string sVersionFilePath)
		{
			try
			{
				if (!string.IsNullOrEmpty(sVersionFilePath))
				{
					if (string.Compare(Path.GetExtension(sVersionFilePath), DZ, true) == 0)
					{
						string sTempPath = GetExtractedVersionFileName(dib, sVersionFilePath);
						if (!string.IsNullOrEmpty(sTempPath) && File.Exists(sTempPath))
						{
							File.Delete(sTempPath);
							Trace.WriteLine("Removed " + sTempPath);
							return true;
						}
					}
					else if (File.Exists(sVersionFilePath))
					{
						string sPrefix = Path.Combine(dib.Application.Config.TempPath, GetExtractedFilePrefix(dib));
						if (sVersionFilePath.StartsWith(sPrefix, StringComparison.InvariantCultureIgnoreCase))
						{
							File.Delete(sVersionFilePath);
							Trace.WriteLine("Removed " + sVersionFilePath);
							return true;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return false;
		}

		public static string GetExtractedFilePrefix(IGaltaNiaBlob dib)
		{
			return dib.ItemKey + "-";
		}
	}
}
