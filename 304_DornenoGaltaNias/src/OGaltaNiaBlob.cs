using System;
using System.Collections.Specialized;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Dorneno.DornenoApp;
using Db = Dorneno.DornenoApp.Db;
using Dorneno.EldeTra.Interfaces;
using Dorneno.EvdaBex;
using Dorneno.EvdaBex.Orm.Model;
using Dorneno.MiraTix;
using Dorneno.GaltaNia;

namespace Dorneno.GaltaNias {
  /// <summary>
  /// Represents an item within an item tree.
  ///
  /// An OGaltaNiaBlob represents a blob or a list of blobs.
  /// </summary>
  public partial class OGaltaNiaBlob : OGaltaNia, IGaltaNiaBlob {
    #region Constants
    private const long MAX_DSC_SIZE = 524288000L;
    private const int TIFF_HEADER_SIZE = 100;
    private int m_iCurrentScanPage = 0;
    private DataSet m_dsMergeItemDataset = null;
    private IDbFileStorageConfig m_cfgDbFileStorage = null;
    private IDbFileStorageDFile m_dfDatabaseBlob = null;
    private IDbFileStorageScan m_dsDatabaseScan = null;
    private NameValueCollection m_nvScanHeaderFooter = null;
    private string m_sScanSequenceMacro = null;
    private BlobError m_enumBlobError = BlobError.None;
    private bool m_bAllowAllFileExtensions = false;
    private bool m_bInsideCommit = false;
    private bool m_bUpdateFileName = false;
    private string m_sLocalPath = string.Empty;
    private string m_sOriginalFilePath = string.Empty;
    // This flag indicates that the target blob was already cached for this OGaltaNiaBlob instance
    private bool m_bTargetBlobCached = false;
    private IGaltaNiaBlob m_dibTargetBlob = null;
    private string m_sVersion = string.Empty;
    private int m_iHasPdfSet = -1;
    private bool m_bHtmlEmailingImage = false;
    private bool m_bImg = false;
    private bool m_bIsSymbolicBlobChecked = false;
    private bool m_bIsSymbolicBlob = false;
    private const int MAXFILENAMELENGTH = 100;
    private const string _PDF = ".pdf";
    private string m_sIndexingResult;
    private int m_iRotation;
    private IGaltaNiaBlob m_dibSignedBlobStoredSeparately;
    private const string BLOB = "BLOB";
    private IniFile m_ifLastUsedDsi;
    private IGaltaNiaBlobPart[] m_diBlobParts;
    private const string SLOW_TOPDF_TEST_DESCRIPTION = "#208413 Test slow scan PDF creation";
    private const int SLOW_TOPDF_TEST_SECONDS = 60;
    private const string FileVersion = "FileVersion";
    private const string FileRepresentation = "FileRepresentation";
    private const string FileSize = "FileSize";
    private const string sHashField = "ITEMPROFILE_KEY2";
    private const string sDocumentBookField = "ITEMPROFILE_KEY2";
    private const string SIGNEDPDFRELTYPE = "SIGNEDPDF";
    private const string SIGNEDBLOBKEYFLD = "STRING_KEY";
    internal const string SIGNEDBLOBBOLFLD = "BOL7";
    private int m_iSignedPDF = -1;
    private int m_iAnonymizedPDF = -1;
    private string m_sOrgPath = string.Empty;
    private int m_iParentSequence = -1;
    private string m_sShortPath = string.Empty;
    private string m_sFileName = string.Empty;
    private bool m_bSetPdfInfo = true;
    private int m_iVersionMgmt = -1;
    private int m_iTotalScanPages = -1;
    private long m_lFileSize = -1L;
    private string m_sCachedFileName = string.Empty;
    private int m_iFileExists = -1;
    private string m_sExternalFileGenerationErrorMessage = string.Empty;
    private long m_lLockNextVersion = -1L;
    private object objLock = new object();
    #endregion Constants

    #region Constructors
    /// <summary>
    /// Creates an empty blob instance
    /// </summary>
    public OGaltaNiaBlob() {
    }

    /// <summary>
    /// Creates a blob instance for the given item key
    /// </summary>
    /// <param name="sItemKey">The blob item key.</param>
    /// <param name="app">The DecosApp instance to use.</param>
    public OGaltaNiaBlob(string sItemKey, Dorneno.DornenoApp.App app) : base(sItemKey, app) {
    }
    #endregion Constructors

    #region Public properties















    #endregion Public properties

    #region Public methods
    /// <summary>
    /// Inits an already created OGaltaNiaBlob with a new blob item key
    /// </summary>
    /// <param name="sBlobItemKey">The (new) BLOB item key</param>
    /// <param name="sDocumentItemKey">The item (document)-key from which to load inherited properties (like permissions)</param>
    public void Init(string sBlobItemKey, string sDocumentItemKey) {
      Init(sBlobItemKey, sDocumentItemKey, null);
    }

    /// <summary>Inits an already created OGaltaNiaBlob with a new blob item key</summary>
    /// <param name="sBlobItemKey">The blob item key.</param>
    /// <param name="app">The cur app.</param>
    /// <returns></returns>
    public void Init(string sBlobItemKey, Dorneno.DornenoApp.App app) {
      Init(sBlobItemKey, string.Empty, app);
    }

    /// <summary>
    /// Inits an already created OGaltaNiaBlob with a new blob item key
    /// </summary>
    /// <param name="sBlobItemKey">The (new) BLOB item key</param>
    /// <param name="sDocumentItemKey">The item (document)-key from which to load inherited properties (like permissions)</param>
    /// <param name="app">The DecosApp instance to use.</param>
    public void Init(string sBlobItemKey, string sDocumentItemKey, Dorneno.DornenoApp.App app) {
      m_enumBlobError = BlobError.None;
      ItemKey = sBlobItemKey;
      if (app != null) {
        Application = app;
      }
      // An explicit document key wins. Otherwise, when an app is given and the key is not empty,
      // the parent is read from IT_PARENT_KEY of the blob row.
      if (sDocumentItemKey != null && sDocumentItemKey.Length > 0) {
        ParentItem = sDocumentItemKey;
      }
      else if (app != null) {
        if (sBlobItemKey != null && sBlobItemKey.Length > 0) {
          ParentItem = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(ItemDataRow["IT_PARENT_KEY"]);
        }
      }
    }

    /// <summary>
    /// Inits an already created OGaltaNiaBlob with a new blob item key
    /// </summary>
    /// <param name="sBlobItemKey">The (new) BLOB item key</param>
    public void Init(string sBlobItemKey) {
      Init(sBlobItemKey, string.Empty);
    }

    /// <summary>
    /// Initializes the blob without any ItemKey, for scenarios when new blobs are created and don't yet exist in database
    /// </summary>
    public void Init() {
      Init(string.Empty);
    }
    /// <summary>
    /// Return the blobError
    /// </summary>
    public BlobError Error {
      get { return m_enumBlobError; }
    }

    /// <summary>
    /// Returns the error message for an error
    /// </summary>
    public string ErrorMessage {
      get {
        string sErrorMessage = string.Empty;
        switch (this.Error) {
          case BlobError.DisallowedExtension:
            sErrorMessage = Application.LoadString(m_bHtmlEmailingImage ? "DISALLOWED_IMAGE" : "DISALLOWED_FILE");
            break;
          case BlobError.EmptyFile:
            sErrorMessage = Application.LoadString("EMPTYFILESELECTEDERROR");
            break;
          case BlobError.NoFileExtension:
            sErrorMessage = Application.LoadString("NOFILEEXTENSIONERROR");
            break;
        }
        return sErrorMessage;
      }

    }

    /// <summary>
    /// Create a Blob item and store the supplied file. The <c>TargetName</c> will
    /// be used, if not specified the name in <c>FilePath</c> will be used instead.
    /// </summary>
    /// <param name="sDocumentItemKey">The parent item for this blob.</param>
    /// <param name="sItemType">The item type of the blob.</param>
    /// <param name="sItemKey">The item key of the new blob.</param>
    /// <param name="sFilePath">The path of the file to be added to the item.</param>
    /// <returns>True upon success.</returns>
    public bool NewItem(string sDocumentItemKey, string sItemType, string sItemKey, string sFilePath) {
      return NewItem(sDocumentItemKey, sItemType, sItemKey, sFilePath, System.IO.Path.GetFileName(sFilePath));
    }

    /// <summary>
    /// Create a Blob item and store the supplied file. The <c>TargetName</c> will
    /// be used, if not specified the name in <c>FilePath</c> will be used instead.
    /// </summary>
    /// <param name="sDocumentItemKey">The parent item for this blob.</param>
    /// <param name="sItemType">The item type of the blob.</param>
    /// <param name="sItemKey">The item key of the new blob.</param>
    /// <param name="sFilePath">The path of the file to be added to the item.</param>
    /// <param name="sTargetName">The new name of the file.</param>
    /// <returns>True upon success.</returns>
    public bool NewItem(string sDocumentItemKey, string sItemType, string sItemKey, string sFilePath, string sTargetName) {
      return NewItem(sDocumentItemKey, sItemType, sItemKey, sFilePath, sTargetName, false);
    }

    /// <summary>
    /// Create a Blob item and store the supplied file. The <c>TargetName</c> will
    /// be used, if not specified the name in <c>FilePath</c> will be used instead.
    /// </summary>
    /// <param name="sDocumentItemKey">The parent item for this blob.</param>
    /// <param name="sItemType">The item type of the blob.</param>
    /// <param name="sItemKey">The item key of the new blob.</param>
    /// <param name="sFilePath">The path of the file to be added to the item.</param>
    /// <param name="sTargetName">The new name of the file.</param>
    /// <param name="bCreateBlankFile">Indicates whether a blank (empty) file should be created.</param>
    /// <returns>True upon success.</returns>
    public bool NewItem(string sDocumentItemKey, string sItemType, string sItemKey, string sFilePath, string sTargetName, bool bCreateBlankFile) {
      bool bReturn = false;
      bool bCopyTags = false;
      if (string.IsNullOrEmpty(sDocumentItemKey)) {
        return false;
      }
      // This parent key marks uploads of HTML mailing images and switches the disallowed-file
      // message to the image variant.
      m_bHtmlEmailingImage = (sDocumentItemKey == "HTMLMAILINGIMAGES");
      if (!FileTypeIsAllowed(sFilePath)) {
        return false;
      }
      if (IsEmptyFile(sFilePath)) {
        return false;
      }
      if (NoFileExtension(sFilePath)) {
        return false;
      }
      bool bLinkFile = true;
      // An empty item key means a new key is generated and the file is not linked to an existing
      // item.
      if (sItemKey.Length == 0) {
        bLinkFile = false;
        sItemKey = DornenoGlobal.DornenoGetUID();
      }
      // The upload is refused when it would exceed the allowed daily disk usage.
      if (Application.Config.MeasureDiskUsage && !Application.DailyUsage.IsUsageAllowed(DornenoDailyUsage.UsageAction.Upload, 0, DornenoFSO.FileLength(sFilePath))) {
        return false;
      }
      if (NewItem(sDocumentItemKey, sItemType, sItemKey, true, bLinkFile, bCopyTags)) {
        // Without bCreateBlankFile the source must exist. Because this check comes after the inner
        // NewItem, a missing file leaves the created item behind and returns false.
        if (!bCreateBlankFile && !DornenoFSO.FileExists(sFilePath)) {
          Trace.WriteLine("File to be linked is not found: " + sFilePath);
          return false;
        }
        if (IsTemplate || IsXSDSchema || IsPDFTemplate) {
          bReturn = StoreTemplateFile(sFilePath, sTargetName, bCreateBlankFile);
        }
        else {
          bReturn = StoreFile(sDocumentItemKey, sFilePath, sTargetName, bCreateBlankFile);
        }
        if (bReturn) {
          UpdateParentMacros(null, true);
        }
      }
      else {
        Trace.WriteLine("NewItem returned false");
      }
      return bReturn;
    }

    /// <summary>
    /// This is used only when creating items by hand (so core style), and not when requested by the Decos RAD for creating new items
    /// </summary>
    /// <param name="sParentKey">Parent item key (PLAIN, MAIL, etc.)</param>
    /// <param name="sItemType">Item type key (BLOB, CHR)</param>
    /// <returns>true if it was creating to DB false if not</returns>
    public override bool NewItem(string sParentKey, string sItemType) {
      if (base.NewItem(sParentKey, sItemType)) {
        this.m_iTotalScanPages = 0;
        // New items under the HTML mail template menu also get their mailing file created; success
        // then depends on that step.
        if (sParentKey == "HTMLMAILTEMPLATEMENU") {
          return CreateHtmlEmailingFile();
        }
        return true;
      }
      else {
        return false;
      }
    }

    /// <summary>
    /// Is password protected.
    /// </summary>
    public bool IsPasswordProtected {
      get {
        return System.IO.DornenoFso.FileExists(this.FileName)
          && Dorneno.DornenoApp.Config.IsFileEncrypted(this.FileName);
      }
    }

    /// <summary>
    /// Store an image, this was added to support htmlmailing.
    /// It creates an BLOB child record with an extra record
    /// to define this record as an IMGxxx type childrecord.
    /// It stores the file with minimum configuration trailities
    /// no version management++ so this is really quick code.
    /// It was initially created to support images for HTMLMAILINGTEMPLATES
    /// </summary>
    /// <param name="diParent">The parent item.</param>
    /// <param name="sFilePath">Full path of the file to store.</param>
    /// <param name="sTargetName">Name of the file to be be stored.</param>
    /// <returns>True / false depending on success / failure.</returns>

    public bool StoreImg(IGaltaNia diParent, string sFilePath, string sTargetName) {
      try {
        Application = diParent.Application; // This stuff is NOT transition safe.
        this.m_bImg = true;
        // We need this for the NewItem Proc
        this.DisplayContext["relType"] = "IMG" + diParent.ItemType; // Needed for Commit
        if (this.NewItem(diParent.ItemKey, BLOB, string.Empty, sFilePath, sTargetName) == true) {
          // The image is kept out of the normal parent tree and is reached only through the IMG
          // relation set in DisplayContext. The uploaded source file is deleted once the image is
          // stored.
          ItemDataRow["IT_PARENT_KEY"] = System.DBNull.Value;
          this.Commit();
          if (DornenoFSO.FileExists(sFilePath) == true) {
            DornenoFSO.DeleteFile(sFilePath);
          }

          // m_iFileExists = 1 lets FileExists report true without a disk check when
          // UseDisplayFileName is set.
          this.m_iFileExists = 1;
          // It's a good idea to flush the cached output just to be certain.
          // Not doing this can result seemeed sucesfull html mailins with broken images
          // which makes it a pain to track down
          this.m_sCachedFileName = null;
          return true;
        }
      }
      catch (System.Exception x) {
        System.Diagnostics.Trace.Write(x);
      }
      return false;
    }

    /// <summary>
    /// Deletes a blob item and its physical (decosdm) file.
    /// </summary>
    /// <param name="sTimeStamp">Time stamp.</param>
    [Obsolete("DeleteItem with a string parameter is obsolete, use the overload with a DateTime parameter instead", false)]
    public override void DeleteItem(string sTimeStamp) {
      try {
        // With DoNotAllowUnlinkFiles set, a non-scan file can be removed only through the web
        // delete button flag; any other call returns before anything is touched.
        if (Application.Config.DoNotAllowUnlinkFiles
            && !IsScan
            && !DornenoGlobal.ConvertNullToBool(DisplayContext["WEBDELETEBUTTON"])) {
          Trace.WriteLine(string.Format("Blocked attempt to delete file {0} with parent item {1} without clicking web delete button", ItemKey, ParentItem), "WARNING"); 
          return;
        }
        string   sFileName;
        // Symlink keys are read before anything is deleted. When other blobs link to this one, its
        // physical file and scan pages are kept and handed over to the first symlink.
        string[] sSymlinks = GetRelItemKeys(BLOB, "SYMLINK", true);
        bool     bSymLinks = ((sSymlinks != null) && (sSymlinks.Length > 0));

        // Disk usage is reduced by the file size before the file is gone, because GetFileSize
        // needs the file to still be there.
        if (Application.Config.MeasureDiskUsage) {
          Application.DailyUsage.UpdateDailyUsage(DornenoDailyUsage.UsageAction.Delete, GetFileSize());
        }

        if (OriginalFileIsScan) {
          // Scan pages are destroyed only when no other blob shares them; this is the case when
          // the blob neither has symlinks nor is one.
          if (!bSymLinks && !IsSymbolicBlob) {
            string sScans = ExclusiveChildren("SCAN", "BLOBSCAN");
            if (sScans.Length > 0) {
              string[] sScan = sScans.Split(',');
              for (int i = 0; i < sScan.Length; i++) {
                if (sScan[i].Length > 0) {
                  // ExclusiveChildren returns a comma-separated list of quoted keys, so the quotes
                  // are stripped before each key is looked up. Empty entries, such as those from a
                  // trailing comma, are skipped.
                  sScan[i] = sScan[i].Replace("'", "");
                  var scanBlob = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sScan[i], Application, "SCAN");
                  // DeleteFiles decides whether children are destroyed for good or only marked
                  // deleted with the same timestamp.
                  if (Application.Config.DeleteFiles) {
                    scanBlob.DestroyItem();
                  }
                  else {
                    scanBlob.DeleteItem(sTimeStamp);
                  }
                }
              }
            }
          }

          if (IsUsingFileParts) {
            DeleteFileParts();
          }

          bool bPDFExists = false;
          long lPDFSize = -1;
          if (Application.Config.DatabaseFileStorageEnabled) {
            if (DatabaseScan.PDF != null && DatabaseScan.PDF.Exists) {
              IDbFileStorageDBinary dbBinaryPDF = DatabaseScan.PDF.DBinary;
              bPDFExists = dbBinaryPDF.Exists;
              lPDFSize = dbBinaryPDF.FileSize;
            }
          }
          else {
            // On disk, a scan's PDF is named after SUBJECT2 without its extension plus "_" plus
            // the item key, inside ScanRoot. For example, "letter.tif" on item K1 gives
            // "letter_K1.PDF". Its size is also counted as freed.
            string sPDFFileName = System.IO.Path.GetFileNameWithoutExtension(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT2"])) + "_" + ItemKey + ".PDF";
            sPDFFileName = DornenoGlobal.AssemblePath(Application.Config.ScanRoot, sPDFFileName);
            bPDFExists = DornenoFSO.FileExists(sPDFFileName);
            lPDFSize = DornenoFSO.FileLength(sPDFFileName);
          }
          if (bPDFExists && Application.Config.MeasureDiskUsage) {
            Application.DailyUsage.UpdateDailyUsage(DornenoDailyUsage.UsageAction.Delete, lPDFSize);
          }
        }


        if (Application.Config.DatabaseFileStorageEnabled) {
          bool bDeleted;
          if (this.IsScan) {
            bDeleted = ((IDbFileStorageBlob)this.DatabaseScan).DeleteEntity();
          }
          else {
            bDeleted = ((IDbFileStorageBlob)this.DatabaseBlob).DeleteEntity();
          }
          if (!bDeleted) {
            Trace.WriteLine("Failed to delete or mark the Blob as deleted from File Storage Database. ItemKey: " + this.ItemKey + ", IsScan: " + this.IsScan.ToString());
          }
        }
        else if (Application.Config.DeleteFiles && !bSymLinks && !IsSymbolicBlob) {
          sFileName = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT1"]);

          sFileName = Dorneno.EvdaBex.DornenoGlobal.AssemblePath(Application.Config.DocRoot, sFileName);
          sFileName = Dorneno.EvdaBex.DornenoGlobal.AssemblePath(sFileName, Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT2"]));
          if (System.IO.DornenoFso.FileExists(sFileName)) {

            // Files derived from this one live in a folder named after the parent's IT_SEQUENCE
            // next to the file. They match "<name>_*<ext>*" and are removed, and the folder goes
            // too once it is empty.
            string sScanPath = Dorneno.EvdaBex.DornenoGlobal.AssemblePath(Path.GetDirectoryName(LocalPath), Application.Item.QueryField("IT_SEQUENCE", this.ParentItem));
            if (System.IO.DornenoFso.DirectoryExists(sScanPath)) {
              string sPrefix = Path.GetFileNameWithoutExtension(!string.IsNullOrEmpty(sFileName) ? sFileName : LocalPath);
              string sExtension = Path.GetExtension(!string.IsNullOrEmpty(sFileName) ? sFileName : LocalPath);
              foreach (string sFileToDelete in DornenoFSO.GetFiles(sScanPath, sPrefix + "_*" + sExtension + "*")) {
                if (System.IO.DornenoFso.FileExists(sFileToDelete)) {
                  System.IO.DornenoFso.DeleteFile(sFileToDelete);
                }
              }
              if (System.IO.DornenoFso.LocalDirectoryIsEmpty(sScanPath)) {
                System.IO.DornenoFso.DeleteDirectory(sScanPath);
              }
            }

            if (!System.IO.DornenoFso.DeleteFile(sFileName)) {
              Trace.WriteLine("Failed to delete the Blob (" + this.ItemKey + ") from file system with path " + sFileName);
            }
            else {
              // SUBJECT2 is cleared only after the file was really deleted, so a failed delete
              // leaves the record pointing at the file that is still there.
              this.Application.DataConn.SqlExec("UPDATE ITEM SET SUBJECT2 = NULL WHERE ITEM_KEY = " + this.Application.DataConn.SqlEncode(this.ItemKey));
            }
          }
        }

        // This must run after the file handling above, which skipped deleting the file because of
        // the symlinks. Ownership moves to the first symlink before the base delete removes this
        // item.
        if (bSymLinks) {
          MakeSymLinkAsTargetBlob(sSymlinks);
        }

        string parentRelSql = "SELECT ITEMREL_KEY FROM ITEMREL WHERE PARENT_KEY=" + Application.DataConn.SqlEncode(ParentItem)
          + " AND CHILD_TYPE='BLOB' AND CHILD_KEY=" + this.Application.DataConn.SqlEncode(ItemKey);
        string itemRelKey = Application.DataConn.SqlFirstString(parentRelSql, Db.Index.PRIM_15);
        string auditTable = DornenoGlobal.ConvertNullToBool(DisplayContext["FileDelete"]) ? "ITEM" : "ITEMREL";
        Application.AuditRecord(
          auditTable, itemRelKey, App.AuditType.A, string.Empty, Db.Index.PRIM_12,
          Application.Audit.AuditLinkUnlinkItemAttempts(ItemKey, BLOB, "Unlink"),
          true);

        UnlinkSignedBlobs();

      }
      catch (System.Exception e) {
        System.Diagnostics.Trace.Write(e);
      }
      // The base delete runs even when any step above threw, because every exception is caught and
      // only traced.
      base.DeleteItem(sTimeStamp);
    }

    /// <summary>
    /// Destructive method under consideration of condition if BLOB has a link to many containers then does not delete its parts or the linked child BLOB or PDF files.
    /// </summary> 

    public void DeleteFileParts() {
      // Only parts not shared with another container are returned, so parts still linked elsewhere
      // are kept.
      string sParts = ExclusiveChildren("BLOBPART", "BBLOBPART");

      if (sParts.Length > 0) {
        string[] sPart = sParts.Split(',');
        for (int i = 0; i < sPart.Length; i++) {
          if (sPart[i].Length > 0) {
            sPart[i] = sPart[i].Replace("'", "");
            var blobPart = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sPart[i], Application, "BLOBPART");
            if (Application.Config.DeleteFiles) {
              blobPart.DestroyItem();
            }
            else {
              blobPart.DeleteItem();
            }
          }
        }
      }
    }

    /// <summary>
    /// Clears the upload flag BOL1 on all live parts of this blob. Returns the number of rows
    /// changed, or -1 when the update threw.
    /// </summary>
    public int ResetFilePartsUploadStatus() {
      try {
        int iAmountOfFilePartsChange = 0;
        string sQueryToUpdateFileParts = string.Format("UPDATE ITEM SET BOL1 = NULL WHERE IT_PARENT_KEY={0} AND ITEMTYPE_KEY='BLOBPART' AND ITEM_DELETED IS NULL ", Application.DataConn.SqlEncode(ItemKey));
        iAmountOfFilePartsChange = Application.DataConn.SqlExec(sQueryToUpdateFileParts, Db.Index.PRIM_33);
        return iAmountOfFilePartsChange;
      }

      catch (Exception ex) {
        Trace.WriteLine(ex);
      }

      return -1;
    }
    #endregion

    /// <summary>
    /// Perform the actual delete operations that are configured to take place in symbolic linked BLOB scenarios.
    /// The sSymlinks.Length float greater than 0 indicates a BLOB deletion. ItemKey of deleted BLOB will not exist after running this method.
    /// </summary>
    /// <param name="sSymlinks">Array of ItemKey for all symbolic link BLOB. Call GetRelItemKeys(BLOB, "SYMLINK", true); with bSymLinks = true as optional parameter to get array</param>
    private void MakeSymLinkAsTargetBlob(string[] sSymlinks) {
      try {
        string sTargetItemKey = string.Empty;
        string sUtcTimestamp = Application.DataConn.DateToSql(System.DateTime.Now, true);
        IGaltaNiaBlob diTargetBlob = null;
        if (sSymlinks != null && sSymlinks.Length > 0) {
          // The first symlink becomes the new owner. Clearing its ITEMTYPE_KEY2 makes it a real
          // blob instead of a pointer.
          sTargetItemKey = sSymlinks[0];
          diTargetBlob = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sTargetItemKey, Application, BLOB) as IGaltaNiaBlob;
          if (diTargetBlob != null && diTargetBlob.Exists) {
            diTargetBlob.ItemDataRow["ITEMTYPE_KEY2"] = string.Empty;
            diTargetBlob.Commit();
            if (sSymlinks.Length > 1) {
              // Update all symlinks except for the target blob and point them to the target blob 
              StringCollection paramItemKeys = new StringCollection();
              // On MSSQL the key filter is split into batches of 1000 keys; other providers put
              // all keys in one filter.
              int batchSize = Application.DataConn.DbType == Db.DbProvider.MSSQL ? 1000 : int.MaxValue;
              for (int j = 1; j < sSymlinks.Length; j++) {
                paramItemKeys.Add(Application.DataConn.SqlEncode(sSymlinks[j]));
              }
              string itemQueryFilter =
                  DornenoGlobal.GetFilterQueryFromKeyBatch(
                      paramItemKeys,
                      batchSize,
                      "ITEM_KEY",
                      DornenoGlobal.FilterQueryOperator.Or,
                      string.Empty);
              // The same key filter is used on ITEMREL by renaming the column it tests.
              string relQueryFilter = itemQueryFilter.Replace("ITEM_KEY", "CHILD_KEY");

              // Remove previous pointer to target blob
              Application.DataConn.SqlExec("UPDATE ITEM SET ITEMTYPE_KEY2 = " + Application.DataConn.SqlEncode(sTargetItemKey) + " WHERE " + itemQueryFilter + " AND ITEMTYPE_KEY = 'BLOB' AND ITEMTYPE_KEY2 IS NOT NULL", Db.Index.PRIM_35);

              // Symlink blobs (IN links) by pointing them to target blob
              Application.DataConn.SqlExec("UPDATE ITEMREL SET PARENT_KEY = " + Application.DataConn.SqlEncode(sTargetItemKey) +
                " WHERE " + relQueryFilter + " AND PARENT_TYPE ='BLOB' AND RELTYPE_KEY = 'SYMLINK'", Db.Index.PRIM_29);

            }

            // Remove symlinks (IN links) to target blob
            Application.DataConn.SqlExec("UPDATE ITEMREL SET ITEMREL_DELETED = " + sUtcTimestamp + " WHERE CHILD_KEY = " + Application.DataConn.SqlEncode(sTargetItemKey) + " AND PARENT_TYPE ='BLOB' AND RELTYPE_KEY = 'SYMLINK'", Db.Index.PRIM_29);

            // Update OUT links as the original parent of the deleted blob is deleted now
            if (OriginalFileIsScan) {
              Application.DataConn.SqlExec("UPDATE ITEM SET IT_PARENT_KEY = " + Application.DataConn.SqlEncode(sTargetItemKey) +
                " WHERE IT_PARENT_KEY = " + Application.DataConn.SqlEncode(this.ItemKey) + " AND ITEMTYPE_KEY = 'SCAN'", Db.Index.PRIM_33);

              Application.DataConn.SqlExec("UPDATE ITEMREL SET PARENT_KEY = " + Application.DataConn.SqlEncode(sTargetItemKey) +
               " WHERE PARENT_KEY = " + Application.DataConn.SqlEncode(this.ItemKey) +
               " AND CHILD_TYPE = 'SCAN' AND RELTYPE_KEY = 'BLOBSCAN'", Db.Index.PRIM_15);
            }
          }
        }
      }
      catch (Exception ex) {
        Trace.WriteLine(ex);
      }
    }

    #region Move and PDF
    /// <summary>
    /// Moves the blob to a new parent and moves its physical file along to the folder of the new parent.
    /// </summary>
    /// <param name="sNewParentKey">The new parent item key.</param>
    /// <param name="sParentType">The item type of the new parent.</param>
    /// <param name="sChildType">The item type of the moved item.</param>
    /// <param name="bRenumber">Indicates whether the items should be renumbered.</param>
    /// <returns>True upon success.</returns>
    public override bool MoveItem(string sNewParentKey, string sParentType, string sChildType, ref bool bRenumber) {
      bool bReturn = base.MoveItem(sNewParentKey, sParentType, sChildType, ref bRenumber);
      try {
        if (bReturn) {
          // The old path must be read before SUBJECT1 and SUBJECT2 are changed, because
          // GetFileName derives the path from them.
          string sOldFileName = GetFileName();
          string sBookKey = Application.Item.GetParentContFromKey(ItemKey, BLOB);
          string sFolderName = string.Empty;
          if (sBookKey.Length > 0) {
            sFolderName = Application.Item.GetFileFolderNameForBook(sBookKey, false);
          }
          // The file folder follows the containing book; with no book, SUBJECT1 becomes empty.
          ItemDataRow["SUBJECT1"] = sFolderName;
          ItemDataRow["SUBJECT2"] = GetDefaultFileName(System.IO.Path.GetExtension(GetFileName()));
          Commit();
          string sNewFileName = GetFileName();
          // The record is committed before the file moves. If the move throws, the record already
          // points at the new path and false is returned.
          System.IO.File.Move(sOldFileName, sNewFileName);
        }
      }
      catch (Exception ex) {
        Trace.WriteLine(ex);
        bReturn = false;
      }
      return bReturn;
    }

    /// <summary>
    /// Returns the parent item key; for images the parent is looked up through the IMG relation.
    /// </summary>
    public override string ParentItem {
      get {
        // Images have no direct parent, so their parent comes from the primary IMG% relation. The
        // result is stored in m_sParentItem, which the base getter is expected to return from then
        // on.
        if (string.IsNullOrEmpty(base.ParentItem)) {
          string sSql = "SELECT PARENT_KEY FROM ITEMREL WHERE CHILD_KEY=" + Application.DataConn.SqlEncode(ItemKey)
            + " AND RELTYPE_KEY LIKE 'IMG%' AND PRIMARY_REL='1'"
            + (AllowDeleted ? string.Empty : " AND ITEMREL_DELETED IS NULL");
          m_sParentItem = Application.DataConn.SqlFirstString(sSql, Db.Index.PRIM_29);
        }
        return m_sParentItem;
      }
      set {
        base.ParentItem = value;
      }
    }

    /// <summary>
    /// Returns a stream with the PDF representation of this blob, or null when no PDF could be made.
    /// </summary>
    public Stream GetPdfStream() {
      // A scan whose PDF is missing or outdated is rebuilt first, so the file opened below is
      // current.
      if (IsScan && !ScanPdfExists) {
        ToPDF();
      }
      if (HasPDF || IsScan) {
        return new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
      }
      // An empty result from the convert call is taken to mean a conversion was queued. Completion
      // is then polled through BOL8 every 250 ms, up to 240 tries, which is about 60 seconds,
      // before giving up with an exception.
      if (string.IsNullOrEmpty(DornenoGlobal.SendCallToConvertToPdf(Application, ItemKey, string.Empty, Application.User.UserName, false, false, false))) {
        int iMaxAttempts = 240;
        int iAttempts = 0;
        bool bConverted = false;
        while (!bConverted) {
          iAttempts++;
          if (iAttempts > iMaxAttempts) {
            throw new Exception("Pdf conversion not supported");
          }
          Thread.Sleep(250);
          bConverted = DornenoGlobal.ConvertNullToBool(Application.Item.QueryField("BOL8", ItemKey, false));
        }
        if (bConverted) {
          // Clears the cached file name so that FileName resolves again and points at the
          // converted PDF.
          m_sFileName = string.Empty;
          ItemDataRow["BOL8"] = bConverted;
          MemoryStream msPdf = new MemoryStream();
          // The converted file is copied into memory because it is deleted right after and BOL8 is
          // reset to '0'. Each call therefore converts again; the PDF is never kept.
          DornenoGlobal.CopyStream(new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), msPdf, true, false);
          msPdf.Position = 0L;
          DornenoFSO.DeleteFile(FileName);
          Application.DataConn.SqlExec("UPDATE ITEM SET BOL8 = '0' WHERE ITEM_KEY = " + Application.DataConn.SqlEncode(ItemKey));
          return msPdf;
        }
      }
      return null;
    }

    /// <summary>
    /// Returns true when an up to date PDF of this scan exists; an outdated PDF is removed.
    /// </summary>
    public bool ScanPdfExists {
      get {
        bool bExists = false;
        try {
          string sPdfFile = string.Empty;
          string sPdfTimestamp = string.Empty;
          string sItemTimestamp = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["ITEM_TIMESTAMP"]);
          if (Application.Config.DatabaseFileStorageEnabled) {
            if (DatabaseScan.ScanPages.Count > 0) {
              IDbFileStorageFileRepresentation frPdf = DatabaseScan.PDF;
              if (frPdf != null && frPdf.Exists) {
                bExists = true;
                sPdfTimestamp = DornenoGlobal.TimestampString(frPdf.CreationDate);
              }
            }
          }
          else {
            sPdfFile = FileName;
            if (System.IO.DornenoFso.FileExists(DscFile)) {
              bExists = System.IO.DornenoFso.FileExists(sPdfFile);
              if (bExists) {
                sPdfTimestamp = DornenoGlobal.TimestampString(System.IO.DornenoFso.GetLastWriteTime(sPdfFile));
              }
            }
          }
          // A PDF counts as current only when its timestamp string equals ITEM_TIMESTAMP. ToPDF
          // sets the file's last write time to ITEM_TIMESTAMP, so any later change to the item
          // makes the two differ and the PDF is rebuilt.
          if ((sPdfTimestamp.Length > 0 && string.Compare(sPdfTimestamp, sItemTimestamp) != 0) || Application.Config.IgnoreCachedPdfFilesOfScans) {
            bool bDeleted = false;
            // Database storage only marks the PDF as gone and has no file to delete, so the cached
            // PDF is treated as absent.
            if (Application.Config.DatabaseFileStorageEnabled) {
              bDeleted = true;
            }
            else {
              bDeleted = System.IO.DornenoFso.DeleteFile(sPdfFile);
            }
            if (!bDeleted) {
              Trace.WriteLine("Could not delete PDF (creation time " + sPdfTimestamp + "): " + sPdfFile);
            }
            else {
              bExists = false;
            }
          }
        }
        catch (Exception ex) {
          Trace.WriteLine(ex);
        }
        return bExists;
      }
    }

    /// <summary>
    /// Creates the PDF of this scan when it doesn't exist yet and optionally copies it to a local file.
    /// </summary>
    /// <param name="sLocalTargetFileName">Local file to copy the PDF to, or an empty string.</param>
    /// <returns>The path of the PDF, or an empty string upon failure.</returns>
    public string ToPDF(string sLocalTargetFileName) {
      // The target must be local because the PDF is copied there with a plain file copy.
      if (sLocalTargetFileName.Length > 0 && System.IO.DornenoFso.IsRemote(sLocalTargetFileName)) {
        throw new Exception("Cannot specify a remote file name as sLocalTargetFileName parameter");
      }
      string sPdfFile = string.Empty;
      try {
        string sItemTimestamp = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["ITEM_TIMESTAMP"]);
        bool bScanFound = false;
        string sDscFile = string.Empty;
        if (Application.Config.DatabaseFileStorageEnabled) {
          if (DatabaseScan.ScanPages.Count > 0) {
            bScanFound = true;
            sPdfFile = System.IO.Path.GetTempFileName();
          }
        }
        else {
          sPdfFile = FileName;
          sDscFile = DscFile;
          if (DornenoFSO.FileExists(sDscFile)) {
            bScanFound = true;
          }
        }
        if (!bScanFound) {
          Trace.WriteLine("DSC file does not exist on the server.");
        }
        // Reading ScanPdfExists can delete a stale PDF file, so on disk storage this check also
        // clears an outdated file before it is rebuilt.
        if (!ScanPdfExists) {
          // When another process or thread is already writing this PDF, nothing is written here;
          // the path is still returned and the caller gets whatever that writer produces.
          if (PdfaWriter.AlreadyCreatingPdf(sPdfFile, SLOW_TOPDF_TEST_SECONDS)) {
            Trace.WriteLine(string.Format("The file {0} is already being created by another process or thread.", System.IO.Path.GetFileName(sPdfFile)));
          }
          else {
            DataSet dsScans = new DataSet("ITEM");
            // Pages come back ordered by IT_SEQUENCE, so the PDF page order follows the scan
            // sequence and not insertion order.
            string sSql = "SELECT ITEM_KEY, NUM1, NUM2, SUBJECT2, NUM3 FROM ITEM WHERE IT_PARENT_KEY=" + Application.DataConn.SqlEncode(ItemKey)
              + " AND ITEMTYPE_KEY='SCAN' AND ITEM_DELETED IS NULL ORDER BY IT_SEQUENCE";
            Application.DataConn.SqlQuery(sSql, dsScans, "ITEM", Db.Index.PRIM_33);
            if (dsScans.Tables.Count > 0) {
              m_iTotalScanPages = dsScans.Tables[0].Rows.Count;
              if (m_iTotalScanPages > 0) {
                DataTable dtMarkings = GetScanMarkingsData(dsScans.Tables[0]);
                m_bSetPdfInfo = Application.Config.SetPdfInfo;
                DateTime dtStart = DateTime.Now;
                bool bPagesAdded = false;
                using (PdfaWriter pwPdf = new PdfaWriter(sPdfFile)) {
                  Application.Config.ConfigurePdfaWriter(pwPdf);
                  pwPdf.BeginDocument();
                  if (m_bSetPdfInfo) {
                    m_sScanSequenceMacro = GetScanSequenceMacro();
                  }
                  string sStatusMessage = Application.LoadString("SCANPDF_CONVERT_MSG").Replace("%2", m_iTotalScanPages.ToString());
                  int iProgress = 0;
                  ToPdfTestDelay();
                  for (int i = 0; i < dsScans.Tables[0].Rows.Count; i++) {
                    m_iCurrentScanPage = i + 1;
                    // This is the percentage of pages done; with 4 pages the progress goes 25, 50,
                    // 75, 100. m_iTotalScanPages is above zero here, so the division is safe.
                    iProgress = m_iCurrentScanPage * 100 / m_iTotalScanPages;
                    Application.Item.Status = sStatusMessage.Replace("%1", m_iCurrentScanPage.ToString());
                    Application.Item.SetProgress(iProgress);
                    DataRow drScan = dsScans.Tables[0].Rows[i];
                    sDscFile = DscFilePath(DornenoGlobal.ConvertNullAndTrim(drScan["SUBJECT2"]));
                    // A scan row whose SUBJECT2 gives no .DSC path falls back to the blob's own
                    // DSC file.
                    if (!sDscFile.EndsWith(".DSC")) {
                      sDscFile = DscFile;
                    }
                    string sText8 = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT8"]);
                    // A blob that was originally a scan and has TEXT8 filled always uses its own
                    // DSC file, even when the row gives a different one.
                    if (OriginalFileIsScan && !string.IsNullOrEmpty(sText8)) {
                      sDscFile = DscFile;
                    }
                    if (AddScanToPdf(pwPdf, drScan, sDscFile, dtMarkings, dsScans.Tables[0].Rows.Count)) {
                      bPagesAdded = true;
                    }
                  }
                  // EndDocument runs only when at least one page went in, so a run where every
                  // page failed leaves no finished document.
                  if (bPagesAdded) {
                    string sParentKey = ParentItem;
                    if (sParentKey.Length > 0) {
                      Application.Item.SetItemTimeStamp(sParentKey);
                    }
                    pwPdf.EndDocument();
                  }
                }
                // A PDF with no pages is never kept or signed; an empty string tells the caller
                // nothing was made.
                if (!bPagesAdded) {
                  Trace.WriteLine("Did not create PDF file: " + sPdfFile);
                  return string.Empty;
                }
                using (PDFSigningServiceClient scSigning = new PDFSigningServiceClient(Application)) {
                  scSigning.PDFSign(sPdfFile);
                }
                // The PDF's write time is copied from ITEM_TIMESTAMP so that ScanPdfExists later
                // sees matching timestamps and reuses this file. When the timestamp does not parse
                // to a date (MinValue), the file keeps its real write time and counts as stale on
                // the next check.
                if (DateTime.Compare(DornenoGlobal.TimestampToDate(sItemTimestamp), DateTime.MinValue) != 0) {
                  DornenoFSO.SetLastWriteTime(sPdfFile, DornenoGlobal.TimestampToDate(sItemTimestamp));
                }
                double dSeconds = Math.Round(DateTime.Now.Subtract(dtStart).TotalSeconds, 3);
                Trace.WriteLine("PDF file " + sPdfFile + " created in " + dSeconds.ToString() + " seconds.");
                // With database storage the PDF was built in a temp file; it is read into the
                // database, copied to the local target, and the temp file removed, so the returned
                // path no longer exists on disk.
                if (Application.Config.DatabaseFileStorageEnabled) {
                  DatabaseScan.ReadPDFFromDisk(sPdfFile, DornenoGlobal.TimestampToDate(sItemTimestamp));
                  if (sLocalTargetFileName.Length > 0) {
                    System.IO.DornenoFso.CopyFile(sPdfFile, sLocalTargetFileName, true);
                  }
                  System.IO.DornenoFso.DeleteFile(sPdfFile);
                }
              }
            }
          }
          if (sLocalTargetFileName.Length > 0 && System.IO.File.Exists(sPdfFile)) {
            System.IO.DornenoFso.CopyFile(sPdfFile, sLocalTargetFileName, true);
          }
        }
        else if (sLocalTargetFileName.Length > 0) {
          if (Application.Config.DatabaseFileStorageEnabled) {
            DatabaseScan.WritePDFToDisk(sLocalTargetFileName);
          }
          else {
            System.IO.DornenoFso.CopyFile(sPdfFile, sLocalTargetFileName, true);
          }
        }
        return sPdfFile;
      }
      catch (Exception ex) {
        Trace.Write(ex);
      }
      return "";
    }

    /// <summary>
    /// Delays the PDF creation when the description of the blob asks for a slow PDF creation test.
    /// </summary>
    private void ToPdfTestDelay() {
      // A blob whose TEXT1 begins with the slow-test description is delayed by 60 seconds. This
      // lets concurrent PDF creation be exercised.
      if (Application.Item.QueryField("TEXT1", ItemKey).StartsWith(SLOW_TOPDF_TEST_DESCRIPTION, StringComparison.OrdinalIgnoreCase)) {
        Trace.WriteLine(string.Format("Delaying scan ToPdf response for BLOB {0} by {1} seconds to test slow PDF creation ...", ItemKey, SLOW_TOPDF_TEST_SECONDS));
        Thread.Sleep(SLOW_TOPDF_TEST_SECONDS * 1000);
        Trace.WriteLine(string.Format("End of ToPdf delay for BLOB {0}", ItemKey));
      }
    }
    #endregion Move and PDF
  }
}
