/*
 * Static file-system helpers cover directory listing, copy, move and delete, attributes and sizes,
 * and INI access through the kernel32 profile functions. They also handle temp file paths, TIFF
 * extraction from container files, outbox mail-file scanning and trace setup. Most methods catch
 * every exception and report failure with a sentinel return value: null, false, 0, an empty string
 * or the current time. Shared static state is filled lazily on first use: the cached app
 * instances, the temp directory, the corruption-check flag and the trace listener. The temp
 * directory and the flag are guarded by one lock object. Temp file names are built in GetTempPath,
 * which falls back to the system temp folder when the configured folder does not exist.
 */
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.TorraDex;
using Dorneno.MiraTix;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Xml.Serialization;

namespace Decos.TorraDex
{
    /// <summary>
    /// Summary description for clsFileSystemObject.
    /// </summary>
    public class clsFileSystemObject
    {
        /// <summary>
        /// The kernel32 INI functions are used only by ReadIniFile and WriteIniFile.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, System.Text.StringBuilder retVal, int size, string filePath);

        private static Dorneno.DornenoApp.App m_DecosApp = null;
        /// <summary>
        /// Reads CommonShared.DornenoApp once and keeps it, without a lock. The INI methods use it
        /// to resolve paths.
        /// </summary>
        public static Dorneno.DornenoApp.App DecosApp
        {
            get 
            {
                if (m_DecosApp == null)
                {
                    m_DecosApp = CommonShared.DornenoApp;
                }
                return m_DecosApp; 
            }
        }

        /// <summary>
        /// Returns bare file names without their directory. Any error, such as a missing folder or
        /// a bad pattern, returns null, so callers must check for it.
        /// </summary>
        public static string[] Dir(string sServerPath, string sSearchPattern)
        {
            try
            {
                string[] asFiles = System.IO.Directory.GetFiles(sServerPath, sSearchPattern);
                for (int i = 0; i < asFiles.Length; i++)
                {
                    asFiles[i] = Path.GetFileName(asFiles[i]);
                }
                return asFiles;
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// This function removes all email files being in the process of dispatch 
        /// from the directory listing that are not being designed to dispatch until
        /// a future point in time.
        /// </summary>
        public static string[] GetValidEmailFiles(string sDirectory, string sSearchPattern, DateTime dtSendDate)
        {
            // A file is kept unless its first line's key is IXVIDEX (case-insensitive) and a later
            // GROUPSENDAFTER or RESENDAFTER date is after dtSendDate. For example, with dtSendDate
            // set to now and RESENDAFTER one hour ahead, the file is left out. Non-IXVIDEX files
            // are always kept.
            string[] asFiles = null;
            System.Collections.ArrayList fileList = new System.Collections.ArrayList();
            string sFile = string.Empty;
            string readFile = string.Empty;
            bool bIsIxviDex = false;
            bool bSent = false;
            try
            {
                asFiles = System.IO.Directory.GetFiles(sDirectory, sSearchPattern);
                for (int i = 0; i < asFiles.Length; i++)
                {
                    sFile = Path.Combine(sDirectory, asFiles[i]);
                    bIsIxviDex = false;
                    // Both flags are reset for each file, and bSent starts as true, so only a date
                    // tag can hold a file back.
                    bSent = true;
                    // get the file properties
                    if (FileExist(sFile))
                    {
                        using (FileStream fs = new FileStream(sFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                        using (StreamReader sr = new StreamReader(fs, System.Text.Encoding.GetEncoding(1252))) // Latin-1 encoding to avoid "special characters" coding problems.
                        {
                            bool first = true;
                            while (sr.Peek() != -1)
                            {
                                readFile = sr.ReadLine();
                                // A date tag line without '=' throws in sParts[1]. The outer catch
                                // then returns only the names collected so far, and the remaining
                                // files are skipped.
                                string[] sParts = readFile.Split('=');
                                if (first)
                                {
                                    first = false;
                                    // Only the first line decides whether the rest of the file is
                                    // inspected.
                                    if (sParts[0].ToUpper() == "IXVIDEX")
                                    {
                                        bIsIxviDex = true;
                                    }
                                }
                                if (bIsIxviDex)
                                {
                                    Trace.WriteLine("Processing tag " + sParts[0]);
                                    switch (sParts[0].ToUpper())
                                    {
                                        case "GROUPSENDAFTER":
                                        {
                                            DornenoDate dtLimit = new DornenoDate(sParts[1]);
                                            if (dtLimit.Value > dtSendDate)
                                            {
                                                bSent = false;
                                            }
                                            break;
                                        }

                                        case "RESENDAFTER":
                                        {
                                            DornenoDate dtLimit = new DornenoDate(sParts[1]);
                                            if (dtLimit.Value > dtSendDate)
                                            {
                                                bSent = false;
                                            }
                                            break;
                                        }
                                    }
                                }
                                // Reading stops after the first line of a non-IXVIDEX file, or as
                                // soon as a date tag holds the file back. Otherwise it continues
                                // to the end of the file.
                                if (!(bIsIxviDex && bSent))
                                    break;  // there is no reason to explore further
                            }
                        }
                    }
                    if (bSent)
                    {
                        fileList.Add(Path.GetFileName(asFiles[i]));
                    }
                }
                // The collected names are bare file names, the same form that Dir returns.
                asFiles = (string[]) fileList.ToArray(System.Type.GetType("System.String"));
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                // On an error the method still returns the names kept before the failing file,
                // never null.
                asFiles = (string[]) fileList.ToArray(System.Type.GetType("System.String"));
            }
            return asFiles;
        }

        /// <summary>
        /// The first sServerPath.Length characters are cut from each full path. "C:\Data" therefore
        /// yields "\Archive", while "C:\Data\" yields "Archive". Any error returns null.
        /// </summary>
        public static string[] GetSubDir(string sServerPath)
        {
            try
            {
                string[] asFiles = System.IO.Directory.GetDirectories(sServerPath);
                for (int i = 0; i < asFiles.Length; i++)
                {
                    asFiles[i] = asFiles[i].Substring(sServerPath.Length);
                }
                return asFiles;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns false on any failure, including an existing target when bOverWrite is false.
        /// </summary>
        public static bool CopyFile(string sSourcePath, string sTargetPath, bool bOverWrite)
        {
            try
            {
                File.Copy(sSourcePath, sTargetPath, bOverWrite);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// File.Move does not overwrite, so an existing target is deleted first. If the move then
        /// fails, that deletion is not undone.
        /// </summary>
        public static bool MoveFile(string sSourcePath, string sTargetPath, bool bOverWrite)
        {
            try
            {
                if (bOverWrite && File.Exists(sTargetPath))
                {
                    File.Delete(sTargetPath);
                }

                File.Move(sSourcePath, sTargetPath);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// A path containing * or ? is treated as a pattern on the file-name part inside the parent
        /// folder. For example, "C:\out\mail*.txt" deletes every match in C:\out. A missing plain
        /// file counts as success. An error partway through returns false after earlier matches are
        /// already deleted.
        /// </summary>
        public static bool DeleteFile(string sPath)
        {
            try
            {
                if (sPath.IndexOf("*") >= 0 || sPath.IndexOf("?") >= 0)
                {
                    string[] asFileList = Dir( Directory.GetParent(sPath).FullName, Path.GetFileName(sPath));
                    for (int i = 0; i < asFileList.Length; i++)
                    {
                        File.Delete(Path.Combine(Directory.GetParent(sPath).FullName, asFileList[i]));
                    }
                }
                else
                {
                    if (File.Exists(sPath))
                    {
                        File.Delete(sPath);
                    }
                }
                return true;
            }
            catch
            {
            }
            return false;
        }

        public static bool FileExist(string sPath)
        {
            return File.Exists(sPath);
        }

        public static bool FolderExist(string sPath)
        {
            return Directory.Exists(sPath);
        }

        /// <summary>
        /// CreateDirectory also creates missing parent folders and succeeds if the folder already
        /// exists.
        /// </summary>
        public static bool CreateFolder(string sPath)
        {
            try
            {
                Directory.CreateDirectory(sPath);
                return true;
            }
            catch
            {
                return false;
            }
        }

		/// <summary>
		/// Reads the IniFile
		/// </summary>
		/// <param name="sIniFile">Name of the Inifile (generally a fullpath including the filename</param>
		/// <param name="sSection">Section that needs to be read</param>
		/// <param name="sKeyName">Entry whose value needs to be read</param>
		/// <returns>The value of the Inkey (when the INiKey is found in the specified 
		/// Section. If the Inikey is not found then it return a ""</returns>
		public static string ReadIniFile( string sIniFile, string sSection, string sKeyName)
		{
			// ToFullDornenoPath may rewrite sIniFile by ref. When it returns false, the result is
			// null, which differs from a missing key, where the default "" is returned. Values
			// longer than 254 characters are cut to fit the 255-character buffer.
			if( DecosApp.Config.ToFullDornenoPath( ref sIniFile, true ) )
			{
				System.Text.StringBuilder Val = new System.Text.StringBuilder(255);
				GetPrivateProfileString( sSection, sKeyName,"", Val, 255,  sIniFile);
				return Val.ToString();				
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Writes the IniFile
		/// </summary>
		/// <param name="sIniFile">Name of the Inifile (generally a fullpath including the filename</param>
		/// <param name="sSection">Section that needs to be written </param>
		/// <param name="sKeyName">Entry in which the Value needs to be written</param>
		public static void WriteIniFile( string sIniFile,string sSection, string sKeyName, string sValue)
		{
			// Nothing is written if the path does not resolve, and the API's return code is
			// ignored.
			if ( DecosApp.Config.ToFullDornenoPath( ref sIniFile, false ) )
			{
				WritePrivateProfileString( sSection,sKeyName,sValue,sIniFile);
			}
		}

        /// <summary>
        /// Deletes recursively and ignores every error.
        /// </summary>
        public static void DeleteFolder(string sFolder)
        {
            try
            {
                Directory.Delete(sFolder, true);
            }
            catch
            {
            }
        }


        public static void MoveDirectory(string sSourceDirectory, string sTargetDirectory)
        {
            try
            {
                Directory.Move(sSourceDirectory, sTargetDirectory);
            }
            catch
            {
            }
        }
        /// <summary>
        /// On error this returns DateTime.Now, so a caller cannot tell a failure from a real
        /// timestamp.
        /// </summary>
        public static DateTime DateLastModified(string sFile)
        {
            try
            {
                return File.GetLastWriteTime(sFile);
            }
            catch
            {
                return DateTime.Now;
            }
        }

        /// <summary>
        /// Returns 0 both for an empty file and on error.
        /// </summary>
        public static long FileSize(string sFile)
        {
            try
            {
                FileInfo fi = new FileInfo(sFile);
                return fi.Length;
            }
            catch
            {
                return 0;
            }
        }

        public static string GetTimeStamp(string sFile)
        {
            try
            {
                // The string form comes from DornenoDate.yyyymmddhhmmss. SetTimeStamp parses a
                // string back through DornenoDate and ignores any string it cannot apply.
                return new DornenoDate(File.GetLastWriteTime(sFile)).yyyymmddhhmmss();
            }
            catch
            {
                return "";
            }
        }


        public static void SetTimeStamp(string sFile, string sTimeStamp)
        {
            try
            {
                DornenoDate dtLastModified = new DornenoDate(sTimeStamp);
                File.SetLastWriteTime(sFile, dtLastModified.Value);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Counts only the files directly in the folder, not those in subfolders.
        /// </summary>
        public static long CountFiles(string sDirectory)
        {
            try
            {
                return Directory.GetFiles(sDirectory).Length;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns false on error as well as for folders that are not read-only.
        /// </summary>
        public static bool FolderIsReadOnly(string sFolder)
        {
            try
            {
                DirectoryInfo di = new DirectoryInfo(sFolder);
                FileAttributes attributes = di.Attributes;
                return (attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly;
            }
            catch
            {
                return false;
            }
        }

        public static bool FileIsReadOnly(string sFile)
        {
            try
            {
                FileInfo fi = new FileInfo(sFile);
                FileAttributes attributes = fi.Attributes;
                return (attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Setting Normal clears every attribute, such as hidden and archive, not only read-only.
        /// </summary>
        public static void FileMakeWritable(string sFile)
        {
            try
            {
                System.IO.File.SetAttributes(sFile, System.IO.FileAttributes.Normal);
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Recursive sum of file lengths. If a subfolder fails, it returns 0 from its own call and
        /// contributes nothing, while the parent keeps counting.
        /// </summary>
        public static long FolderSize(string sFolder)
        {
            try
            {
                long lResult = 0;
                string[] aFiles = Directory.GetFiles(sFolder);
                foreach (string sFile in aFiles)
                {
                    FileInfo fi = new FileInfo(sFile);
                    lResult = lResult + fi.Length;
                }
                string[] aDirs = Directory.GetDirectories(sFolder);
                foreach (string sDir in aDirs)
                {
                    lResult = lResult + FolderSize(sDir);
                }
                return lResult;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Extracts the TIFF that starts at byte offset lStartPos in the container file into a new
        /// temp file. A non-zero return from ExtractTiff means success. On zero, the temp file is
        /// deleted and "" is returned. An offset above int.MaxValue throws in Convert.ToInt32,
        /// which is caught, so "" is returned.
        /// </summary>
        public static string PrepareTiffForDownload(string sDSCFile, long lStartPos)
        {
            try
            {
                string sTempFile = GetTempFileName();
                if (File.Exists(sDSCFile))
                {
                    if (!NortaLiaTiff.ExtractTiff(sDSCFile, Convert.ToInt32(lStartPos), sTempFile).Equals(0))
                    {
                        // The optional corruption check only logs its result and duration, and the
                        // temp file is returned either way.
                        if (CheckScanPageCorruption)
                        {
                            DateTime start = DateTime.Now;
                            var result = PdfaWriter.CheckImageCorruption(sTempFile);
                            Dorneno.DornenoApp.App.GCCollect(0, true, false, true);
                            double millis = DateTime.Now.Subtract(start).TotalMilliseconds;
                            Trace.WriteLine("Image corruption check result " + result + ", duration " + Math.Round(millis) + " ms.");
                        }
                        return sTempFile;
                    }
                    else
                    {
                        if (File.Exists(sTempFile))
                        {
                            File.Delete(sTempFile);
                        }
                    }
                }
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// Three states: -1 means the config has not been read yet, and 1 or 0 is the cached config
        /// flag. The -1 test is outside the lock, so two threads may both read the config.
        /// </summary>
        private static int m_iCheckScanPageCorruption = -1;
        private readonly static object m_oLockObject = new object();
        private static bool CheckScanPageCorruption
        {
            get
            {
                if (m_iCheckScanPageCorruption == -1)
                {
                    lock (m_oLockObject)
                    {
                        m_iCheckScanPageCorruption = CommonShared.DornenoApp.Config.CheckScanPageCorruption ? 1 : 0;
                    }
                }
                return(m_iCheckScanPageCorruption == 1);
            }
        }

		/// <summary>
		/// Always refuses the call, logs a warning and returns false.
		/// </summary>
		public static bool RemoveTiff( string sDSCFilePath, long lStartPos )
		{
            Trace.WriteLine(string.Format("Not allowed: RemoveTiff({0},{1})", sDSCFilePath, lStartPos), "WARNING");
			return false;
		}

        public static string GetServerTempFileName()
        {
            string result = GetTempFileName();
            // Creates an empty file so that the path already exists when it is returned.
            using (File.Create(result)) { }
            return result;
        }

        private static string m_sTempDirectory = null;
        /// <summary>
        /// The configured TempPath is cached once under the lock, but its existence is checked on
        /// every call. A missing folder therefore falls back to the system temp path without
        /// changing the cache.
        /// </summary>
        internal static string GetTempPath()
        {
            string result = string.Empty;
            lock (m_oLockObject)
            {
                if (m_sTempDirectory == null)
                {
                    m_sTempDirectory = CommonShared.DornenoApp.Config.TempPath;
                }
                result = m_sTempDirectory;
            }
            if (!Directory.Exists(result))
            {
                result = Path.GetTempPath();
            }
            return result;
        }

        public static bool IsAllowedTempFilePath(string sFilePath, string[] asExpectedExtensions = null, string sTempDirectory = null)
        {
            return CommonShared.DornenoApp.Config.IsAllowedTempFilePath(sFilePath, asExpectedExtensions, sTempDirectory);
        }

        public static string GetTempFileName()
        {
            // Every temp name here, and in PrepareTiffForDownload, lies in the folder chosen by
            // GetTempPath.
            return System.IO.EvtaDorFile.GetTempFileName(GetTempPath());
        }

        public static string[] SplittTiff(string sTiffFile, string sDestination, int iPage)
        {
            return ImageTransform.SplittTiff(sTiffFile, sDestination, iPage);
        }

        /// <summary>
        /// Split File into tiles and make combinaton of browndown images also possible.
        /// </summary>
        public static string[] SplittTiffEx(string sTiffFile, string sDestination, int iPage, long lConvBW)
        {
            return ImageTransform.SplittTiffEx(sTiffFile, sDestination, iPage, lConvBW);
        }

        /// <summary>
        /// Maps TiffType results: 1 gives "C", 2 gives "J", any other value gives "UNKN", and an
        /// exception gives "ERR".
        /// </summary>
        public static string TiffColor(string sDscFile, int iStartPos)
        {
            try
            {
                switch (NortaLiaTiff.TiffType(sDscFile, iStartPos))
                {
                    case 1:
                        return "C";
                    case 2:
                        return "J";
                    default:
                        return "UNKN";
                }
            }
            catch
            {
                return "ERR";
            }
        }


        public static void Monitor(string sLine)
        {

        }

        /// <summary>
        /// Scans the mail*.txt files in sOutbox in Dir order. It returns the full path of the first
        /// file whose trimmed first line starts with "ixvidex=" (case-sensitive, unlike
        /// GetValidEmailFiles) and that has a trimmed line exactly equal to "to=" + sSendTo. For
        /// "a@b", the line "  to=a@b " matches, but "To=a@b" does not. If nothing matches, or on
        /// any error, it returns an empty string.
        /// </summary>
        public static string GetMailFileForUser(string sOutbox, string sSendTo)
        {
            string sFile = string.Empty;
            string sLine = string.Empty;
            bool bAddressFound = false;
            try
            {
                StreamReader srFile;

                // get the mailfiles
                string[] asFiles = Dir(sOutbox, "mail*.txt");
                sSendTo = "to=" + sSendTo;
                for (int i = 0; i < asFiles.Length; i++)
                {
                    sFile = Path.Combine(sOutbox, asFiles[i]);

                    // get the file properties
                    if (FileExist(sFile))
                    {
                        // process the file
                        srFile = File.OpenText(sFile);

                        // read the first line and check if it is a IxviDex
                        sLine = (srFile.ReadLine() ?? string.Empty).Trim();
                        if (sLine.StartsWith("ixvidex="))
                        {
                            // read the file line by line
                            while (sLine != null)
                            {
                                if (sLine == sSendTo)
                                {
                                    bAddressFound = true;
                                    break;
                                }
                                sLine = srFile.ReadLine();
                                if (sLine != null)
                                {
                                    sLine = sLine.Trim();
                                }
                            }
                        }
                        srFile.Close();

                        if (bAddressFound)
                        {
                            break;
                        }
                    }
                }

                if (bAddressFound)
                {
                    return sFile;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
            return string.Empty;
        }

        /// <summary>
        /// A separate App instance is built from the ini path on the first ItemEvent call and
        /// reused afterwards. It is not the instance held in DecosApp.
        /// </summary>
        private static Dorneno.DornenoApp.App m_App = null;
        public static void ItemEvent(string sEventType, string sAppId, string sUserKey, string sItemType, string sItemKey, string sEventData)
        {
            try
            {
                if (m_App == null)
                {
                    m_App = new Dorneno.DornenoApp.App(Dorneno.DornenoApp.App.GetQuanoBexIniPath());
                }
                // The handler receives the six values in this fixed order.
                m_App.RaiseOnEvent("ItemEvent", new string[] {sEventType, sAppId, sUserKey, sItemType, sItemKey, sEventData });
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        // Added to setup a stable tracelistener for WAPL logging
        private static ObleRixTraceListener m_Dtl = null;
        private static bool m_bTraceInitialized = false;
        /// <summary>
        /// Setup runs at most once, because the flag is set before any work. If TracePath is empty
        /// or invalid, later calls return false without retrying.
        /// </summary>
        public static bool InitializeTrace()
        {
            if (!m_bTraceInitialized && m_Dtl == null)
            {
                m_bTraceInitialized = true;
                string sTracePath = string.Empty;
                try
                {
                    // A missing key or a failure to create the folder leaves sTracePath empty, so
                    // no listener is added.
                    sTracePath = System.Configuration.ConfigurationManager.AppSettings.Get("TracePath");
                    if (sTracePath == null)
                    {
                        sTracePath = string.Empty;
                    }
                    else
                        if (sTracePath.Length > 0 && !Directory.Exists(sTracePath))
                    {
                        Directory.CreateDirectory(sTracePath);
                    }
                }
                catch
                {
                    sTracePath = string.Empty;
                }
                if (sTracePath.Length > 0)
                {
                    m_Dtl = new ObleRixTraceListener("DDCServer", sTracePath);
                    while (Trace.Listeners.IndexOf(m_Dtl) >= 0)
                    {
                        Trace.Listeners.Remove(m_Dtl);
                    }
                    Trace.Listeners.Add(m_Dtl);
                }
            }

            // The result reports whether a listener has been installed.
            return m_Dtl != null;
        }

        public static string ConvertPDFToImage(string sFile, int iPage)
        {
            string result = string.Empty;
            try
            {
                // Conversion runs only for an existing file whose GetPdfImageData call succeeds.
                // Otherwise, or on an exception, an empty string is returned.
                if (sFile.Length > 0 && FileExist(sFile))
                {
                    DornenoPDFFile df = new DornenoPDFFile(sFile);
                    int ibpc;
                    int ipgc;
                    int icsp;
                    int ivcl;
                    if (df.GetPdfImageData(out ipgc, out ibpc, out icsp, out ivcl))
                    {
                        // The page is rendered into a temp .png in the folder from GetTempPath,
                        // and the converter's returned string is passed back.
                        string tmpfile = System.IO.EvtaDorFile.GetTempFileName(clsFileSystemObject.GetTempPath(), ".png");
                        result = df.PDFPageToImageConvertor(tmpfile, iPage, ibpc, icsp, ivcl);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return result;
        }
    }
}
