/*
 * Handles a file item's commit, rename, path resolution, scan header and footer text, and lock
 * rows. Commit guards against re-entry, restores SUBJECT2 to its original value and then, when
 * renaming is allowed, moves the file through StoreTemplateFile or RenameFileAndVersionFiles,
 * whose result becomes the new SUBJECT2. After base.Commit it refreshes the parent's macros.
 * FileName caches its path in m_sFileName, built by ScanPdfFileName or by GetDirectory plus
 * AssembleDirWithFileName; clearing that field, as Reset and the rename paths do, forces a
 * rebuild. Scan header and footer macros are merged against the parent and cached, and page
 * placeholders are filled in afterwards. Lock, Unlock and UnlockForAdmin add and remove WEBDAVLOCK
 * rows.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.GaltaNias
{
    public partial class OGaltaNiaBlob : OGaltaNia, IGaltaNiaBlob
    {
 
        /// <summary>
        /// Returns true when other BLOB items with the same SUBJECT1 directory and SUBJECT2 file
        /// name exist, not counting this item and not counting symbolic blobs, and traces a warning
        /// that lists them. It returns false when there are no such rows and also when any
        /// exception occurs, so a failed check reads as "no duplicates".
        /// </summary>
        private bool MultipleFileReferences()
        {
            try
            {
                string sFile1 = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT1"]);
                string sFile2 = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT2"]);

                // The ITEM_KEY<>{2} condition leaves this item's own row out, so only other
                // registrations are counted.
                string sQuery = string.Format("SELECT IT_PARENT_KEY, ITEM_KEY FROM ITEM WHERE SUBJECT1={0} AND SUBJECT2={1} AND ITEMTYPE_KEY='BLOB' AND ITEM_KEY<>{2}",
                                              Application.DataConn.SqlEncode(sFile1),
                                              Application.DataConn.SqlEncode(sFile2),
                                              Application.DataConn.SqlEncode(ItemKey));
                StringBuilder sbImmediateDestroy = new StringBuilder();
                int iCounter = 0;
                using (DataSet ds = new DataSet())
                {
                    Application.DataConn.SqlQuery(sQuery, ds, "FILES", Index.ITEM_1);
                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {

                        // Column 0 is IT_PARENT_KEY and column 1 is ITEM_KEY, in the order of the
                        // SELECT list.
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            string sParentKey = DornenoGlobal.ConvertNullAndTrim(dr[0]);
                            string sItemKey = DornenoGlobal.ConvertNullAndTrim(dr[1]);
                            // Only rows that load as IGaltaNiaBlob are counted. Keys that fail to
                            // load are skipped silently.
                            IGaltaNiaBlob iDecosBlob = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, Application, BLOB) as IGaltaNiaBlob;
                            if (iDecosBlob != null)
                            {
                                // Only non-symbolic blobs add to the count and the list. Example:
                                // two matching rows, one of them symbolic, give iCounter 1 and a
                                // result of true.
                                if (iDecosBlob.IsSymbolicBlob == false)
                                {
                                    sbImmediateDestroy.AppendLine(string.Format("{0} parent {1}", sItemKey, sParentKey));
                                    iCounter++;
                                }
                            }
                        }
                    }
                }
                if (iCounter > 0)
                {
                    // TrimEnd with an empty char array trims trailing white space, which removes
                    // the final line break that AppendLine added.
                    Trace.WriteLine(string.Format("Cannot destroy file {0} [{1}] because there are {2} duplicate registrations(s) for the same file:\r\n", FileName, ItemKey, iCounter) + sbImmediateDestroy.ToString().TrimEnd(new char[] { }), "WARNING");
                    return true;
                }

            }
            catch (Exception exc)
            {
                Trace.Write(exc);
            }
            return false;
        }
        /// <summary>
        /// Get latest version number
        /// </summary>
        public string GetLastVersionNumber()
        {
            // "0" is returned only when an exception is thrown before a branch assigns a value.
            string verNumber = "0";
            try
            {
                // A scan always reports version "1", whatever the storage mode.
                if (OriginalFileIsScan)
                {
                    verNumber = "1";
                }
                else if(Application.Config.DatabaseFileStorageEnabled)
                {
                    verNumber = DatabaseBlob.CurrentFileVersion.VersionNumber;
                }
                else
                {
                    DataRelation drRelation = null;
                    // Without database storage, the version comes from the file-version table.
                    // With two or more rows, VersionMajor of the row at index 1 is used. With zero
                    // or one row, or a null dataset, the result is "1". Example: three rows give
                    // the VersionMajor of the second row.
                    DataSet ds = GetFileVersionDataSet(out drRelation);
                    if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 1)
                    {
                        verNumber = DornenoGlobal.ConvertNullAndTrim(ds.Tables[0].Rows[1]["VersionMajor"]);
                    }
                    else
                    {
                        verNumber = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return verNumber;
        }

        #region OGaltaNia overrides
        public override void Commit()
        {
            // m_bInsideCommit is true for the whole body, so a Commit reached again from within,
            // such as the forced commit done by the file-version code during a rename, returns at
            // once instead of repeating the rename logic.
            if (m_bInsideCommit)
                return;

            try
            {
                m_bInsideCommit = true;

                // Rename handling runs only for modified rows of blobs that are not user blobs.
                // New or unchanged rows go straight to the undelete check and base.Commit.
                if (ItemDataRow.RowState == DataRowState.Modified && IsUserBlob == false)
                {
                    // The Original row version holds SUBJECT2 as last loaded or accepted, so a
                    // difference from the current value means a rename is pending.
                    string sOldName = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT2", DataRowVersion.Original]);
                    string sNewName = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT2"]);
                    // Leading and trailing backslashes are trimmed so that IsAllowedSubPath and
                    // the "." prefix test see a bare relative path.
                    string sSubPath = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT1"]).Trim('\\');

                    // bMayRename is true when CanRename is set. It is also true for a template,
                    // XSD schema or PDF template whose new name is empty or of an allowed type,
                    // whose sub-path is allowed and does not start with ".", and where the app is
                    // the admin app or the display context's ParentKey ends with TEMPLATE and the
                    // user may edit.
                    bool bFileIsTemplateOrEquivalent = (IsTemplate || IsXSDSchema || IsPDFTemplate);
                    // Bug 3-4445 Start
                    bool bMayRename = (bFileIsTemplateOrEquivalent &&
                                          (sNewName.Length == 0 || FileTypeIsAllowed(sNewName)) &&
                                           Application.Config.IsAllowedSubPath(sSubPath) &&
                                           !sSubPath.StartsWith(".") &&
                                           (Application.IsAdminApp ||
                                           (DornenoGlobal.ConvertNullAndTrim(DisplayContext["ParentKey"]).EndsWith("TEMPLATE") && this.Rights.MayEdit))) ||
                                           this.CanRename; // Bug 3-4445 End
                    // This flag is later passed as the bFileIsConverted argument of
                    // RenameFileAndVersionFiles. It is set when the TEXT6 file exists, or for a
                    // permitted rename under a CONNECT- app.
                    bool bShowMessageBoxAfterRename = false;
                    // This block decides whether SUBJECT2 goes back to the old name before
                    // committing. When it does, the new name lives only in sNewName and is written
                    // again by the rename code below.
                    if (bFileIsTemplateOrEquivalent || sOldName.Length > 0)
                    {
                        bool bTryToRenameFile = true;
                        if (!bFileIsTemplateOrEquivalent) // Bug 3-3491: ignore sources that are NOT templates or equivalent
                        {
                            // Bug 3-3821 START: disallow renaming when original file does not exist
                            string sInvalidOriginalFileName = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT6"]);

                            // When TEXT6 names a file that exists next to the current FileName,
                            // SUBJECT2 keeps its new value and no reset happens. The cached path
                            // is also cleared, so FileName is rebuilt from the new SUBJECT2.
                            // FileName is read here before that clearing.
                            if (! string.IsNullOrEmpty(sInvalidOriginalFileName) )
                            {
                                bTryToRenameFile = !File.Exists(Path.Combine(Path.GetDirectoryName(FileName), sInvalidOriginalFileName));

                                if (!bTryToRenameFile)                                
                                {
                                    m_sFileName = string.Empty;
                                    bShowMessageBoxAfterRename = true;
                                }
                            }
                            // Bug 3-3821 END
                            else if(bMayRename && Application.AppId.StartsWith("CONNECT-") && (sOldName != sNewName))
                            { //plugin attachment file renaming
                                // Under an app id starting with "CONNECT-", a permitted real name
                                // change keeps the new SUBJECT2 and marks the rename as converted.
                                bShowMessageBoxAfterRename = true;
                                bTryToRenameFile = false;
                            }


                        }

                        if (bTryToRenameFile)
                        {
                            ItemDataRow["SUBJECT2"] = sOldName; // reset value to previous value to allow for renaming when commiting 
                        }
                    }
  
                    if (bMayRename)
                    {
                        // The comparison ignores case, so a change of case alone never triggers a
                        // file rename.
                        if (string.Compare(sOldName, sNewName, /* ignoreCase = */ true) != 0) // Different
                        {
                            // When the old name is empty there is no file to move yet.
                            // StoreTemplateFile is called with an empty source and the new name
                            // instead.
                            if (sOldName.Length == 0)
                            {
                                // The current (templle) file has no name (yet), so copy this one to the
                                // new file name and make it the current.
                                bool bIsTemplate = IsTemplate;
                                // The third argument of StoreTemplateFile is named
                                // bCreateBlankFile at the other call. A non-template with disk
                                // storage asks for a blank file only when no file exists yet at
                                // DotRoot\SUBJECT1\newName. Example: that path is missing, so the
                                // value is true.
                                if (!bIsTemplate && !Application.Config.DatabaseFileStorageEnabled)
                                {
                                    string sFilePath = DornenoGlobal.AssemblePath(DornenoGlobal.AssemblePath(Application.Config.DotRoot, DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT1"])), sNewName);
                                    bIsTemplate = !File.Exists(sFilePath);
                                }

                                StoreTemplateFile(string.Empty, sNewName, bIsTemplate);
                            }
                            else if (sNewName.Length > 0 && !Application.Config.DatabaseFileStorageEnabled)
                            {
                                // Rename all files that are related to this template or this blob or pdf file
                                // Notice that the file version table stuff will do a forced 'commit'
                                // immediately so we can savely continue.
                                // Bug 3-4445 Start
                                if (bFileIsTemplateOrEquivalent)
                                {
                                    // The cache is cleared so that FileName is rebuilt from the
                                    // restored old SUBJECT2 and points at the existing file. The
                                    // blank-file flag is false because that file is the source.
                                    m_sFileName = string.Empty;
                                    StoreTemplateFile(FileName, sNewName, bCreateBlankFile: false);
                                }
                                else
                                {
                                    // RenameFileAndVersionFiles returns the old name when it
                                    // refuses to rename, otherwise the final name on disk, which
                                    // may differ from sNewName after trimming, extension handling
                                    // or uniquifying. That value becomes SUBJECT2.
                                    ItemDataRow["SUBJECT2"] = RenameFileAndVersionFiles(sOldName, sNewName, bShowMessageBoxAfterRename);
                                }
                                // Bug 3-4445 End
                            }
                        }
                    }
                    else if (UpdateFileName && bFileIsTemplateOrEquivalent)
                    {
                        // Without rename rights, a template-like file with UpdateFileName set only
                        // takes the new name in the row and moves nothing on disk. An empty new
                        // name leaves SUBJECT2 as it was.
                        if (sNewName.Length > 0)
                        {
                            ItemDataRow["SUBJECT2"] = sNewName;
                        }
                    }
                }

                // When the relation to the parent is marked deleted but the file still exists with
                // content, the item is undeleted and the parent's blob count in DECOS_LOCK is
                // recomputed, so the count includes the restored blob.
                if (ParentRelIsDeleted() && FileExistsWithLength(FileName))
                {
                    UndeleteItem();
                    RecalculateAndUpdateCountInDecosLock();
                }
                ResetLastWriteTime();
                // Parent macros are updated only after base.Commit, so they see the stored row.
                base.Commit();

                // When DisableMathMacros is set, the parent's macros are not updated at all.
                if (!DisableMathMacros)
                {
                    // With the DoNotUpdateParentItemCreatedDate flag, the parent's
                    // DoNotUpdateItemCreatedNullValue is forced to true around UpdateParentMacros
                    // and then set back to its earlier value. The flag is then taken out of the
                    // display context, so it affects only this commit.
                    if (DisplayContext != null && DornenoGlobal.ConvertNullToBool(DisplayContext["DoNotUpdateParentItemCreatedDate"]) && !string.IsNullOrEmpty(ParentItem))
                    {
                        // This code block is used for two things:
                        // 1. Don't update parent item created date when creating sub-items of a letter when the sub-item is declared to be a "creator" as well.
                        // 2. Don't update parent item created date from CAB extraction process. This should be handled via code logic and not via arguments.
                        bool origVal = false;
                        IGaltaNia iParentGaltaNia = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(ParentItem, Application);
                        origVal = iParentGaltaNia.DoNotUpdateItemCreatedNullValue;
                        iParentGaltaNia.DoNotUpdateItemCreatedNullValue = true;
                        UpdateParentMacros(iParentGaltaNia);
                        iParentGaltaNia.DoNotUpdateItemCreatedNullValue = origVal;

                        // CABER-148: service alert raised on win event log when user clicks on a previously visited portal link
                        DisplayContext.Remove("DoNotUpdateParentItemCreatedDate");
                    }
                    else
                    {
                        UpdateParentMacros();
                    }
                }
            }
            catch (Exception exc)
            {
                // Errors are traced and rethrown, and the finally block always clears the re-entry flag.
                Trace.Write(exc);
                throw;
            }
            finally
            {
                m_bInsideCommit = false;
            }
        }

        /// <summary>
        /// Counts the BLOB children of the parent and writes that number into RECORDCOUNT of the
        /// parent's DECOS_LOCK row for CHILD_TYPE 'BLOB'. Failures are traced only, so Commit goes
        /// on without an updated count.
        /// </summary>
        private void RecalculateAndUpdateCountInDecosLock()
        {
            try
            {
                int iBlobsCount = Application.Item.CountChildren(ParentItem, BLOB);
                string sQuery = "UPDATE DECOS_LOCK SET RECORDCOUNT=" + iBlobsCount + " WHERE ITEM_KEY=" + Application.DataConn.SqlEncode(ParentItem) + " AND CHILD_TYPE= 'BLOB' ";
                Application.DataConn.SqlExec(sQuery);
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
        }
        /// <summary>
        /// True when at least one ITEMREL row from the parent to this blob has ITEMREL_DELETED set.
        /// Query errors return false, so Commit then skips the undelete.
        /// </summary>
        private bool ParentRelIsDeleted()
        {
            try
            {
                string sQuery = string.Format("SELECT COUNT(*) FROM ITEMREL WHERE PARENT_KEY={0} AND CHILD_TYPE='BLOB' AND CHILD_KEY={1} AND ITEMREL_DELETED IS NOT NULL",
                                               Application.DataConn.SqlEncode(ParentItem),
                                               Application.DataConn.SqlEncode(ItemKey));
                return Application.DataConn.SqlFirstNum(sQuery, Index.ITEMREL_1) > 0;
            }
            catch (Exception exc)
            {
                Trace.Write(exc);
            }

            return false;
        }




        /// <summary>
        /// Renames the file on disk together with its version files and returns the name to store
        /// in SUBJECT2. It returns the original name when CanRename is false, when the original
        /// file is missing, when the new name is blank, or when nothing legal remains after
        /// stripping. When bFileIsConverted is set outside a CONNECT- app, the main file is neither
        /// uniquified nor moved, and only the version files and the signed companion are renamed.
        /// </summary>
        private string RenameFileAndVersionFiles(string sOriginalFileName, string sNewFileName, bool bFileIsConverted)
        {

            string sDir = Path.GetDirectoryName(FileName);
            string sOriginalFileFullName = Path.Combine(sDir, sOriginalFileName);
            // BOL8 marks a signed file. Its existence is checked with the _PDF suffix appended,
            // unless the name already ends with it.
            bool bIsSigned = DornenoGlobal.ConvertNullToBool(ItemDataRow["BOL8"]);
            bool bOriginalFileDoesNotExist;
            if (bIsSigned)
            {
                bOriginalFileDoesNotExist = !File.Exists(sOriginalFileFullName.EndsWith(_PDF) ? sOriginalFileFullName : sOriginalFileFullName + _PDF);
            }
            else
            {
                bOriginalFileDoesNotExist = !File.Exists(sOriginalFileFullName);
            }
            if (!CanRename || bOriginalFileDoesNotExist || string.IsNullOrWhiteSpace(sNewFileName))
                return sOriginalFileName;

            string sOrgExt = Path.GetExtension(sOriginalFileName);

            //Bug-3-4120 if a signed pdf file is imported on the tempalte, then the file name is being changed 
            //append pdf to file name to make it consistent and can be renamed. 
            if (bIsSigned && sNewFileName.EndsWith(_PDF) && !sNewFileName.EndsWith(sOrgExt))
            {
                // For a signed file whose new name carries the _PDF suffix over a different
                // extension, the suffix is dropped so the extension logic below sees the real
                // extension. Example: original "a.docx" and new "b.docx" with the suffix become
                // "b.docx".
                sNewFileName = sNewFileName.Substring(0, sNewFileName.Length - _PDF.Length);
            }

            // The new name's own extension is read before stripping. It is used only for converted
            // files.
            string sNewExt = Path.GetExtension(sNewFileName);//for scans the newname would include the extention

            // First strip everything from the new file name that is NOT allowed in a file name (especially when using a Firefox browser)
            sNewFileName = DornenoGlobal.StripIlligalDirChars(Path.GetFileNameWithoutExtension(sNewFileName.Trim()));
            // StripIlligalDirChars works on the name without its extension, so the extension is
            // added back later.
            if (sNewFileName.Length == 0)
                return sOriginalFileName; // No legal name anymore!
            // Make it not too long...
            if (sNewFileName.Length > 100 - sOrgExt.Length)
            {
                // The base name is cut so that base plus original extension stays within 100
                // characters. Example: with ".docx" (5 characters) the base keeps at most 95
                // characters, and trailing white space left by the cut is trimmed.
                sNewFileName = sNewFileName.Substring(0, 100 - sOrgExt.Length).TrimEnd(Array.Empty<char>());
            }
            // Converted files take the new name's extension, all others keep the original one.
            // Example: renaming "scan.tif" to "letter.pdf" without conversion gives "letter.tif".
            sNewFileName += bFileIsConverted ? sNewExt : sOrgExt;
            // Avoid case changes only
            if (string.Compare(sNewFileName, sOriginalFileName, true) == 0)
                return sNewFileName;

            // Build new file name (with path)
            string sNewFileFullName = Path.Combine(sDir, sNewFileName);
            if (!bFileIsConverted || Application.AppId.StartsWith("CONNECT-"))
            {
                // The target is made unique only when the main file is actually moved below. The
                // name returned is then taken from that possibly changed path.
                sNewFileFullName = MakeUniqueFileName(sNewFileFullName);
            }
            sNewFileName = Path.GetFileName(sNewFileFullName);
            // Version files whose names start with the old base name plus "_" are renamed by
            // swapping that prefix for the new base name and keeping the rest. Example:
            // "report_2.docx" becomes "letter_2.docx".
            using (DataSet dsFileVersions = GetFileVersionDataSet())
            {
                if (dsFileVersions != null && dsFileVersions.Tables.Count > 0)
                {
                    string sOldNamePrefix = Path.GetFileNameWithoutExtension(sOriginalFileName) + "_";
                    string sNewNamePrefix = Path.GetFileNameWithoutExtension(sNewFileName) + "_";

                    foreach (DataRow dr in dsFileVersions.Tables[0].Rows)
                    {
                        string sOldFilePath = DornenoGlobal.ConvertNullAndTrim(dr["FilePath"]);
                        string sOldFileName = Path.GetFileName(sOldFilePath);
                        if (sOldFileName.StartsWith(sOldNamePrefix, StringComparison.InvariantCultureIgnoreCase))
                        {
                            string sNewFilePath = Path.Combine(Path.GetDirectoryName(sOldFilePath), sNewNamePrefix + sOldFileName.Substring(sOldNamePrefix.Length));
                            // For converted files, the version row whose path equals the original
                            // file (ignoring case) is skipped, so the current file is not moved
                            // twice.
                            if (!bFileIsConverted || string.Compare(sOldFilePath, sOriginalFileFullName, true) != 0)
                            {
                                //CQRDUP-546-IVV-2024R1-IVV 2024 R1- Untitled file gets created when trying to attacheh an older version
                                //at at a same target folder attach and attach as version version filename gets appened with 1 to make it unique.
                                //thats fine , but when it tries to rename the version file it gets delted -When conversion is done for appending 1 and renaming called N or _N time it wont allow to rename as it get deleted already.
                                //(Unique file name in db and at physical location will be different) after metadata is done
                                System.IO.DornenoFso.MoveFile(sOldFilePath, sNewFilePath);
                            }
                        }
                    }
                }
            }
            // The main file moves under the same condition as uniquifying. A signed file moves
            // inside the directory that GetDirectory returns when check-out status is included,
            // and only if it exists there. Other files move from the original full path to the new
            // one.
            if (!bFileIsConverted || Application.AppId.StartsWith("CONNECT-"))
            {
                if (bIsSigned)
                {
                    string sOldSignFileDir = GetDirectory(bIncludeCheckOutStatus: true);

                    string sSignFileSourceFullName = Path.Combine(sOldSignFileDir, sOriginalFileName);
                    if (File.Exists(sSignFileSourceFullName))
                    {
                        System.IO.DornenoFso.MoveFile(sSignFileSourceFullName, Path.Combine(sOldSignFileDir, sNewFileName));
                    }
                }
                else
                {
                    System.IO.DornenoFso.MoveFile(sOriginalFileFullName, sNewFileFullName);
                }
            }
         
            //CQRDUP-546-IVV-2024R1-IVV 2024 R1- Untitled file gets created when trying to attacheh an older version
            //at at a same target folder attach and attach as version version filename gets appened with 1 to make it unique.
            //thats fine , but when it tries to rename the version file it gets delted -When conversion is done for appending 1 and renaming called N or _N time it wont allow to rename as it get deleted already.
            //(Unique file name in db and at physical location will be different) after metadata is done
            if (bIsSigned && File.Exists(sOriginalFileFullName + _PDF))
            {
                // The signed _PDF companion file is moved whenever it exists, whether or not the
                // file is converted.
                System.IO.DornenoFso.MoveFile(sOriginalFileFullName + _PDF, sNewFileFullName + _PDF);
            }
           
            // Refresh file name
            m_sFileName = string.Empty;
            // Init status for when source is commited with a destination path
            DisplayContext["FileRenamed"] = true;
            // Clearing m_sFileName above makes the next FileName read use the new SUBJECT2. The
            // FileRenamed flag in the display context records that a rename happened.
            return sNewFileName;
        }

        /// <summary>
        /// After the base reset, every per-item cache is put back to its initial marker: empty
        /// strings, null, -1 or 0. An empty m_sFileName makes FileName rebuild its path. The scan
        /// header cache m_nvScanHeaderFooter and the scan dataset m_dsMergeItemDataset are not
        /// cleared here.
        /// </summary>
        public override void Reset()
        {
            base.Reset();
            m_sLocalPath = string.Empty;
            m_sOriginalFilePath = string.Empty;
            m_sCachedFileName = string.Empty;
            m_iSignedPDF = -1;
            m_sOrgPath = string.Empty;
            m_iParentSequence = -1;
            m_sShortPath = string.Empty;
            m_sFileName = string.Empty;
            m_bSetPdfInfo = true;
            m_iVersionMgmt = -1;
            m_iTotalScanPages = -1;
            m_iCurrentScanPage = 0;
            m_lFileSize = -1;
            m_iFileExists = -1;
            m_dibTargetBlob = null;
            m_lLockNextVersion = -1;
            m_sVersion = null;//QWIN-2903-Error message "Table '' already belongs to this DataSet."
            m_bHtmlEmailingImage = false;
            m_sIndexingResult = null;
            m_iRotation = 0;
            m_dibSignedBlobStoredSeparately = null;
        }
        /// <summary>
        /// The path is rebuilt only when the cache is empty or holds only a directory, ending in a
        /// backslash. Scans use the scan PDF name, other files use the resolved directory plus the
        /// file name. Exceptions are traced, and the cached value is kept.
        /// </summary>
        public string FileName
        {
            get
            {
                try
                {
                    if (m_sFileName.Length == 0 || m_sFileName.EndsWith("\\"))
                    {
                        string sFileName = string.Empty;
                        if (IsScan) // Bug 3-3645: refactored
                        {
                            sFileName = ScanPdfFileName();
                        }
                        else
                        {
                            sFileName = AssembleDirWithFileName(GetDirectory(bIncludeCheckOutStatus: true));
                        }
                        m_sFileName = sFileName;
                    }
                }
                catch (Exception exc)
                {
                    Trace.WriteLine(exc);
                }
                // The local-copy check runs on every read, even after an exception. The cached
                // value may be replaced by the local copy's path.
                if (UseLocalCopy(m_sFileName)) { m_sFileName = LocalCopy(m_sFileName); }
                return m_sFileName;
            }
        }

        /// <summary>
        /// The default name is the DscFile value in upper case with ".DSC" removed, then "_", then
        /// the item key (the target blob's key for a symbolic blob with a target), then _PDF.
        /// Example: "batch7.dsc" and key "K1" give "BATCH7_K1" plus _PDF. When the parent's
        /// file-name macro gives text, the name becomes macro_IT_SEQUENCE plus _PDF under ScanRoot.
        /// </summary>
        private string ScanPdfFileName()
        {
            string sFileName = DscFile.ToUpper().Replace(".DSC", "") + "_" + (IsSymbolicBlob && TargetBlob != null ? TargetBlob.ItemKey.Trim() : ItemKey.Trim()) + _PDF;
            string sCalculatedMacro = CalculateFileNameMacro(ParentItem.Trim());
            if (sCalculatedMacro.Length > 0)
            {
                sFileName = sCalculatedMacro + "_" + DornenoGlobal.ConvertNullAndTrim(ItemDataRow["IT_SEQUENCE"]) + _PDF;
                sFileName = DornenoGlobal.AssemblePath(Application.Config.ScanRoot, sFileName);
            }
            return sFileName;
        }

        // Bug 3-3644 Start
        // Bug 3-3645 Start
        private string GetDirectory(bool bIncludeCheckOutStatus)
        {
            string sDir = string.Empty;
            try
            {
                string sorgDir = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT1"]);

                // For AB_BLOB_ keys, SUBJECT1 is turned into a full path and returned at once.
                // TEXT8 and the Scans suffix are not applied.
                if (ItemKey.StartsWith("AB_BLOB_"))
                {
                    Application.Config.ToFullDornenoPath(ref sorgDir); // Bug2-13784
                    return sorgDir;
                }

                if (string.Compare(sorgDir.Trim('\\'), "MAILINGPICS", true) == 0 && string.Compare(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["IT_PARENT_KEY"]), "HTMLMAILINGIMAGES") == 0)
                {
                    // CR#26658 - To differentate between the images added in 'New Document (With template)' and mailshot html images
                    sorgDir = DornenoGlobal.AssemblePath("EMAIL", sorgDir);
                }
                // Bug 3-3645 End

                string sAlternativeDir = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT8"]);
                // Without TEXT8, the directory is built from the configured roots. With TEXT8, the
                // root is a global variable whose name is TEXT8 with "CD" replaced by "CDUNC",
                // followed by TEXT8 and then SUBJECT1.
                if (sAlternativeDir.Length == 0)
                {
                    bool bDirIsSet = false;
                    if (bIncludeCheckOutStatus)
                    {
                        IGaltaNiaDocument iEvdaBexument = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(ParentItem, Application) as IGaltaNiaDocument;
                        // The parameter is reused. It stays true only when the parent is a
                        // document whose MayCheckInOutItem returns IN, and is false when the
                        // parent is not a document.
                        bIncludeCheckOutStatus = iEvdaBexument != null && iEvdaBexument.MayCheckInOutItem() == Dorneno.DornenoApp.App.CheckInOutStatus.IN;

                        // For the collaboration background service, a file with a CheckedOutBy
                        // user goes to DocRoot\SUBJECT1\CheckedOutBy. This depends only on the
                        // requested flag, not on the recomputed check-in status.
                        if (string.Compare(Application.AppId, "BACKGROUNDSERVICE_COLLABORATION", /* ignoreCase = */ true) == 0
                            && CheckedOutBy.Length > 0)
                        { // Bug 3-3645: do not check in or out files, but store them in root/subdir/cco_user
                            sDir = DornenoGlobal.AssemblePath(Application.Config.DocRoot, sorgDir);
                            sDir = DornenoGlobal.AssemblePath(sDir, CheckedOutBy);
                            bDirIsSet = true;
                        }
                    }
                    if (!bDirIsSet)
                    {
                        if (bIncludeCheckOutStatus)
                        {
                            // When the status check passes, the directory is the current user's
                            // folder under DocRoot\SUBJECT1.
                            sDir = DornenoGlobal.AssemblePath(Application.Config.DocRoot, sorgDir);
                            sDir = DornenoGlobal.AssemblePath(sDir, Application.User.UserName);
                        }
                        else if (IsTemplate || IsXSDSchema || IsPDFTemplate) // this blob is a template -> dot
                        {
                            sDir = DornenoGlobal.AssemblePath(Application.Config.DotRoot, sorgDir);
                            // Bug 3-3645 End
                        }
                        else
                        {
                            sDir = DornenoGlobal.AssemblePath(Application.Config.DocRoot, sorgDir);
                            // Bug 3-3645 End
                        }
                    }
                }
                else
                {
                    sDir = DornenoGlobal.AssemblePath(DornenoGlobal.AssemblePath(Application.Config.GetGlobalVar(sAlternativeDir.Replace("CD", "CDUNC")), sAlternativeDir), sorgDir);
                }
                // Only the TEXT8 case adds a "Scans\" subfolder for scans.
                if (IsScan && !string.IsNullOrEmpty(sAlternativeDir))
                {
                    sDir += @"Scans\";
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return sDir;
        }
        // Bug 3-3644 End

        private string AssembleDirWithFileName(string sDir, bool bReturnSignedPdfPath = true)
        {
            // Bug 3-3645 Start
            if (bReturnSignedPdfPath)
            {
                // With the default argument, a file that has a PDF or a signed PDF always resolves
                // to PDFFileName in the directory, and SUBJECT2 is not used.
                if (HasPDF || HasSignedPDF)
                {
                    //For scan image showing issue in ocx, because it is sending dot:/// to JRE objects, and jre object is passing them to iflow objects for path
                    //So c: is required, after all objects changes to avoid dot:/// appendign on scan blob folder we can revert this change
                    return DornenoGlobal.AssemblePath(sDir, PDFFileName);
                }
            }
            string sOrgFileName = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT2"]);
            string sFileName = DornenoGlobal.AssemblePath(sDir, sOrgFileName);
            // A length of zero covers a missing or empty file. The search for a misnamed file runs
            // only when the parent's file-name macro contains a space after its first character.
            if (System.IO.DornenoFso.FileLength(sFileName) == 0)
            {
                IGaltaNia iDecosParent;
                string sParentMacro = GetFileNameMacro(ParentItem, out iDecosParent);
                if (!string.IsNullOrEmpty(sParentMacro) && sParentMacro.IndexOf(' ') > 0)
                { // Check for file names with too many successive spaces 
                    // The search finds files ending in the expected name and takes the first, in
                    // sorted order, whose trimmed name equals it ignoring case. That is a copy
                    // stored with extra leading spaces, and it is moved to the expected name.
                    // Example: " A B.docx" is found for "A B.docx". Exceptions from
                    // Directory.GetFiles are not caught here and reach the caller.
                    string[] sDirFileNames = Directory.GetFiles(sDir, "*" + sOrgFileName);
                    if (sDirFileNames.Length > 0)
                    {
                        Array.Sort(sDirFileNames);
                        foreach (string sDFN in sDirFileNames)
                        {
                            if (string.Compare(Path.GetFileName(sDFN).Trim(), sOrgFileName, /* ignoreCase = */ true) == 0)
                            {
                                Trace.WriteLine(string.Format("WARNING: Located file '{0}' where '{1}' was expected.", sDFN, sFileName), "WARNING");
                                try
                                {
                                    // Move to expected file name 
                                    File.Move(sDFN, sFileName);
                                    // When predicting file size from the database is enabled, the
                                    // moved file's size is written to the configured field, but
                                    // only if the size is greater than zero.
                                    if (Application.Config.EnablePredictingFileSizeAndFileLengthUsingDB)
                                    {
                                        long fileSize = System.IO.DornenoFso.FileLength(sFileName);
                                        if (fileSize > 0)
                                        {
                                            Application.Item.UpdateItemField(ItemKey, Application.Config.FileSizeField, fileSize.ToString()); //QCW-7251-Continue : Add File Size Updates
                                        }
                                    }
                                }
                                catch (Exception x)
                                {
                                    Trace.Write(x);
                                    // If the move fails, the path found is returned, so the caller
                                    // still reaches the existing file.
                                    sFileName = sDFN;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            return sFileName;
            // Bug 3-3645 End
        }


        public override string DornenoString(string sLanguage, string sStringType)
        {
            // Return the display name for this item

            string sTitle = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT1"]);

            // When TEXT1 is empty, the file name in SUBJECT2 is used as the title. The result can
            // be empty when both are empty.
            if (sTitle.Length == 0)
            {
                sTitle = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT2"]); // Blob filename 
            }
            return sTitle;
        }

        /// <summary>
        /// Reads the configured scan header and removes &lt;QRREF&gt; and &lt;QRPARENTREF&gt;. For
        /// scans, &lt;BARCODE&gt; is wrapped in '*' on each side that is not already '*' or '!'.
        /// For non-scans the barcode token is removed. The text is then merged. Any error gives an
        /// empty string.
        /// </summary>
        public string GetScanHeader(bool bIsNonScan = false)
        {
            string sScanHeader = string.Empty;
            try
            {


                string sScanHeaderMacro = string.Empty;
                // 'Browse' - this method is defined in OGaltaNiaScan but can also be called for a BLOB item 
                if (Application.Config.ScanHeaderIsEmpty == false)
                {
                    sScanHeaderMacro = Application.Config.ScanHeader;
                }

                // Remove hidden token indicators <QRREF> and <QRPARENTREF>, only to be used when printing/saving the scan blob, not for display.
                if (!string.IsNullOrEmpty(sScanHeaderMacro))
                {
                    if (sScanHeaderMacro.IndexOf("<QRREF>") >= 0)
                    {
                        sScanHeaderMacro = sScanHeaderMacro.Replace("<QRREF>", string.Empty);
                    }
                    if (sScanHeaderMacro.IndexOf("<QRPARENTREF>") >= 0)
                    {
                        sScanHeaderMacro = sScanHeaderMacro.Replace("<QRPARENTREF>", string.Empty);
                    }

                    int iBarCodePos = sScanHeaderMacro.IndexOf("<BARCODE>", StringComparison.InvariantCultureIgnoreCase);
                    if (iBarCodePos > -1 && iBarCodePos < sScanHeaderMacro.Length)
                    {
                        if (!bIsNonScan)
                        {
                            // No leading '*' is added when <BARCODE> is at position 0. Example:
                            // "X<BARCODE>Y" becomes "X*<BARCODE>*Y".
                            if (iBarCodePos > 0 && sScanHeaderMacro[iBarCodePos - 1] != '*' && sScanHeaderMacro[iBarCodePos - 1] != '!')
                            {
                                sScanHeaderMacro = sScanHeaderMacro.Insert(iBarCodePos, "*");
                            }
                            // The token is searched again because the '*' inserted before it moved
                            // it one place to the right.
                            int iPos = sScanHeaderMacro.IndexOf("<BARCODE>", StringComparison.InvariantCultureIgnoreCase) + "<BARCODE>".Length;
                            if (iPos > -1 && iPos < sScanHeaderMacro.Length && sScanHeaderMacro[iPos] != '*' && sScanHeaderMacro[iPos] != '!')
                            {
                                sScanHeaderMacro = sScanHeaderMacro.Insert(iPos, "*");
                            }
                        }
                        else
                        {
                            // "*<BARCODE>*" is removed first so that no stray asterisks remain,
                            // then any bare token is removed.
                            sScanHeaderMacro = sScanHeaderMacro.Replace("*<BARCODE>*", string.Empty);
                            sScanHeaderMacro = sScanHeaderMacro.Replace("<BARCODE>", string.Empty);
                        }
                    }
                }

                sScanHeader = ProcessScanHeaderFooterMacro(sScanHeaderMacro);
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return sScanHeader;
        }

        /// <summary>
        /// Like the header, but the configured footer is merged without any token stripping or
        /// barcode handling. Errors give an empty string.
        /// </summary>
        private string GetScanFooter()
        {
            string sScanFooter = string.Empty;
            try
            {
                string sScanFooterMacro = string.Empty;
                // 'Browse' - this method is defined in OGaltaNiaScan but can also be called for a BLOB item 
                if (Application.Config.ScanFooterIsEmpty == false)
                {
                    sScanFooterMacro = Application.Config.ScanFooter;
                }

                sScanFooter = ProcessScanHeaderFooterMacro(sScanFooterMacro);
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return sScanFooter;
        }

        /// <summary>
        /// Merges the macro against the parent item through a SCANHEADER template block. The result
        /// is cached per raw macro string in m_nvScanHeaderFooter, which lives as long as the
        /// instance. Page placeholders are filled in after the cache lookup, so one cached text
        /// serves every page.
        /// </summary>
        public string ProcessScanHeaderFooterMacro(string sMacroString)
        {
            string sResult = string.Empty;
            try
            {
                // Use a cache to remember processed macros:
                if (m_nvScanHeaderFooter == null)
                {
                    m_nvScanHeaderFooter = new NameValueCollection(2); // Will rarely grow above this number...
                }
                sResult = m_nvScanHeaderFooter[sMacroString];
                // The NameValueCollection indexer returns null for a key it does not hold, which
                // marks a cache miss.
                if (sResult == null)
                {
                    sResult = sMacroString;
                    IGaltaNiaTemplateBlock iEvtaDorlateBlock = GaltaNia.GaltaNia.GetIGaltaNiaFromType("TEMPLATEBLOCK") as IGaltaNiaTemplateBlock;
                    iEvtaDorlateBlock.Application = this.Application;
                    iEvtaDorlateBlock.BlockName = "SCANHEADER";
                    iEvtaDorlateBlock.BlockContent = sMacroString;
                    DornenoMerge dm = new DornenoMerge(iEvtaDorlateBlock);
                    dm.MergeFieldValueEvent += new DornenoMerge.MergeFieldValueEventHandler(dm_MergeFieldValueEvent);
                    IGaltaNia iDecosParent = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(ParentItem, Application);
                    dm.AddItemToMergeData(iDecosParent);
                    dm.ParseTemplateBlocks();
                    DataSet ds = dm.MergeDataSet;
                    // When the merge yields no rows, the raw macro text is cached and used as is.
                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        sResult = iEvtaDorlateBlock.ParseBlockWithRow(ds.Tables[0].Rows[0]);
                    }
                    m_nvScanHeaderFooter[sMacroString] = sResult;
                }
                sResult = PostProcessHeaderOrFooter(sResult);
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return sResult;
        }

        /// <summary>
        /// The three scan-counter macros come out as their bracketed names, so the merge leaves
        /// them alone and PostProcessHeaderOrFooter replaces them for each page.
        /// </summary>
        void dm_MergeFieldValueEvent(string sItemColumnName, ref string sResult)
        {
            if (sItemColumnName == "SCANSEQUENCE" || sItemColumnName == "SCANPAGE" || sItemColumnName == "SCANPAGES")
            {   // These macros will be resolved later
                sResult = "[" + sItemColumnName + "]"; // Put the unknown macros between brackets to avoid another scan of these in a later stadium
            }
        }
        /// <summary>
        /// Placeholders are replaced with the values stored at this moment. After Reset the page
        /// count is -1 and the current page is 0 until they are set.
        /// </summary>
        private string PostProcessHeaderOrFooter(string sHeaderOrFooter)
        {
            StringBuilder sb = new StringBuilder(sHeaderOrFooter);
            sb.Replace("[SCANSEQUENCE]", m_sScanSequenceMacro);
            sb.Replace("[SCANPAGE]", m_iCurrentScanPage.ToString());
            sb.Replace("[SCANPAGES]", m_iTotalScanPages.ToString());
            return sb.ToString();
        }
        /// <summary>
        /// Formats the SCANSEQUENCEMACRO resource string with {0} as this item's 1-based position
        /// and {1} as the total. The list holds the parent's BLOB children of the parent type's
        /// blob relation with BOL1 set, not deleted, ordered by relation sequence. It is queried
        /// once and cached in m_dsMergeItemDataset. Example: three rows with this item second give
        /// position 2 and total 3. An item not in the list gets position 0.
        /// </summary>
        private string GetScanSequenceMacro()
        {
            string sResult = Application.LoadString("SCANSEQUENCEMACRO"); // Avoid overhead of calling ProcessMacroString
            int iSequence = 0;
            int iTotal = 0;
            string sItemKey = ItemKey;

            try
            {
                if (m_dsMergeItemDataset == null)
                {
                    m_dsMergeItemDataset = new DataSet();
                    string sParentItemType = Application.Item.GetItemType(ParentItem);
                    string sBlobRelTypeKey = Application.Item.GetBlobRelTypeKey(sParentItemType);
                    string sQuery = string.Format("SELECT I.ITEM_KEY, R.SEQUENCE FROM ITEM I, ITEMREL R WHERE R.PARENT_KEY={0} AND R.CHILD_TYPE='BLOB' AND R.CHILD_KEY=I.ITEM_KEY AND R.RELTYPE_KEY={1} AND I.BOL1='1' AND I.ITEM_DELETED IS NULL AND R.ITEMREL_DELETED IS NULL ORDER BY R.SEQUENCE",
                                              Application.DataConn.SqlEncode(ParentItem),
                                              Application.DataConn.SqlEncode(sBlobRelTypeKey));
                    Application.DataConn.SqlQuery(sQuery, m_dsMergeItemDataset, "SCAN" /* ==> A different cached dataset than others*/, Index.ITEMREL_1, "R");
                }
                if (m_dsMergeItemDataset != null && m_dsMergeItemDataset.Tables[0].Rows.Count > 0)
                {
                    iTotal = m_dsMergeItemDataset.Tables[0].Rows.Count;
                    for (int i = 0; i < iTotal; i++)
                    {
                        if (string.Compare(DornenoGlobal.ConvertNullAndTrim(m_dsMergeItemDataset.Tables[0].Rows[i]["ITEM_KEY"]), sItemKey) == 0)
                        {
                            iSequence = i + 1;
                            break;
                        }
                    }
                }
                sResult = string.Format(sResult, iSequence, iTotal);
            }
            catch (Exception exc)
            {
                // On an exception, the resource string is returned unformatted.
                Trace.WriteLine(exc.Message);
            }
            return sResult;
        }
        /// <summary>
        /// Searches from the start of the string.
        /// </summary>
        private bool GetNextMacro(string sMacroString, string[] sMacrosToSkip, out string sNextMacro)
        {
            return GetNextMacro(sMacroString, sMacrosToSkip, out sNextMacro, 0);
        }
        /// <summary>
        /// Finds the first non-empty text between '&lt;' and the next '&gt;' from iStartIndex. When
        /// a name in sMacrosToSkip matches it, ignoring case, the search continues after that
        /// '&gt;'. Example: "&lt;A&gt;&lt;B&gt;" with skip list ["A"] gives "B". An empty
        /// "&lt;&gt;" returns false, and the search does not go past it.
        /// </summary>
        private bool GetNextMacro(string sMacroString, string[] sMacrosToSkip, out string sNextMacro, int iStartIndex)
        {
            try
            {
                int iStart = sMacroString.IndexOf("<", iStartIndex);
                if (iStart > -1)
                {
                    int iEnd = sMacroString.IndexOf(">", iStart);
                    if (iEnd > -1)
                    {
                        int iLength = iEnd - (iStart + 1);
                        if (iLength > 0)
                        {
                            sNextMacro = sMacroString.Substring((iStart + 1), iLength);
                            if (sMacrosToSkip != null && sMacrosToSkip.Length > 0)
                            {
                                foreach (string sM in sMacrosToSkip)
                                {
                                    if (string.Compare(sM, sNextMacro, /* ignoreCase = */ true) == 0)
                                    {
                                        return GetNextMacro(sMacroString, sMacrosToSkip, out sNextMacro, iEnd + 1);
                                    }
                                }
                            }
                            return true;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            sNextMacro = string.Empty;
            return false;
        }
        #endregion
        #region IGaltaNiaBlob Members
        /// <summary>
        /// Deletes the given scan pages of this blob with one shared timestamp. When the number
        /// deleted reaches the number of SCAN children counted beforehand, the blob itself is
        /// deleted with the same timestamp. Example: three children and three deletions also delete
        /// the blob.
        /// </summary>
        public bool DeleteScanPages(string[] sScanKeys)
        {
            try
            {
                DateTime dtDeletionTimeStamp = DateTime.Now;
                int iTotalCount = CountChildren("SCAN");
                int iDeleteCount = 0;

                for (int i = 0; i < sScanKeys.Length; i++)
                {
                    IGaltaNiaScan iDecosScan = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sScanKeys[i], Application, "SCAN") as IGaltaNiaScan;
                    // Scans whose parent is another item are skipped, not counted and not deleted.
                    // A key that does not load as a scan throws, which gives false, and deletions
                    // already done stay in place.
                    if (string.Compare(ItemKey, iDecosScan.ParentItem, true) == 0) // paranoia
                    {
                        iDecosScan.DeleteItem(dtDeletionTimeStamp);
                        iDeleteCount++;
                    }
                }
                if (iTotalCount <= iDeleteCount)
                {
                    DeleteItem(dtDeletionTimeStamp);
                }
                return true;
            }
            catch (Exception exc)
            {
                Trace.Write(exc);
            }
            return false;
        }
        /// <summary>
        /// Returns true when this user already holds the lock or when a new WEBDAVLOCK row is
        /// inserted. It returns false when another user holds it or on an error. Both names are
        /// normalized with ToUserKey18 before they are compared.
        /// </summary>
        public bool Lock(string sUserName, DateTime dtStartTime)
        {
            try
            {
                sUserName = DornenoUser.ToUserKey18(sUserName);
                string sUser = string.Empty;
                string sTimeStamp = Application.DataConn.DateToSql(dtStartTime, includeTime: true);
                sUser = DornenoUser.ToUserKey18(LockedBy);
                // A lock owned by "~DMD" counts as no lock, so a new row is inserted for the
                // caller.
                if (sUser.Length > 0 && string.Compare(sUser, "~DMD", /* ignoreCase = */ true) != 0)
                {
                    // Already locked by somebody else...
                    return string.Compare(sUserName, sUser, /* ignoreCase = */ true) == 0; // We already got a lock...
                }
                string sQuery = "INSERT INTO WEBDAVLOCK (WEBDAVLOCK_KEY, ITEM_KEY, USER_NAME, WEBDAVLOCK_DATE) VALUES (" +
                                Application.DataConn.SqlEncode(DornenoGlobal.DornenoGetUID()) + ", " +
                                Application.DataConn.SqlEncode(ItemKey) + ", " +
                                Application.DataConn.SqlEncode(sUserName) + ", " +
                                Application.DataConn.SqlEncode(DornenoGlobal.TimestampString(dtStartTime)) + ")";
                Application.DataConn.SqlExec(sQuery);
                return true;
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return false;
        }
        public bool Unlock(string sCurrentUserName)
        {
            try
            {
                sCurrentUserName = DornenoUser.ToUserKey18(sCurrentUserName);
                string sLockUser = string.Empty;
                string sLockKey = string.Empty;

                // USER_NAME is compared in upper case, so the lookup does not depend on how the
                // stored name is cased.
                string sQuery = "SELECT WEBDAVLOCK_KEY, USER_NAME FROM WEBDAVLOCK WHERE ITEM_KEY = " + Application.DataConn.SqlEncode(ItemKey) +
                                " AND " + Application.DataConn.UpperWhenNeeded("USER_NAME") + " = " + Application.DataConn.SqlEncode(sCurrentUserName.ToUpper());
                DataRow dr = Application.DataConn.SqlFirstRow(sQuery, Index.WEBDAVLOCK_1);
                if (dr != null)
                {
                    sLockKey  = DornenoGlobal.ConvertNullAndTrim(dr["WEBDAVLOCK_KEY"]);
                    sLockUser = DornenoGlobal.ConvertNullAndTrim(dr["USER_NAME"]);
                }

                // Only this user's row for this item is deleted. A lock held by another user is
                // left alone.
                if (sLockKey.Length > 0 && string.Compare(sLockUser, sCurrentUserName, /* ignoreCase = */ true) == 0)
                {
                    sQuery = "DELETE FROM WEBDAVLOCK WHERE ITEM_KEY = " + Application.DataConn.SqlEncode(ItemKey) + 
                             " AND " + Application.DataConn.UpperWhenNeeded("USER_NAME") + " = " + Application.DataConn.SqlEncode(sCurrentUserName.ToUpper());
                    Application.DataConn.SqlExec(sQuery);
                    return true;
                }
                // Finding no row for this user counts as already unlocked and returns true, even
                // if another user holds the item. A row found that does not match returns false.
                if (sLockKey.Length == 0 && sLockUser.Length == 0)
                {
                    return true; // Already unlocked;
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return false;
        }
        // Bug 3-4716 C67155R09206   C67155R11754  
        public bool UnlockForAdmin()
        {
            bool bRetVal = false;
            try
            {
                string sLockKey = string.Empty;

                string sQuery = string.Format("SELECT WEBDAVLOCK_KEY FROM WEBDAVLOCK WHERE ITEM_KEY = {0}",
                                              Application.DataConn.SqlEncode(ItemKey));
                DataRow dr = Application.DataConn.SqlFirstRow(sQuery, Index.WEBDAVLOCK_1);
                if (dr != null)
                {
                    sLockKey = DornenoGlobal.ConvertNullAndTrim(dr["WEBDAVLOCK_KEY"]);
                }

                if (sLockKey.Length > 0)
                {
                    sQuery = string.Format("DELETE FROM WEBDAVLOCK WHERE ITEM_KEY = {0}" 
                                             , Application.DataConn.SqlEncode(ItemKey));
                    Application.DataConn.SqlExec(sQuery);
                    Trace.WriteLine(string.Format("Unlocked file {0} by admin user {1}", ItemKey, Application.User.UserName));
                    bRetVal = true;
                }
                else
	            {
                    Trace.WriteLine(string.Format("Unable to unlock file {0} by admin user {1}", ItemKey, Application.User.UserName));
        	    }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return bRetVal;
        }
        #endregion
    }

}
