// The engine's file-system helpers that the first commit uses and declares nowhere, written from their
// callers (blobs, scans, scan watchers, background services): file and folder operations that report
// success instead of throwing, ini values of a file's own, and the scan container's TIFF pages (a DSC
// file holds TIFF images one after another; an item keeps its page's offset).
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using Dorneno.EvdaBex;

namespace System.IO
{
	public static class DornenoFso
	{
		/// <summary>SplitTiff writes the pages in the temp folder instead of beside the TIFF file.</summary>
		public static bool SplitTiffInTempFolder { get; set; }

		public static bool FileExists(string sFile)
		{
			return !string.IsNullOrEmpty(sFile) && File.Exists(sFile);
		}

		public static bool DirectoryExists(string sDirectory)
		{
			return !string.IsNullOrEmpty(sDirectory) && Directory.Exists(sDirectory);
		}

		/// <summary>The file's size in bytes; 0 when it does not exist.</summary>
		public static long FileLength(string sFile)
		{
			return FileExists(sFile) ? new FileInfo(sFile).Length : 0;
		}

		/// <summary>Deletes the file (read-only too); true when it is gone.</summary>
		public static bool DeleteFile(string sFile)
		{
			try
			{
				if (FileExists(sFile))
				{
					File.SetAttributes(sFile, FileAttributes.Normal);
					File.Delete(sFile);
				}
				return !FileExists(sFile);
			}
			catch (Exception ex)
			{
				Diagnostics.Trace.WriteLine(string.Format("DornenoFso.DeleteFile '{0}': {1}", sFile, ex.Message), "WARNING");
				return false;
			}
		}

		public static bool CopyFile(string sSource, string sTarget)
		{
			return CopyFile(sSource, sTarget, false);
		}

		/// <summary>Copies the file, creating the target's folder.</summary>
		public static bool CopyFile(string sSource, string sTarget, bool bOverwrite)
		{
			CreateDirectory(Path.GetDirectoryName(sTarget));
			File.Copy(sSource, sTarget, bOverwrite);
			return true;
		}

		/// <summary>Moves the file, replacing a file of that name and creating the target's folder.</summary>
		public static bool MoveFile(string sSource, string sTarget)
		{
			if (string.Compare(Path.GetFullPath(sSource), Path.GetFullPath(sTarget), true) == 0)
				return true;
			CreateDirectory(Path.GetDirectoryName(sTarget));
			if (FileExists(sTarget))
				DeleteFile(sTarget);
			File.Move(sSource, sTarget);
			return true;
		}

		public static bool CreateDirectory(string sDirectory)
		{
			if (string.IsNullOrEmpty(sDirectory))
				return false;
			if (!Directory.Exists(sDirectory))
				Directory.CreateDirectory(sDirectory);
			return true;
		}

		/// <summary>Deletes the folder with all it holds; true when it is gone.</summary>
		public static bool DeleteDirectory(string sDirectory)
		{
			try
			{
				if (DirectoryExists(sDirectory))
					Directory.Delete(sDirectory, true);
				return !DirectoryExists(sDirectory);
			}
			catch (Exception ex)
			{
				Diagnostics.Trace.WriteLine(string.Format("DornenoFso.DeleteDirectory '{0}': {1}", sDirectory, ex.Message), "WARNING");
				return false;
			}
		}

		/// <summary>True when the folder holds no files and no folders.</summary>
		public static bool LocalDirectoryIsEmpty(string sDirectory)
		{
			return DirectoryExists(sDirectory) && Directory.GetFileSystemEntries(sDirectory).Length == 0;
		}

		public static string GetDirectoryName(string sPath)
		{
			return Path.GetDirectoryName(sPath);
		}

		public static string[] GetFiles(string sDirectory)
		{
			return GetFiles(sDirectory, "*");
		}

		/// <summary>The files of the folder that match the pattern, in any case as on Windows (a scanner's SCAN1.PDF for
		/// *.??f); none when the folder does not exist.</summary>
		public static string[] GetFiles(string sDirectory, string sPattern)
		{
			var regex = new Text.RegularExpressions.Regex("^" + Text.RegularExpressions.Regex.Escape(sPattern).Replace(@"\*", ".*").Replace(@"\?", ".") + "$", Text.RegularExpressions.RegexOptions.IgnoreCase);
			return DirectoryExists(sDirectory) ? Array.FindAll(Directory.GetFiles(sDirectory), f => regex.IsMatch(Path.GetFileName(f))) : new string[0];
		}

		/// <summary>The folders in the folder, with those below them when bRecursive.</summary>
		public static string[] GetDirectories(string sDirectory, bool bRecursive)
		{
			return DirectoryExists(sDirectory)
				? Directory.GetDirectories(sDirectory, "*", bRecursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly)
				: new string[0];
		}

		public static DateTime GetLastWriteTime(string sPath)
		{
			return Directory.Exists(sPath) ? Directory.GetLastWriteTime(sPath) : File.GetLastWriteTime(sPath);
		}

		public static void SetLastWriteTime(string sFile, DateTime dt)
		{
			File.SetLastWriteTime(sFile, dt);
		}

		/// <summary>A path without surrounding blanks and without separators at its end ("c:\scans\" gives "c:\scans").</summary>
		public static string TrimPath(string sPath)
		{
			string s = (sPath ?? string.Empty).Trim();
			return s.Length > 1 ? s.TrimEnd('\\', '/') : s;
		}

		/// <summary>A path on another machine: a UNC path or a network drive.</summary>
		public static bool IsRemote(string sPath)
		{
			if (string.IsNullOrEmpty(sPath))
				return false;
			if (sPath.StartsWith(@"\\") || sPath.StartsWith("//"))
				return true;
			try
			{
				string sRoot = Path.GetPathRoot(Path.GetFullPath(sPath));
				return !string.IsNullOrEmpty(sRoot) && sRoot.Length > 1 && new DriveInfo(sRoot).DriveType == DriveType.Network;
			}
			catch (ArgumentException)
			{
				return false;
			}
		}

		public static string ReadAllText(string sFile, Encoding encoding)
		{
			return File.ReadAllText(sFile, encoding);
		}

		/// <summary>Writes the text to the file, replacing what it held, creating its folder.</summary>
		public static bool WriteText(string sFile, string sText)
		{
			CreateDirectory(Path.GetDirectoryName(sFile));
			File.WriteAllText(sFile, sText ?? string.Empty);
			return true;
		}

		/// <summary>A key's value in a section of the ini file; empty when the file, section or key is missing.</summary>
		public static string ReadIniFile(string sFile, string sSection, string sKey)
		{
			return new IniFile(sFile, sSection).IniReadValue(sSection, sKey, string.Empty);
		}

		/// <summary>Sets a key in a section of the ini file, adding the section, key or file where missing.</summary>
		public static bool WriteIniFile(string sFile, string sSection, string sKey, string sValue)
		{
			List<string> lstLines = FileExists(sFile) ? new List<string>(File.ReadAllLines(sFile)) : new List<string>();
			int iSection = -1;
			int iInsert = -1;
			for (int i = 0; i < lstLines.Count; i++)
			{
				string sLine = lstLines[i].Trim();
				if (sLine.StartsWith("[") && sLine.EndsWith("]"))
				{
					if (iSection >= 0)
						break;
					if (string.Compare(sLine.Substring(1, sLine.Length - 2).Trim(), sSection, true) == 0)
						iSection = iInsert = i + 1;
					continue;
				}
				if (iSection < 0)
					continue;
				int iEq = sLine.IndexOf('=');
				if (iEq > 0 && string.Compare(sLine.Substring(0, iEq).Trim(), sKey, true) == 0)
				{
					lstLines[i] = sKey + "=" + sValue;
					File.WriteAllLines(sFile, lstLines.ToArray());
					return true;
				}
				if (sLine.Length > 0)
					iInsert = i + 1;
			}
			if (iSection < 0)
			{
				lstLines.Add("[" + sSection + "]");
				iInsert = lstLines.Count;
			}
			lstLines.Insert(iInsert, sKey + "=" + sValue);
			File.WriteAllLines(sFile, lstLines.ToArray());
			return true;
		}

		/// <summary>Copies the TIFF image that starts at the offset in the scan container to its own file;
		/// its size is read from the image's own directories. False when no TIFF starts there.</summary>
		public static bool ExtractTiff(string sContainer, int iOffset, string sTarget)
		{
			if (!FileExists(sContainer))
				return false;
			using (FileStream fs = new FileStream(sContainer, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
				long lLength = TiffLength(fs, iOffset);
				if (lLength <= 0)
					return false;
				byte[] rgBytes = new byte[lLength];
				fs.Position = iOffset;
				int iRead = 0;
				while (iRead < rgBytes.Length)
				{
					int n = fs.Read(rgBytes, iRead, rgBytes.Length - iRead);
					if (n <= 0)
						break;
					iRead += n;
				}
				CreateDirectory(Path.GetDirectoryName(sTarget));
				File.WriteAllBytes(sTarget, rgBytes);
				return iRead == rgBytes.Length;
			}
		}

		/// <summary>Removes the bytes [lStart, lStart + lLength) from the scan container.</summary>
		public static bool RemoveTiff(string sContainer, long lStart, long lLength)
		{
			if (!FileExists(sContainer) || lStart < 0 || lLength <= 0)
				return false;
			using (FileStream fs = new FileStream(sContainer, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
			{
				if (lStart + lLength > fs.Length)
					return false;
				byte[] rgBuffer = new byte[81920];
				long lRead = lStart + lLength;
				long lWrite = lStart;
				while (true)
				{
					fs.Position = lRead;
					int n = fs.Read(rgBuffer, 0, rgBuffer.Length);
					if (n <= 0)
						break;
					fs.Position = lWrite;
					fs.Write(rgBuffer, 0, n);
					lRead += n;
					lWrite += n;
				}
				fs.SetLength(lWrite);
			}
			return true;
		}

		/// <summary>Writes each page of the TIFF file to a file of its own (name_1.tif, name_2.tif... beside it,
		/// or in the temp folder) and returns their paths in page order.</summary>
		public static string[] SplitTiff(string sTiff)
		{
			List<string> lstPages = new List<string>();
			string sDirectory = SplitTiffInTempFolder ? Path.GetTempPath() : Path.GetDirectoryName(Path.GetFullPath(sTiff));
			string sName = Path.GetFileNameWithoutExtension(sTiff);
			using (Image img = Image.FromFile(sTiff))
			{
				int iPages = img.GetFrameCount(FrameDimension.Page);
				for (int i = 0; i < iPages; i++)
				{
					img.SelectActiveFrame(FrameDimension.Page, i);
					string sPage = Path.Combine(sDirectory, sName + "_" + (i + 1) + ".tif");
					using (Bitmap bmp = new Bitmap(img))
						bmp.Save(sPage, ImageFormat.Tiff);
					lstPages.Add(sPage);
				}
			}
			return lstPages.ToArray();
		}

		/// <summary>The size of the TIFF image at the offset: the furthest byte that its header, directories,
		/// tag values and image strips or tiles reach. 0 when no TIFF header is there.</summary>
		private static long TiffLength(Stream s, long lStart)
		{
			BinaryReader br = new BinaryReader(s);
			if (lStart < 0 || lStart + 8 > s.Length)
				return 0;
			s.Position = lStart;
			byte[] rgOrder = br.ReadBytes(2);
			bool bLittle;
			if (rgOrder[0] == 'I' && rgOrder[1] == 'I')
				bLittle = true;
			else if (rgOrder[0] == 'M' && rgOrder[1] == 'M')
				bLittle = false;
			else
				return 0;
			Func<int, long> read = delegate (int iBytes)
			{
				byte[] rg = br.ReadBytes(iBytes);
				if (rg.Length < iBytes)
					throw new EndOfStreamException();
				long l = 0;
				for (int i = 0; i < iBytes; i++)
					l |= (long)rg[bLittle ? i : iBytes - 1 - i] << (8 * i);
				return l;
			};
			if (read(2) != 42)
				return 0;
			long lEnd = 8;
			long lIfd = read(4);
			HashSet<long> hsSeen = new HashSet<long>();
			int[] rgTypeSize = { 0, 1, 1, 2, 4, 8, 1, 1, 2, 4, 8, 4, 8 };
			while (lIfd != 0 && hsSeen.Add(lIfd) && lStart + lIfd + 2 <= s.Length)
			{
				s.Position = lStart + lIfd;
				int iEntries = (int)read(2);
				lEnd = Math.Max(lEnd, lIfd + 2 + iEntries * 12 + 4);
				List<long> lstOffsets = new List<long>();
				List<long> lstCounts = new List<long>();
				for (int i = 0; i < iEntries; i++)
				{
					s.Position = lStart + lIfd + 2 + i * 12;
					int iTag = (int)read(2);
					int iType = (int)read(2);
					long lCount = read(4);
					int iSize = iType > 0 && iType < rgTypeSize.Length ? rgTypeSize[iType] : 1;
					long lBytes = iSize * lCount;
					long lValuePos = lBytes > 4 ? read(4) : lIfd + 2 + i * 12 + 8;
					if (lBytes > 4)
						lEnd = Math.Max(lEnd, lValuePos + lBytes);
					// StripOffsets/StripByteCounts (273/279) and TileOffsets/TileByteCounts (324/325)
					if (iTag == 273 || iTag == 279 || iTag == 324 || iTag == 325)
					{
						List<long> lst = (iTag == 273 || iTag == 324) ? lstOffsets : lstCounts;
						s.Position = lStart + lValuePos;
						for (long j = 0; j < lCount; j++)
							lst.Add(read(iSize));
					}
				}
				for (int i = 0; i < Math.Min(lstOffsets.Count, lstCounts.Count); i++)
					lEnd = Math.Max(lEnd, lstOffsets[i] + lstCounts[i]);
				s.Position = lStart + lIfd + 2 + iEntries * 12;
				lIfd = read(4);
			}
			return Math.Min(lEnd, s.Length - lStart);
		}
	}
}
