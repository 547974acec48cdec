// The scan container (.DSC) that the object model (304) stores scanned pages in: each page is written at the end as
// its 100-character header followed by the TIFF file's bytes; a scan item keeps the container's name, where the
// TIFF starts (NUM1) and its length (NUM2), from which 366's DornenoFso.ExtractTiff reads it back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace Dorneno.EvdaBex
{
	/// <summary>A page written into a scan container: its place in the list written, its file, where its TIFF starts
	/// in the container (-1 when it was not written) and its length.</summary>
	public class InsertedTiff
	{
		public int Sequence { get; set; }
		public string FilePath { get; set; }
		public int StartPos { get; set; }
		public long Length { get; set; }
	}

	public static partial class DornenoFSO
	{
		private static readonly object s_oDscLock = new object();

		/// <summary>The scan container that pages are being added to.</summary>
		public static string CurrentDSCFilePath { get; set; }

		/// <summary>Creates the file empty (or empties it).</summary>
		public static void CreateTextFile(string sPath)
		{
			File.WriteAllText(sPath, String.Empty);
		}

		/// <summary>Appends the header and the TIFF file to the container (created when missing); iStartPos is where the
		/// TIFF starts in it, -1 when it could not be written.</summary>
		public static bool InsertTiff(string sDscFile, string sHeader, out int iStartPos, FileInfo fiTiff)
		{
			iStartPos = -1;
			if (fiTiff == null || !fiTiff.Exists)
				return false;
			byte[] rgHeader = Encoding.ASCII.GetBytes(sHeader ?? String.Empty);
			byte[] rgTiff = File.ReadAllBytes(fiTiff.FullName);
			lock (s_oDscLock)
			{
				string sDirectory = Path.GetDirectoryName(sDscFile);
				if (!String.IsNullOrEmpty(sDirectory))
					Directory.CreateDirectory(sDirectory);
				using (FileStream fs = new FileStream(sDscFile, FileMode.Append, FileAccess.Write, FileShare.Read))
				{
					long lStart = fs.Position + rgHeader.Length;
					if (lStart > Int32.MaxValue)
						return false;
					fs.Write(rgHeader, 0, rgHeader.Length);
					fs.Write(rgTiff, 0, rgTiff.Length);
					iStartPos = (int)lStart;
				}
				CurrentDSCFilePath = sDscFile;
			}
			return true;
		}

		/// <summary>Writes the files, each after its header, into the container one after another, and hands each page
		/// written (or not) to the callback in turn.</summary>
		public static async Task InsertTiffsAsync(string sDscFile, IList<string> lstHeaders, IList<string> lstFiles, Func<InsertedTiff, Task> fnInserted)
		{
			for (int i = 0; i < lstFiles.Count; i++)
			{
				InsertedTiff inserted = new InsertedTiff { Sequence = i, FilePath = lstFiles[i], StartPos = -1 };
				try
				{
					int iStartPos;
					FileInfo fi = new FileInfo(lstFiles[i]);
					if (InsertTiff(sDscFile, i < lstHeaders.Count ? lstHeaders[i] : String.Empty, out iStartPos, fi))
					{
						inserted.StartPos = iStartPos;
						inserted.Length = fi.Length;
					}
				}
				catch (IOException ex)
				{
					System.Diagnostics.Trace.WriteLine(ex);
				}
				if (fnInserted != null)
					await fnInserted(inserted).ConfigureAwait(false);
			}
		}
	}
}
