using System;
using System.Collections;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Threading;
using System.Web;
using Dorneno.DornenoApp;
using Dorneno.EldeTra.Interfaces;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.FileComparers;
using Elastic.Apm.Api;
using Encryption = Dorneno.EvdaBex.Encryption;
using Image = System.Drawing.Image;
using DBNull = System.DBNull;
using Trace = System.Diagnostics.Trace;

namespace Dorneno.GaltaNias
{
	/// <summary>
	/// Base class with all services items of type BLOB.
	/// </summary>
	public partial class OGaltaNiaBlob : OGaltaNia, IGaltaNiaBlob
	{
		private bool StoreFileInternal(string sSourceFilePath, string sTargetPath, string sTargetFileName, string sShortPath, bool bCreateBlankFile)
		{
			bool bReturn = false;
			string sTargetFile = string.Empty;
			long lFileSize = -1;

			try
			{
				// Trim file name 
            	sTargetFileName = sTargetFileName.Trim();
				string sOriginalFileName = sTargetFileName;

                // prefix target filename with parent's sequence number (NOT if it's a scan!) 
                if (DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT2"]).Length == 0)
                {
                    // Macros are removed from the source file before it is copied or read into the
                    // database, so the stored copy and any checkout copy are both taken from the
                    // stripped file.
                    RemoveMacroFromFile(sSourceFilePath, sTargetFileName);

                    //prefix is not required for the file of an image
                    string vsPrefix = CalculateFileNameMacro(ParentItem);
                    // A PDF whose name already carries the parent prefix keeps its name as is, so
                    // the prefix is not added a second time; other file types are prefixed even
                    // when they already start with it.
                    if (sTargetFileName.StartsWith(vsPrefix + "_") && sTargetFileName.ToLower().EndsWith(_PDF))
                    {
                        vsPrefix = string.Empty;
                    }

                    sTargetFileName = Dorneno.EvdaBex.DornenoGlobal.GetFileNameWithPrefix(vsPrefix, sTargetFileName);
                }

                if (Application.Config.DatabaseFileStorageEnabled)
				{
					sTargetFile = sTargetFileName;

					// SUBJECT2 contains the original file name
                    ItemDataRow["SUBJECT2"] = CorrectFileNameForDBStorage(sTargetFile);

					if (DatabaseBlob.ReadFromDiskToDefault(sSourceFilePath))
					{
						lFileSize = DatabaseBlob.CurrentFileVersion.DefaultFileRepresentation.DBinary.FileSize;
						bReturn = true;
					}
					else
					{
						if (bCreateBlankFile)
						{
							lFileSize = 0;
							DatabaseBlob.CreateBlankFile(sTargetFile);
							bReturn = true;
						}
						else
						{
							Trace.WriteLine("File could not be read from disk or written into database. Blobkey: " + ItemKey);
							return false;
						}
					}
				}
				else
				{
					// DMS-4484: Create missing directories
					if (!DornenoFso.DirectoryExists(sTargetPath))
					{
						DornenoFso.CreateDirectory(sTargetPath);
					}
					// file directory exists?
					if (!DornenoFso.DirectoryExists(sTargetPath))
					{
						DornenoFso.CreateDirectory(sTargetPath);
					}

                    using (TimedLock.Lock(objLock))
                    {
                        // A blank file or a non-schema file goes through CorrectTargetFile, which
                        // may give a different target name; an XSD schema is stored under the
                        // exact name given.
                        if (bCreateBlankFile || !IsXSDSchema)
                            sTargetFile = DornenoGlobal.CorrectTargetFile(sTargetPath, sTargetFileName, DornenoGlobal.RunningInContainer(), Application);
                        else
                            sTargetFile = DornenoGlobal.AssemblePath(sTargetPath, sTargetFileName);
                        bool bSkipDiskCopy = false;
                        if (IsTemplate && Application.Config.IsExternalTemplate(sTargetFile))
                        {
                            // DMS-4484: Do not copy local file, only store link to external file.
                            bSkipDiskCopy = true;
                            // Store the original file name (not the local alias).
                            ItemDataRow["SUBJECT2"] = sOriginalFileName;
                        }
                        else
                        {
                            // Only store the file name so the external storage must contain the exact same directory tree.
                            ItemDataRow["SUBJECT2"] = Path.GetFileName(sTargetFile);
                        }
                        if (!bSkipDiskCopy && !bCreateBlankFile && sSourceFilePath != null && sSourceFilePath.Length > 0)
                        {
                            DornenoFSO.CopyFile(sSourceFilePath, sTargetFile);
                            DornenoFSO.TrySetLastWriteTime(sTargetFile, DateTime.Now, Application);
                        }
                        else if (!bSkipDiskCopy)
                        {
                            // When there is no source and the file is not an external template, a
                            // blank file is always recreated, and a missing file is created empty,
                            // so FileLength below has a file to measure.
                            if (bCreateBlankFile || !File.Exists(sTargetFile))
                                File.Create(sTargetFile).Close();
                        }
                        lFileSize = DornenoFSO.FileLength(sTargetFile);

                        // This runs inside the lock, so the checkout copy is written from the same
                        // source as the file just stored in the target path.
                        CopyFileToCheckoutLocation(sTargetPath, sTargetFile, sSourceFilePath, bCreateBlankFile);
                    }
				}

				if (Application.Config.MeasureDiskUsage)
				{
					Application.DailyUsage.UpdateDailyUsage(DornenoDailyUsage.UsageAction.Upload, lFileSize);
				}

				if (!Application.Config.DatabaseFileStorageEnabled)
				{
					// SUBJECT1 is always stored with a leading and a trailing directory separator,
					// e.g. "Books" becomes "\Books\" on Windows, so later path joins don't depend
					// on how the caller wrote the short path.
					if (!sShortPath.StartsWith("" + Path.DirectorySeparatorChar))
						sShortPath = Path.DirectorySeparatorChar + sShortPath;
					if (!sShortPath.EndsWith("" + Path.DirectorySeparatorChar))
						sShortPath += Path.DirectorySeparatorChar;
					ItemDataRow["SUBJECT1"] = sShortPath;
				}

				// blob contains no checkin document
				ItemDataRow["BOL1"] = "0";

				// enable versionmanagement for this BLOB if not an image
				if (m_bImg == true)
				{
					// Images are always stored with BOL9 = "0", so later updates never create
					// version files for them.
					ItemDataRow["BOL9"] = "0";
				}
				else if (Application.Config.UseVersionManagement)
				{
					// file checked in
					ItemDataRow["BOL9"] = "1";

					// On disk storage the first version file is made at once, except for
					// "CONNECT-" applications and database storage, which keep versions in another
					// way.
					if (!Application.Config.DatabaseFileStorageEnabled && !Application.AppId.StartsWith("CONNECT-"))
						CreateFirstVersionFile(sTargetFile);
				}

				// if it is a template set the TEXT1 field for merging purposes
				if (IsTemplate && DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT1"]).Length == 0)
				{
					ItemDataRow["TEXT1"] = Path.GetFileNameWithoutExtension(sTargetFile);
				}

				if (Application.Config.FullTextDirectUpdate)
					IndexContentsInMemoField();

				Application.ItemEvent("UPLOAD", this);

				// Metadata is set after the file is in place, because the size and hash are read
				// from LocalPath; Commit comes last so the row holds SUBJECT1, SUBJECT2, BOL
				// flags, TEXT1 and metadata in one write.
				UpdateBlobMetaData();
                ResetLastWriteTime();

				base.Commit();

				// Any path that reaches Commit returns true; a failed database read without a
				// blank file returns false before this, as does an exception.
				bReturn = true;

			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}

			return bReturn;
		}

        private void ResetLastWriteTime()
        {
            try
            {
                // The last-write-time field is cleared only for web requests with a positive data
                // indexer file age, and never for scans; any error here is ignored so the store
                // can still commit.
                if (HttpContext.Current != null && Application.Config.DataIndexerFileAgeInDays > 0 && !IsScan)
                {
                    ItemDataRow[Application.Config.LastWriteTimeField] = DBNull.Value;
                }
            }
            catch
            {
            }
        }

        private void RemoveMacroFromFile(string sFilePath, string sFileName)
        {
            try
            {
                if (CanRemoveMacroForFileType(sFileName)
                    && Application.Config.RemoveExecutableCodeFromOfficeDoc)
                {
                    DornenoAspose.RemoveMacroFromFile(sFilePath, sFileName, Application);
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        private static bool CanRemoveMacroForFileType(string sFileName)
        {
            const string sTypesWithMacroCode = "|.doc|.docm|.ppam|.ppt|.pptm|.rtf|.xls|.xlsm|";
            string extension = Path.GetExtension(sFileName);
            // The extension is wrapped in "|" so only whole entries match, e.g. ".doc" matches but
            // ".do" or ".docx" do not; the match ignores case.
            return (sTypesWithMacroCode.IndexOf("|" + extension + "|", StringComparison.OrdinalIgnoreCase) >= 0);
        }
        /// <summary>
		/// Set BLOB metadata, like length, and hash of BLOB content 
		/// </summary>
		/// <remarks>
		/// This method should be called after (re)storing a file in a BLOB item
		/// to set the associated metadata (file size and content hash fields)
		/// </remarks>
		public void UpdateBlobMetaData()
		{
			try
			{
				// use disk file 
				string sCurrentBlobFilePath = LocalPath;

				string fileLengthFieldName = Application.Config.FileSizeField;
				string hashFieldName = Application.Config.FileHashField;
				string hashAlgorithmFieldName = Application.Config.FileHashAlgorithmField;

				// store hash
				if (!string.IsNullOrEmpty(hashFieldName))
					ItemDataRow[hashFieldName] = Encryption.GetFileHash(Application.Config.FileHashAlgorithm, sCurrentBlobFilePath);

				// store file length (see #477) 
				if (!string.IsNullOrEmpty(sCurrentBlobFilePath))
				{
					long len = DornenoFSO.FileLength(sCurrentBlobFilePath);
					// A zero or missing length is never written, so an empty or unread file keeps
					// the size stored before.
					if (len > 0)
					{
						m_lFileSize = len;
						if (!string.IsNullOrEmpty(fileLengthFieldName))
							ItemDataRow[fileLengthFieldName] = m_lFileSize;
					}
				}

				// store metadata type
				if (!string.IsNullOrEmpty(hashAlgorithmFieldName))
                    ItemDataRow[hashAlgorithmFieldName] = DornenoGlobal.ConvertNullAndTrim(Application.Config.FileHashAlgorithm);

            }
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
		}

        #region BEGIN CR_DMS-1207

        /// <summary>
        /// Copies the stored file to the location where the user should find his checked out file.
        /// </summary>
        /// <param name="sTargetDir">Main directory we work in.</param>
        /// <param name="sTargetFile">File that has been stored.</param>
        private void CopyFileToCheckoutLocation(string sTargetDir, string sTargetFile, string sSourceFilePath,
                                                bool bCreateBlankFile)
        {
            try
            {
                string sSubDir = string.Empty;
                string sSubFile = string.Empty;

                // A checkout copy is made only when the current user holds the checkout; the copy
                // goes into a subfolder named after that user under the target directory.
                if (MayCheckInOutItem() == App.CheckInOutStatus.OutByThisUser)
                {
                    //Get the sub dir (username)
                    if (sTargetDir.Length > 0)
                        sSubDir = DornenoGlobal.AssemblePath(sTargetDir, Application.User.UserName);

                    //Compose full sub file (with username path)
                    if (sTargetFile.Length > 0)
                        sSubFile = DornenoGlobal.AssemblePath(sSubDir, Path.GetFileName(sTargetFile));

                    //Check if target is not empty (that is a blank file needs to be created....)
                    if (!bCreateBlankFile && sSourceFilePath.Length > 0 && DornenoFso.FileExists(sSourceFilePath))
                    {
                        //Do we need to create a new directory for the user?
                        if (!DornenoFSO.DirectoryExists(sSubDir))
                        {
                            DornenoFSO.CreateDirectory(sSubDir);
                        }
                        DornenoFso.CopyFile(sSourceFilePath, sSubFile);
                    }
                    else
                    {
                        // A blank checkout file is created without first making the user folder,
                        // so it throws, and is traced, if the folder does not yet exist.
                        File.Create(sSubFile).Close();
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        #endregion

        public void CreateFirstVersionFile(string sTargetFile)
		{
			string sVersionFile = string.Empty;

			try
			{
				// Check for database versioning. If enabled, do this in another way.
				if (Application.Config.DatabaseFileStorageEnabled)
					return;


				if (!OriginalFileIsScan)    //Do *not* create a first version file for a scan
				{
					long lDirIndex = 0;
					if (sTargetFile == null)
					{
						sTargetFile = FileName;
						string sDirectory = GetVersionDirectory();
						sVersionFile = GetFileVersionName(sDirectory, Path.GetFileName(sTargetFile));
					}
					else
					{
						//temp fix for integration, versions are stored in directories with names through a linked numeric index
						//versions of the same item will therefore be stored in versions of the same directory.
						if (DornenoGlobal.IsNumeric(sTargetFile, DornenoGlobal.IsNumericCheck.PositiveLongInt))
						{
							// A positive whole number given as the target file is a version
							// directory index, not a path; versions of one item then share
							// numbered directories.
							lDirIndex = DornenoGlobal.ConvertNullToInt64(sTargetFile);
							sTargetFile = FileName;
							sVersionFile = GetFileVersionName(lDirIndex);
						}
						else if (sTargetFile.EndsWith("-signed.pdf"))
						{
							//Create versioning for signed PDF files
							string sDirectory = GetVersionDirectory();
							sVersionFile = GetFileVersionName(sDirectory, Path.GetFileName(sTargetFile));
							Trace.WriteLine(string.Format("Create version of signed PDF [{0}]: \r\n{1}", sTargetFile, sVersionFile));
						}
						else
						{
							//versioning for templates does not have a versioning directory, Only files....
							sVersionFile = GetFileVersionName(1); 
						}
					}

					if (sVersionFile.Length > 0)
					{
						// With a directory index the version file is always sent; otherwise only
						// when no version file exists, so the first version is never overwritten.
						if ((lDirIndex > 0) || (!DornenoFso.FileExists(sVersionFile)))
						{
							// file
							ThreadStart ts = delegate () {
								DornenoGlobal.SendCallToCreateVersionFile(sTargetFile, sVersionFile, false, false, Application);
							};
							// The version file is made on a separate thread, so this method
							// returns before the copy is done and errors in the call don't reach
							// the catch here.
							Thread t = new Thread(ts);
							t.Start();
						}
					}
				}

			}
			catch (Exception ex)
			{
                Trace.WriteLine(ex);
			}
		}


		/// <summary>
		/// Get relative version directory, without base directory.
		/// This value is stored in responses to client.
		/// </summary>
		/// <remarks>
		/// If BlobDirectory is empty it is retrieved in this method.
		/// </remarks>
		internal string GetVersionDirectory(string sBlobDirectory = null)
		{
			try
			{
				if (IsSymbolicBlob &&
					TargetBlob != null && TargetBlob is OGaltaNiaBlob)
				{
					// A symbolic blob uses the version directory of the blob it points to, so both
					// share one version history.
					return ((OGaltaNiaBlob)TargetBlob).GetVersionDirectory(sBlobDirectory);
				}

				if (sBlobDirectory == null) sBlobDirectory = GetDirectory(false);

				// Put file in subfolder with parent item's sequence number to prevent heaps of files in a folder.
				// Placing versions of different files in the same folder will cause conflicts with firstversion.
				sBlobDirectory = DornenoGlobal.AssemblePath(sBlobDirectory,
					Application.Item.QueryField("IT_SEQUENCE", ParentItem));
			}
			catch (Exception ex)
			{
                Trace.Write(ex);
			}

			return sBlobDirectory;
		}

        /// <summary>
		/// Only used for templates
		/// </summary>
		/// <param name="sFilePath"></param>
		/// <param name="sTargetName"></param>
		/// <returns></returns>
		public bool StoreTemplateFile(string sFilePath, string sTargetName)
		{
			return StoreTemplateFile(sFilePath, sTargetName, false);
		}

		/// <summary>
		/// Only used for templates
		/// </summary>
		/// <param name="sFilePath"></param>
		/// <param name="sTargetName"></param>
		/// <param name="bCreateBlankFile"></param>
		/// <returns></returns>
		public bool StoreTemplateFile(string sFilePath, string sTargetName, bool bCreateBlankFile)
		{
			bool bReturn = false;
			if (IsTemplate || IsXSDSchema || IsPDFTemplate)
			{
				string sTargetPath = string.Empty;
				string sShortPath = string.Empty;

                if (Application.Config.DatabaseFileStorageEnabled)
				{
					sTargetPath = "";
					// Templates under database storage have no directory, so both the target path
					// and the short path are empty.
					sShortPath = ""; // shortpath not used for template storage => this value can ALWAYS be string.empty
				}
				else
				{
					sShortPath = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT1"]);
					sTargetPath = DornenoGlobal.AssemblePath(Application.Config.DotRoot, sShortPath);
				}

				bReturn = StoreFileInternal(sFilePath, sTargetPath, sTargetName, sShortPath, bCreateBlankFile);
			}
			else
			{
				Trace.WriteLine("Item is not a Template. ItemKey : " + ItemKey);
			}

			return bReturn;
		}

        /// <summary>
        /// Returns the (physical) file path of the BLOB.
        /// </summary>
        public string LocalPath
        {
            get
            {
                // The path is worked out once and cached; an empty cached value means it has not
                // been computed yet.
                if (m_sLocalPath.Length == 0)
                    m_sLocalPath = GetFileName();

                return m_sLocalPath;
            }
        }

        /// <summary>
        /// Duplicates the functionality of OriginalPath, but does *NOt* return the path to the HTML file if it's a scan
        /// </summary>
        public string OriginalFilePath
        {
            get
            {
                if (string.IsNullOrEmpty(m_sOriginalFilePath))
                    m_sOriginalFilePath = GetFileNameInternal(false, false);
                return m_sOriginalFilePath;
            }
        }


        /// <summary>
        /// Returns the (physical) file path of the BLOB, not taking the check out status into account.
        /// </summary>
        public string OriginalPath
		{
			get
			{
				if (m_sOrgPath.Length == 0)
					m_sOrgPath = GetFileNameInternal(false);

				return m_sOrgPath;
			}
		}

        /// <param name="bIncludeCheckOutStatus"></param>
        private string GetFileNameInternal(bool bIncludeCheckOutStatus, bool bReturnSignedPdfPath = true)
		{
			string sReturn = string.Empty;

			try
			{
				if (Application.Config.DatabaseFileStorageEnabled)
				{
					// Under database storage the path is built from a "BLOB" folder and the item
					// key, not from SUBJECT1.
					sReturn = AssembleDirWithFileName(Path.Combine("BLOB\\\\", ItemKey), bReturnSignedPdfPath);
				}
				else
				{
					if (ItemDataRow != null)
					{
						string sOriginalPath = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT8"]);          //Original file name of HTML for scan
						// A scan without a TEXT8 original name uses FileName directly and never a
						// local copy.
						if (IsScan && string.IsNullOrEmpty(sOriginalPath))
							sReturn = FileName;
						else
                        {
                            sReturn = AssembleDirWithFileName(GetDirectory(bIncludeCheckOutStatus), bReturnSignedPdfPath);
                            if (IsScan)
                            {
                                // For a scan the ".DSC" part is dropped and "_<key>" plus the PDF
                                // extension is added, using the target blob's key for a symbolic
                                // blob, e.g. "C:\S\A.DSC" with key "123" gives "C:\S\A_123" plus
                                // the PDF extension; the result is upper case.
                                sReturn = sReturn.ToUpper().Replace(".DSC", "") + "_" + (IsSymbolicBlob && TargetBlob != null ? TargetBlob.ItemKey.Trim() : ItemKey.Trim()) + _PDF;
                            }
                            else if (UseLocalCopy(sReturn))
                            {
                                sReturn = LocalCopy(sReturn);
                            }
                        }
					}
				}

			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}

			return sReturn;
		}

        /// <summary>
        /// Determines whether a local copy of a file on a networkshare should be used instead.
        /// </summary>
        /// <param name="sFileName"></param>
        /// <returns></returns>
        private bool UseLocalCopy(string sFileName)
        {
            if (Application.Config.FileViewerUseLocalCopyOfNetworkFile
                && (FileIsOnNetworkShare(sFileName) || FileIsOnAzureDataShare(sFileName)))
            {
                // A local copy is used only when the display context asks for the file viewer, or
                // the current web page name starts with "viewfile".
                bool useLocalFile = DornenoGlobal.ConvertNullToBool(((IDictionary)DisplayContext)["FileViewer"]);
                if (!useLocalFile)
                    // WebPageName instead of Request.Url.LocalPath because that doesn't exist always (???)
                    useLocalFile = (HttpContext.Current != null && CommonWeb.WebPageName.StartsWith("viewfile"));
                return useLocalFile;
            }
            return false;
        }

        private static bool FileIsOnNetworkShare(string sFileName)
        {
            return (sFileName != null && sFileName.StartsWith(@"\\"));
        }

        private bool FileIsOnAzureDataShare(string sFileName)
        {
            // In a container, files under DocRoot or ScanRoot are treated like network files, so
            // they can get a local copy too.
            return (sFileName != null
                    && DornenoGlobal.RunningInContainer()
                    && (sFileName.StartsWith(Application.Config.DocRoot, StringComparison.OrdinalIgnoreCase)
                    || sFileName.StartsWith(Application.Config.ScanRoot, StringComparison.OrdinalIgnoreCase)));
        }

        /// <summary>
        /// Creates a local copy of the original filename, but only if it doesn't exist or is not up to date yet.
        /// </summary>
        /// <param name="sFileName"></param>
        /// <returns></returns>
        private string LocalCopy(string sFileName)
        {
            try
            {
                var sDir = LocalCopyDirectory;
                if (sDir != null)
                {
                    string sItemTimeStamp = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["ITEM_TIMESTAMP"]);
                    string sLocalCopy = Path.Combine(sDir, Path.GetFileName(sFileName));
                    // An existing local copy is reused only when its write time is within 3
                    // seconds of the item timestamp.
                    if (File.Exists(sLocalCopy) && LocalCopyIsUpToDate(sLocalCopy, sItemTimeStamp))
                    {
                        return sLocalCopy;
                    }
                    else if (DornenoFSO.FileLength(sFileName) <= 1024L * Application.Config.FileViewerMaxFileSizeForLocalCopyKB)
                    {
                        // Old copies are trimmed before the new one is added, so the folder can
                        // hold 17 files until the next trim.
                        DeleteOldLocalCopies(sDir);
                        CreateLocalCopy(sFileName, sLocalCopy, sItemTimeStamp);
                        return sLocalCopy;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            // On any error or when no local copy is made, the original network path is returned,
            // so viewing still works.
            return sFileName;
        }


        /// <summary>
        /// Copies a file from a network share to a local directory.
        /// </summary>
        /// <param name="sFileName">Original filename</param>
        /// <param name="sLocalCopy">Local copy of original filename</param>
        /// <param name="sItemTimeStamp">ITEM_TIMESTAMP of the item in which the file is contained ("d#timestamp")</param>
        private void CreateLocalCopy(string sFileName, string sLocalCopy, string sItemTimeStamp)
        {
            DateTime itemTimeStamp = DornenoGlobal.TimestampToDate(sItemTimeStamp);
            if (File.Exists(sLocalCopy))
            {
                //Store only if original file is changed or has a creation date different from the stored file.
                if (File.GetLastWriteTime(sLocalCopy) == itemTimeStamp)
                    return;
                DornenoFso.DeleteFile(sLocalCopy);
            }

            File.Copy(sFileName, sLocalCopy, true);
            // The item timestamp, not the copy time, is used as the write time, so
            // LocalCopyIsUpToDate can compare the two later.
            File.SetLastWriteTime(sLocalCopy, DornenoGlobal.TimestampToDate(sItemTimeStamp));
        }

        private void DeleteOldLocalCopies(string sLocalCopyDir)
        {
            string[] oldFiles = Directory.GetFiles(sLocalCopyDir);
            if (oldFiles.Length > 16)
            {
                // if we have more than 16 files we sort the array
                Array.Sort(oldFiles, new SortFilesByAscendingDate());
                // After sorting by date, ascending, all but the newest 16 files are deleted, e.g.
                // 20 files means the oldest 4 go.
                for (int a = 0; a < oldFiles.Length - 16; a++)
                {
                    DornenoFso.DeleteFile(oldFiles[a]);
                }

            }
        }

        private bool LocalCopyIsUpToDate(string sLocalCopy, string sItemTimeStamp)
        {
            return Math.Abs(File.GetLastWriteTime(sLocalCopy).Subtract(DornenoGlobal.TimestampToDate(sItemTimeStamp)).TotalSeconds) < 3;
        }

        private string LocalCopyDirectory
        {
            get
            {

                try
                {
                    // Local copies are kept per short path under "~lc" in the temp folder, so
                    // files with the same name in different books don't overwrite each other.
                    string sLocalCopyDir = Path.Combine(Path.Combine(Application.Config.TempPath, "~lc"), DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT1"]).Trim('\\'));
                    if (!Directory.Exists(sLocalCopyDir))
                    {
                        Directory.CreateDirectory(sLocalCopyDir);
                    }
                    return sLocalCopyDir;
                }
                catch (Exception ex)
                {
                    Trace.Write(ex);
                }

                // Null tells LocalCopy to skip local copies and use the original file.
                return null;
            }
        }

        /// <summary>
		/// Returns the standard file name (full path) that the client should use for the file to upload
		/// </summary>
		/// <remarks>
		/// This method provides the original file naming convention : 
		/// blobSequence_ItemSequence_Ext e.g 1000_12345.doc, meaning "first blob of item # 12345"
		/// Note that a postfix (e.g. "_2000") is added if there is more than 1 blob
		/// Also: don't do this: result = result + Filename.Substring(i)   to try  to keep source extensions !!!
		/// </remarks>
		public string GetDefaultFileName(string sExtension)
		{
			try
			{
				string sParent;
				string sFileNameMacro;
				string sBlobSequence;

				sParent = ParentItem;
				sFileNameMacro = Application.Item.QueryField("IT_SEQUENCE", sParent);
				sBlobSequence = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(ItemDataRow["IT_SEQUENCE"]);

                // The name is parent sequence, "_", blob sequence, then the extension, with a dot
                // added only when the extension lacks one, e.g. "12345", "1000", "doc" gives
                // "12345_1000.doc".
                string fileNameMacro = sFileNameMacro + "_" + sBlobSequence;
                if (sExtension.StartsWith("."))
                    return fileNameMacro + sExtension;
                else
                    return fileNameMacro + "." + sExtension;
            }
			catch (Exception ex)
			{
                Trace.WriteLine(ex);
			}
			return "";
		}

        /// <summary>
        /// Update an item's BLOB with a new file
        /// </summary>
        /// <remarks>
        /// Don't Update the original file when not necessary. AV scans as a servicepack now in #379
        /// Consider to use direct disk access: use DornenoFso.Directory... and DornenoFso.File...
        /// </remarks>
        public bool Update(string sFileOnClient, bool bCreateNewVersion, bool bCompressed)
        {
            return UpdateInternal(sFileOnClient, bCreateNewVersion, bCompressed, true);
        }

        private bool UpdateInternal(string sFileOnClient, bool bCreateNewVersion, bool bCompressed, bool bIndexContents)
        {
            bool bReturn = true;
            bool bOverWriteCurrentOnError = false;
            bool ext = false;
            string sFileToSave;
            if (Application.Config.DatabaseFileStorageEnabled)
            {
                // With database storage the compressed upload is unpacked to a random temp file,
                // since there is no document path on disk.
                sFileToSave = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            }
            else
            {
                sFileToSave = OriginalPath;
            }
  
            try
            {
               
                Trace.WriteLine("UpdateInternal file started, sFileOnClient: " + sFileOnClient + ".");
                IDbFileStorageFileVersion sourceVersionPart = null;// when using the new database storage, this will hold a reference to the existingversion file.

                bool bStoragePathExists = false; // Does path to physical file exist?
                long lDocFileLength = -1; // Take file size of file when exists.
                string sFileInDocRoot = GetFileName();
                string sDataRoot = string.Empty;

                if (Application.Config.DatabaseFileStorageEnabled)
                {
                    sourceVersionPart = DatabaseBlob.CurrentFileVersion;
                    lDocFileLength = sourceVersionPart.DefaultFileRepresentation.DBinary.FileSize;
                    bStoragePathExists = true;
                }
                else
                {
                    if (IsTemplate || IsXSDSchema)
                        sDataRoot = Application.Config.DotRoot;
                    else
                        sDataRoot = Application.Config.DocRoot;

                    if (DornenoGlobal.CheckFilePath(sDataRoot))
                    {
                        lDocFileLength = DornenoFSO.FileLength(sFileInDocRoot);
                        // Document exists if folder for file exists.
                        string sFileDir = DornenoFSO.GetDirectoryName(sFileInDocRoot);
                        if (DornenoGlobal.CheckFilePath(sFileDir))
                            bStoragePathExists = true;
                        else
                            Trace.WriteLine("ShortPath of current document book can't be created");
                    }
                    else
                        Trace.WriteLine("DocRoot/DotRoot can't be created: " + sDataRoot);
                }

                if (bStoragePathExists)
                {
                    bool bFileOriginallyExisted = false;
                    // A compressed upload is unpacked to the save path plus ".extract"; an
                    // uncompressed one is read from the client file directly.
                    string sTheFileToSaveWebcontent = bCompressed ? sFileToSave : sFileOnClient;
                    string sFileNameToSave = Path.GetFileName(sTheFileToSaveWebcontent);

                    bool bBlobIsCheckedOut = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(this.ParentItem, Application,null).CheckedOutBy.Length > 0;

                    // Update when it differs from current content.
                    if (string.Compare(sFileInDocRoot, sFileOnClient) != 0)
                    {
                        try
                        {
                            // Compressed content is unpacked before its type is checked.


                            // A non-bitwise "&" is used, but both sides are bools, so the result
                            // is the same; extraction comes before the type check.
                            if (bReturn & bCompressed)
                            {
                                sTheFileToSaveWebcontent = sTheFileToSaveWebcontent + ".extract";
                                ext = NortaLia.ExtractFile(sFileOnClient, sTheFileToSaveWebcontent);
                                if (!ext)
                                {
                                    bReturn = false;
                                }
                            }

                            // Check type of content (mime type).
                            bReturn = bReturn && FileTypeIsAllowed(sTheFileToSaveWebcontent);

                            RemoveMacroFromFile(sTheFileToSaveWebcontent, sFileNameToSave);

                            // Check Diskusage with original filesize 
                            if (Application.Config.MeasureDiskUsage)
                            {
                                // The usage check compares the stored size with the length of
                                // the uploaded (or unpacked) file.
                                bReturn = bReturn && Application.DailyUsage.IsUsageAllowed(DornenoDailyUsage.UsageAction.Update, lDocFileLength, DornenoFSO.FileLength(sTheFileToSaveWebcontent));
                            }

                            if (bReturn)
                            {
                                long lStoredLength = -1;

                                if (Application.Config.DatabaseFileStorageEnabled)
                                {
                                        // A length of -1 means no earlier file in the database;
                                        // only then is the new content read in here.
                                        if (lDocFileLength == -1) // This means the source file didn't exist.
                                        {
                                            if (!bCreateNewVersion)
                                                bFileOriginallyExisted = sourceVersionPart.DefaultFileRepresentation.DBinary.ReadFromDisk(sTheFileToSaveWebcontent);
                                            // Prepares loading an existing file from the web content without storing it on the document drive.
                                            if (bBlobIsCheckedOut)
                                            {
                                                if (!DatabaseBlob.IsCheckedOut)
                                                {
                                                    DatabaseBlob.CheckOut();
                                                }
                                                // File already exists, but datacombible doesn't know we just need to load it in.
                                                else if (DatabaseBlob.CheckedOutFileVersion.DefaultFileRepresentation.DBinary.FileSize == -1)
                                                    DatabaseBlob.CheckedOutFileVersion.DefaultFileRepresentation.DBinary.ReadFromDisk(sTheFileToSaveWebcontent);
                                            }
                                        }
                                        lStoredLength = DatabaseBlob.CurrentFileVersion.DefaultFileRepresentation.DBinary.FileSize;

                                }
                                else // Traditional mode
                                {
                                    // When the original file is missing it is first filled from
                                    // the upload, so OriginalPath exists for the length and
                                    // rollback checks below.
                                    if (!DornenoFSO.FileExists(OriginalPath))
                                    {
                                        Trace.WriteLine("UpdateInternal copy file started, OriginalPath: " + OriginalPath + ", sFileToSave: " + sTheFileToSaveWebcontent + ".");
                                        DornenoFSO.CopyFile(sTheFileToSaveWebcontent, OriginalPath);
                                    }

                                    // Current document file
                                    if (DornenoFSO.FileLength(sTheFileToSaveWebcontent) <= 0)
                                    {
                                        Trace.WriteLine("Attempt to overwrite server file with empty file: " +
                                                        sFileInDocRoot, "WARNING");
                                        bReturn = false;
                                    }
                                    else
                                    {
                                        Trace.WriteLine("UpdateInternal copy file started, sFileInDocRoot: " + sFileInDocRoot + ", sFileToSave: " + sTheFileToSaveWebcontent + ".");

                                        DornenoFSO.CopyFile(sTheFileToSaveWebcontent, sFileInDocRoot);

                                        lStoredLength = DornenoFSO.FileLength(OriginalPath);

                                        bool bOverwrittenScannedFileExists = DornenoFSO.FileExists(OriginalPath);
                                        bool bOverwrittenActiveVersion = DornenoFSO.FileExists(sFileInDocRoot);

                                        // Check Diskusage with new filesize
                                        if (Application.Config.MeasureDiskUsage)
                                        {
                                            Application.DailyUsage.UpdateDailyUsage(DornenoDailyUsage.UsageAction.Update,
                                                              lDocFileLength, lStoredLength);
                                        }
                                        // When a stored file exists after the copy, a later
                                        // failure must not delete the blob.
                                        bOverWriteCurrentOnError = (bOverwrittenScannedFileExists || bOverwrittenActiveVersion);
                                    }
                                }
   
                            }
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLine(ex);
                            bReturn = false;
                        }
                    }

                    if (bReturn)
                    {
                        bool bCreateVersionFile = Application.Config.UseVersionManagement && DornenoGlobal.ConvertNullToBool(ItemDataRow["BOL9"]);
                        // Related #003985. Versioning must also stored in checkin/out folder
                        if (Application.Config.DatabaseFileStorageEnabled)
                        {
                            // A new database version is written when the earlier read did not fill
                            // the file, or a new version is asked for.
                            if (!bFileOriginallyExisted || bCreateNewVersion)
                            {

                                // #342 do not add version for checkedout files
                                IDbFileStorageFileVersion editVersionPart= null;  
                               // Checked-out blobs are written into their checkout version, so no
                               // new version is added while checked out.
                               if (DatabaseBlob.IsCheckedOut)
                                {
                                    editVersionPart = DatabaseBlob.CheckedOutFileVersion;
                                }
                                else
                                {
                                    // A new version is created only when versioning is on for this
                                    // blob and the caller asks for it; otherwise the current
                                    // version is overwritten.
                                    if ((bCreateVersionFile & bCreateNewVersion))
                                        editVersionPart = DatabaseBlob.CreateAndAddFileVersion();
                                    else
                                        editVersionPart = DatabaseBlob.CurrentFileVersion;
                                }
                                if (editVersionPart != null)
                                {
                                    // Read editVersionPart-contents from file.
                                    if (editVersionPart.DefaultFileRepresentation.DBinary.ReadFromDisk(sTheFileToSaveWebcontent))
                                    {
                                        OldHash = editVersionPart.DefaultFileRepresentation.DBinary.Hash;
                                    }
                                }
                            }
                        }
                        else if (!bBlobIsCheckedOut && bCreateVersionFile && bCreateNewVersion)
                        {
                            string sVersionFile = GetFileVersionName();
                            if (sVersionFile.Length > 0)
                            {
                                Trace.WriteLine("Send call to create a version file : " + sVersionFile + ".");

                                // Send call to create version and use webcontent file which can be zipped or not
                                DornenoGlobal.SendCallToCreateVersionFile(sFileOnClient, sVersionFile, bCompressed, (string.Compare(sFileOnClient, sFileInDocRoot, true) != 0), Application);

                                // Store hash of existing content in object. The old hash is used in conditional updates (#008107).
                                string sOldHash = new Dorneno.EvdaBex.FileHash(this).GetHash(false);
                                if (sOldHash.Length > 0) OldHash = sOldHash;
                            }
                        }
                    }
                    // Temporary ".extract" files are removed before the rollback, but the rollback
                    // below still checks that file, which is then gone.
                    if (bCompressed)
                    {
                        if (sFileToSave.EndsWith(".extract"))
                        {
                            DornenoFSO.DeleteFile(sFileToSave);
                        }
                        if (sTheFileToSaveWebcontent.EndsWith(".extract"))
                        {
                            DornenoFSO.DeleteFile(sTheFileToSaveWebcontent);
                        }
                    }

                    // On failure an existing non-empty file is kept; only when the stored file is
                    // empty or missing is the whole blob item deleted.
                    if (!bReturn && !bOverWriteCurrentOnError)
                    {
                        bOverWriteCurrentOnError = DornenoFSO.FileLength(OriginalPath) > 0;

                        if (bOverWriteCurrentOnError)
                        {
                            if (ext && DornenoFSO.FileLength(sTheFileToSaveWebcontent) > 0)
                            {
                                DornenoFSO.CopyFile(sTheFileToSaveWebcontent, OriginalPath);
                                bReturn = true;
                                Trace.WriteLine(string.Format("UpdateInternal: A recoverable error occurred while updating {0}.", OriginalPath), "WARNING");
                            }
                            else
                            {
                                Trace.WriteLine(string.Format("UpdateInternal: An error occurred while attempting to update {0}. The file was NOT updated.", OriginalPath), "WARNING");
                            }
                        }
                        else
                        {
                            Trace.WriteLine(string.Format("UpdateInternal: failed to update empty or missing {0}. BLOB {1} will be deleted.", OriginalPath, ItemKey), "WARNING");
                            DeleteItem();
                        }
                    }

                    if (bReturn)
                    {
                        // Raise Item-Event
                        Application.ItemEvent("UPLOAD", this);

                        // Do this before the call to commit so the content will be committed too.
                        if (bIndexContents && Application.Config.FullTextDirectUpdate)
                            IndexContentsInMemoField();

                        // Update metadata
                        Trace.WriteLine("Started UpdateBlobMetaData and commit: " + ItemKey + ".");
                        UpdateBlobMetaData();
                        Commit();
                        Trace.WriteLine("End UpdateBlobMetaData and commit: " + ItemKey + ".");

                        // "CONNECT-" applications also write a MODIFY audit entry, keyed on the
                        // item found from this blob key.
                        if (Application.AppId.StartsWith("CONNECT-"))
                        {
                            string sDosItemKey = "";
                            string sDocBookKey = "";
                            string sDosItemSequence = "";
                            int iDocPageNumber;
                            Dorneno.EvdaBex.DornenoDC.GetFileInfoFromBlobKey(ItemKey, Application, out sDosItemKey, out sDocBookKey,
                                out sDosItemSequence, out iDocPageNumber);

                            Application.Audit.Data.AddModifyFileAudit(sDosItemKey, "MODIFY", ItemKey, ParentItem);
                        }
                    }

                    return bReturn;
                }
            }
            catch (Exception ex)
            {
                // Trace full exception with stack.
                Trace.WriteLine(ex);
            }

            // Reached when the storage path does not exist or an exception was thrown; the stored
            // file is then left as it was.
            return false;
        }
		/// <summary>
		/// Update an item's BLOB with a new file.
		/// </summary>
		/// <remarks>
		/// This is an UPDATE only function, the BLOB item already 
		/// has an file that gets replaced.
		/// The path to the original files is in SUBJECT1 and the filename
		/// is in TEXT8.
		/// </remarks>
		public bool Update(string sFileOnClient, bool bCreateNewVersion)
		{
			return UpdateInternal(sFileOnClient, bCreateNewVersion, false, true);
		}
		
		public DataSet GetFileVersionDataSet()
		{
			DataRelation drVersionToRepresentations;
			return GetFileVersionDataSet(out drVersionToRepresentations);
		}

		public DataSet GetFileVersionDataSet(out DataRelation drVersionToRepresentations)
		{
            return GetFileVersionDataSet(out drVersionToRepresentations, true, true);
		}
    }
}
