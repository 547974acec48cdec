/*
 * Keeps one stored document row in the DFILE table, keyed by its blob key, and tracks the
 * document's current version, its checked-out version and its version history. Version keys are
 * read lazily from the cached data row, and a version object is built from a key on first access.
 * The history is fetched once, newest first. Creating versions, check-out/check-in, locking and
 * rollback first change the in-memory fields and then call Update, which writes the lock and
 * version-key columns back together. Lock and check-out state is counted from the database on each
 * query rather than taken from the cached row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Diagnostics;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.EldeTra;
using Dorneno.EldeTra.Interfaces;

namespace Dorneno.EldeTra
{
  /// <summary>
  /// Represents a Document in the DornenoStorage-API
  /// </summary>
  public class DFile : Blob, IDFileInternal, IDbFileStorageDFile
  {
    #region fields

    /// <summary>
    /// Cached current version object, either built from CurrentFileVersionKey on first read or
    /// assigned directly through CurrentFileVersionInternal.
    /// </summary>
    private IFileVersionInternal m_fvCurrentFileVersion = null;

    private IFileVersionInternal m_fvCheckedOutVersion = null;

    /// <summary>
    /// Version history, newest first, excluding deleted versions and the checked-out version; null
    /// until the first read of FileVersionsInternal triggers FetchAllFileVersions.
    /// </summary>
    private List<IFileVersionInternal> m_lstFileVersions = null;

    /// <summary>
    /// Empty string means not loaded yet, so LockedBy rereads the data row for as long as this
    /// field stays empty.
    /// </summary>
    private string m_sLockedBy = string.Empty;

    /// <summary>
    /// DateTime.MinValue is the not-loaded sentinel for this field and for m_dtDeleted; while a
    /// field holds it, its getter rereads the data row.
    /// </summary>
    private DateTime m_dtLockedDate = DateTime.MinValue;

    private DateTime m_dtDeleted = DateTime.MinValue;

    /// <summary>
    /// An empty key means no version is known yet; the key getters then fall back to the cached
    /// version object or the data row.
    /// </summary>
    private DornenoGUID m_sCurrentFileVersionKey = (DornenoGUID)string.Empty;

    private DornenoGUID m_sCheckedOutVersionKey = (DornenoGUID)string.Empty;

    #endregion

    #region properties
    #region internal properties

    private IFileVersionInternal CurrentFileVersionInternal
    {
      get
      {
        // Builds the version only when a key is known, passing -1 for both version numbers,
        // whereas FetchAllFileVersions passes the numbers it read from the row.
        if (m_fvCurrentFileVersion == null && !string.IsNullOrEmpty(CurrentFileVersionKey))
        {
          m_fvCurrentFileVersion = new FileVersion(Config, DataConn, CurrentFileVersionKey, PrimaryKey[0].Value, -1, -1);
        }
        return m_fvCurrentFileVersion;
      }
      set
      {
        m_fvCurrentFileVersion = value;
        // Keeps the key in step with the object so that Update writes the right
        // DF_CURRENT_FILEVERSION_KEY; assigning null stores an empty key.
        CurrentFileVersionKey = value == null ? string.Empty : value.PrimaryKey[0].Value;
      }
    }

    private IFileVersionInternal CheckedOutFileVersionInternal
    {
      get
      {
        if (m_fvCheckedOutVersion == null && !string.IsNullOrEmpty(CheckedOutFileVersionKey))
        {
          m_fvCheckedOutVersion = new FileVersion(Config, DataConn, CheckedOutFileVersionKey, PrimaryKey[0].Value, -1, -1);
        }
        return m_fvCheckedOutVersion;
      }
      set
      {
        m_fvCheckedOutVersion = value;
        // Clearing the row column as well matters: the key getter treats an empty key as not
        // loaded and would otherwise read the old checked-out key back from the row.
        if (value == null)
        {
          CheckedOutFileVersionKey = string.Empty;
          DbDataRow[IDFileDBFields.DF_CHECKEDOUT_FILEVERSION_KEY.ToString()] = DBNull.Value;
        }
        else
        {
          CheckedOutFileVersionKey = value.PrimaryKey[0].Value;
        }
      }
    }

    /// <summary>
    /// Callers mutate this list in place (Create, CreateAndAddFileVersion, CheckIn,
    /// DeleteFileVersion, Rollback), so its order and contents are the version state that later
    /// calls see.
    /// </summary>
    private List<IFileVersionInternal> FileVersionsInternal
    {
      get
      {
        if (m_lstFileVersions == null)
        {
          // An empty query result is cached as an empty list, not null, so it is not fetched
          // again.
          m_lstFileVersions = FetchAllFileVersions();
        }
        return m_lstFileVersions;
      }
      set { m_lstFileVersions = value; }
    }

    private string CurrentFileVersionKey
    {
      get
      {
        // An empty key is treated as unknown. The getter tries the cached version object first and
        // then the data row, so after the setter stores an empty key the next read can still
        // return the row's value.
        if (string.IsNullOrEmpty(m_sCurrentFileVersionKey))
        {
          if (m_fvCurrentFileVersion != null)
          {
            m_sCurrentFileVersionKey = m_fvCurrentFileVersion.PrimaryKey[0].Value;
          }
          else if (DbDataRow != null)
          {
            m_sCurrentFileVersionKey = DornenoGlobal.ConvertNullAndTrim(DbDataRow[IDFileDBFields.DF_CURRENT_FILEVERSION_KEY.ToString()]);
          }
        }
        return m_sCurrentFileVersionKey;
      }
      set
      {
        m_sCurrentFileVersionKey = value;
      }
    }

    private string CheckedOutFileVersionKey
    {
      get
      {
        // Same fallback as CurrentFileVersionKey; the CheckedOutFileVersionInternal setter clears
        // the row column so that a null assignment stays empty here.
        if (string.IsNullOrEmpty(m_sCheckedOutVersionKey))
        {
          if (m_fvCheckedOutVersion != null)
          {
            m_sCheckedOutVersionKey = m_fvCheckedOutVersion.PrimaryKey[0].Value;
          }
          else if (DbDataRow != null)
          {
            m_sCheckedOutVersionKey = DornenoGlobal.ConvertNullAndTrim(DbDataRow[IDFileDBFields.DF_CHECKEDOUT_FILEVERSION_KEY.ToString()]);
          }
        }
        return m_sCheckedOutVersionKey;
      }
      set
      {
        m_sCheckedOutVersionKey = value;
      }
    }

    #endregion

    #region public properties

    public bool IsCheckedOut
    {
      get
      {
        // COUNT over a single column skips NULLs, so for this file's one row the result is 1 when
        // a checked-out key is stored and 0 when it is NULL; the query runs each time and ignores
        // the cached key.
        StringBuilder sbCommand = new StringBuilder();
        sbCommand.Append("SELECT COUNT(" + IDFileDBFields.DF_CHECKEDOUT_FILEVERSION_KEY.ToString() + ")"); //NON-NLS
        sbCommand.Append(" FROM " + Table.ToString()); //NON-NLS
        sbCommand.Append(GetWhereClauseOfPrimaryKey());
        return DataConn.SqlFirstNum(sbCommand.ToString()) == 1;
      }
    }

    public bool IsLocked
    {
      get
      {
        // Same counting rule applied to the lock date: 1 means a lock date is stored in the
        // database.
        StringBuilder sbCommand = new StringBuilder();
        sbCommand.Append("SELECT COUNT(" + IDFileDBFields.DF_LOCKED_DATE.ToString() + ")"); //NON-NLS
        sbCommand.Append(" FROM " + Table.ToString()); //NON-NLS
        sbCommand.Append(GetWhereClauseOfPrimaryKey());
        return DataConn.SqlFirstNum(sbCommand.ToString()) == 1;
      }
    }

    public string LockedBy
    {
      get
      {
        // Reloads from the row while empty; UnLock also clears the row column so that the cleared
        // value is not reloaded.
        if (string.IsNullOrEmpty(m_sLockedBy) && DbDataRow != null)
        {
          m_sLockedBy = DornenoGlobal.ConvertNullAndTrim(DbDataRow[IDFileDBFields.DF_LOCKED_BY.ToString()]);
        }
        return m_sLockedBy;
      }
      private set { m_sLockedBy = value; }
    }

    public DateTime LockedDate
    {
      get
      {
        if (m_dtLockedDate == DateTime.MinValue && DbDataRow != null)
        {
          m_dtLockedDate = DornenoGlobal.ConvertNullToDate(DbDataRow[IDFileDBFields.DF_LOCKED_DATE.ToString()]);
        }
        return m_dtLockedDate;
      }
      private set { m_dtLockedDate = value; }
    }

    public DateTime Deleted
    {
      get
      {
        if (m_dtDeleted == DateTime.MinValue && DbDataRow != null)
        {
          m_dtDeleted = DornenoGlobal.ConvertNullToDate(DbDataRow[IDFileDBFields.DF_DELETED.ToString()]);
        }
        return m_dtDeleted;
      }
      private set { m_dtDeleted = value; }
    }

    public bool IsDeleted
    {
      // True whenever any date other than the MinValue sentinel is held; MarkAsExisting resets it
      // to MinValue.
      get { return Deleted != DateTime.MinValue; }
    }

    public IDbFileStorageFileVersion CurrentFileVersion
    {
      get { return CurrentFileVersionInternal; }
    }

    public IDbFileStorageFileVersion CheckedOutFileVersion
    {
      get { return CheckedOutFileVersionInternal; }
    }

    public List<IDbFileStorageFileVersion> FileVersions
    {
      get
      {
        // Returns a new list on each call, so callers that add or remove entries do not change the
        // internal cache, although the version objects themselves are shared.
        List<IDbFileStorageFileVersion> lstFileVersions = new List<IDbFileStorageFileVersion>();
        lstFileVersions.AddRange(FileVersionsInternal.ToArray());
        return lstFileVersions;
      }
    }
    #endregion
    #endregion

    #region .ctors and dtor
    /// <summary>
    /// Only the table is set here; Init supplies the configuration, connection and blob key
    /// afterwards, giving the same state as the three-argument constructor.
    /// </summary>
    public DFile()
      : base(DBTable.DFILE)
    {
    }

    public void Init(IDbFileStorageConfig cfgFileStorage, IDornenoDataConn oDataConn, string sBlobKey)
    {
      Init(cfgFileStorage, oDataConn, IDFileDBFields.DF_BLOB_KEY, sBlobKey);
    }

    public DFile(IDbFileStorageConfig cfgFileStorage, IDornenoDataConn oDataConn, string sBlobKey)
      : base(cfgFileStorage, oDataConn, DBTable.DFILE, IDFileDBFields.DF_BLOB_KEY, sBlobKey)
    {
    }

    /// <summary>
    /// Runs with false, so Dispose only marks the object disposed and touches neither the base
    /// resources nor the version objects.
    /// </summary>
    ~DFile()
    {
      Dispose(false);
    }
    #endregion

    #region Dispose
    /// <summary>
    /// With bDisposing true, it disposes the base and then every cached version object. Any
    /// exception is traced and swallowed. IsDisposed is set even after a failure, so a second call
    /// does nothing.
    /// </summary>
    protected override void Dispose(bool bDisposing)
    {
      if (!IsDisposed)
      {
        try
        {
          if (bDisposing)
          {
            base.Dispose(true);
            if (m_fvCurrentFileVersion != null)
            {
              m_fvCurrentFileVersion.Dispose();
            }
            if (m_fvCheckedOutVersion != null)
            {
              m_fvCheckedOutVersion.Dispose();
            }
            if (m_lstFileVersions != null)
            {
              foreach (IFileVersionInternal fileVersion in m_lstFileVersions)
              {
                fileVersion.Dispose();
              }
            }
          }
        }
        catch (Exception e)
        {
          Trace.Write(e);
        }
        IsDisposed = true;
      }
    }
    #endregion

    #region private/internal methods

    /// <summary>
    /// Convenience overload that builds a new DFile for the key and hands it to the full Create.
    /// </summary>
    public static IDbFileStorageDFile Create(IDbFileStorageConfig cfgFileStorage, IDornenoDataConn oDataConn, string sBlobKey, string sExtension)
    {
      return Create(cfgFileStorage, oDataConn, sBlobKey, sExtension, new DFile(cfgFileStorage, oDataConn, sBlobKey));
    }

    /// <summary>
    /// The sequence is: insert the row, create the first version, link it as the current and only
    /// cached version, then Update to store the current key. If version creation or Update fails,
    /// the inserted row is deleted and null is returned; null also results when the passed object
    /// is not a DFile or the insert fails.
    /// </summary>
    public static IDbFileStorageDFile Create(IDbFileStorageConfig cfgFileStorage, IDornenoDataConn oDataConn, string sBlobKey, string sExtension, IDbFileStorageDFile oPassedDFile)
    {
      DFile oDFile = oPassedDFile as DFile;
      if (oDFile != null && oDFile.AddToDatabase())
      {
        IFileVersionInternal fvFileVersion = FileVersion.Create(cfgFileStorage, oDataConn, sExtension, oDFile);
        if (fvFileVersion != null)
        {
          oDFile.CurrentFileVersionInternal = fvFileVersion;
          List<IFileVersionInternal> lstFileVersions = new List<IFileVersionInternal>();
          lstFileVersions.Add(fvFileVersion);
          oDFile.FileVersionsInternal = lstFileVersions;
          if (!oDFile.Update())
          {
            oDFile.Delete();
            oDFile = null;
          }
        }
        else
        {
          oDFile.Delete();
          oDFile = null;
        }
      }
      else
      {
        oDFile = null;
      }

      return oDFile;
    }

    /// <summary>
    /// With version management off, a new row is made only for a check-out; otherwise the existing
    /// current version is returned as is. A DFile that does not exist yields null.
    /// </summary>
    private IFileVersionInternal CreateAndAddFileVersion(string sExtension, bool bCreateForCheckOut)
    {
      IFileVersionInternal fvFileVersion = null;
      if (Exists)
      {
        if (Config.UseVersionManagement | bCreateForCheckOut)
        {
          fvFileVersion = FileVersion.Create(Config, DataConn, sExtension, this);
          if (fvFileVersion != null)
          {
            if (bCreateForCheckOut)
            {
              // Copying the current LastModified lets CheckIn tell whether the checked-out copy
              // was changed. The copy is not added to FileVersionsInternal, matching
              // FetchAllFileVersions, which excludes the checked-out key.
              fvFileVersion.UpdateLastModified(CurrentFileVersion.LastModified);
              CheckedOutFileVersionInternal = fvFileVersion;
            }
            else
            {
              CurrentFileVersionInternal = fvFileVersion;
              // Inserting at index 0 keeps the newest-first order that GetSecondHighestFileVersion
              // relies on.
              FileVersionsInternal.Insert(0, fvFileVersion);
            }
            // If the DFile row cannot be updated, the new version row is deleted and null is
            // returned.
            if (!Update())
            {
              fvFileVersion.Delete();
              fvFileVersion = null;
            }
          }
        }
        else
        {
          fvFileVersion = CurrentFileVersionInternal;
        }
      }
      return fvFileVersion;
    }

    private bool MarkAsDeleted()
    {
      // Writes only the DF_DELETED column through Update(list), so the lock check in the
      // parameterless Update does not apply.
      Deleted = DateTime.Now;
      List<KeyValuePair<Enum, object>> lstDBValues = new List<KeyValuePair<Enum, object>>();
      KeyValuePair<Enum, object> kvpDeleted = new KeyValuePair<Enum, object>(IDFileDBFields.DF_DELETED, (object)Deleted);
      lstDBValues.Add(kvpDeleted);
      return Update(lstDBValues);
    }

    private bool MarkAsExisting()
    {
      // The row column is reset too; otherwise the Deleted getter, which rereads the row while the
      // field is MinValue, would bring the old deletion date back.
      Deleted = DateTime.MinValue;
      DbDataRow[IDFileDBFields.DF_DELETED.ToString()] = DateTime.MinValue;
      List<KeyValuePair<Enum, object>> lstDBValues = new List<KeyValuePair<Enum, object>>();
      KeyValuePair<Enum, object> kvpDeleted = new KeyValuePair<Enum, object>(IDFileDBFields.DF_DELETED, (object)Deleted);
      lstDBValues.Add(kvpDeleted);
      return Update(lstDBValues);
    }

    private IFileVersionInternal FindCachedFileVersion(string sFileVersionKey)
    {
      // Exact string match against the cached list only, so deleted or checked-out versions are
      // never found here.
      return FileVersionsInternal.Find(oFileVersion => oFileVersion.PrimaryKey[0].Value == sFileVersionKey);
    }

    private IFileVersionInternal FindCachedFileVersion(int iMajor, int iMinor)
    {
      return FileVersionsInternal.Find(oFileVersion => oFileVersion.Major == iMajor && oFileVersion.Minor == iMinor);
    }

    /// <summary>
    /// Strictly higher only: a greater major, or the same major with a greater minor. Compared
    /// against 2.1, the versions 3.0 and 2.3 match, while 2.1 and 1.9 do not.
    /// </summary>
    private List<IFileVersionInternal> FindCachedFileVersionsWithHigherVersionNumber(IFileVersionInternal oFileVersionToCompare)
    {
      return FileVersionsInternal.FindAll(
        oFileVersion => {
          bool bVersionNumberIsHigherOrEqual = false;
          bVersionNumberIsHigherOrEqual = oFileVersion.Major > oFileVersionToCompare.Major;
          if (!bVersionNumberIsHigherOrEqual)
            bVersionNumberIsHigherOrEqual = oFileVersion.Major == oFileVersionToCompare.Major && oFileVersion.Minor > oFileVersionToCompare.Minor;
          return bVersionNumberIsHigherOrEqual;
        }
        );
    }

    private List<IFileVersionInternal> FetchAllFileVersions()
    {
      List<IFileVersionInternal> lstFileVersions = new List<IFileVersionInternal>();
      // Fetch FileVersions
      StringBuilder sb = new StringBuilder();
      // Loads key and numbers for this file's versions that are not marked deleted, leaving out
      // the checked-out one, sorted by major and then minor, both descending; versions 1.0, 2.0
      // and 1.1 come back as 2.0, 1.1, 1.0.
      sb.Append("SELECT " + FileStorageUtil.GetCSVFromEnums(IFileVersionDBFields.FV_KEY, IFileVersionDBFields.FV_MAJOR, IFileVersionDBFields.FV_MINOR));
      sb.Append(" FROM " + DBTable.FILEVERSION);
      sb.Append(" WHERE " + IFileVersionDBFields.FV_DF_BLOB_KEY + " = " + DataConn.SqlEncode(PrimaryKey[0].Value));
      sb.Append(" AND " + IFileVersionDBFields.FV_VERSION_DELETED + " IS NULL");
      if (!string.IsNullOrEmpty(CheckedOutFileVersionKey))
      {
        sb.Append(" AND " + IFileVersionDBFields.FV_KEY + " <> " + DataConn.SqlEncode(CheckedOutFileVersionKey));
      }
      sb.Append(" ORDER BY " + IFileVersionDBFields.FV_MAJOR + " DESC");
      sb.Append(" , " + IFileVersionDBFields.FV_MINOR + " DESC");
      DataSet dsFileVersions = new DataSet();
      DataConn.SqlQuery(sb.ToString(), dsFileVersions, "AllFileVersions");
      if (dsFileVersions != null && dsFileVersions.Tables.Count > 0 && dsFileVersions.Tables[0].Rows.Count > 0)
      {
        foreach (DataRow dbRow in dsFileVersions.Tables[0].Rows)
        {
          string sFileVersionKey = DornenoGlobal.ConvertNullAndTrim(dbRow[IFileVersionDBFields.FV_KEY.ToString()]);
          int iMajor = DornenoGlobal.ConvertNullToInt32(dbRow[IFileVersionDBFields.FV_MAJOR.ToString()]);
          int iMinor = DornenoGlobal.ConvertNullToInt32(dbRow[IFileVersionDBFields.FV_MINOR.ToString()]);
          IFileVersionInternal fileVersion = new FileVersion(Config, DataConn, sFileVersionKey, PrimaryKey[0].Value, iMajor, iMinor);
          lstFileVersions.Add(fileVersion);
        }
      }
      return lstFileVersions;
    }

    /// <summary>
    /// Returns the IFileVersionInternal with the given key if it belongs to this DFile
    /// </summary>
    /// <param name="sFileVersionKey"></param>
    private IFileVersionInternal GetFileVersionInternal(string sFileVersionKey)
    {
      IFileVersionInternal fileVersionInternal;
      // A non-empty cache is the only source searched. With an empty or unfetched cache, the
      // version is loaded by key and kept only if its DFile equals this one.
      if (m_lstFileVersions != null && m_lstFileVersions.Count > 0)
      {
        fileVersionInternal = FindCachedFileVersion(sFileVersionKey);
      }
      else
      {
        fileVersionInternal = new FileVersion(Config, DataConn, sFileVersionKey);
        // Removed or changed file versions are not part of the object model
        if (!Equals(fileVersionInternal.DFile))
        {
          fileVersionInternal = null;
        }
      }
      return fileVersionInternal;
    }
    #endregion

    #region IDFileInternal members
    /// <summary>
    /// Adds an entry to the database and thus commits object 
    /// </summary>
    /// <returns>True if adding entry succeeded, False otherwise</returns>
    protected override bool AddToDatabase()
    {
      // Starts at -1, so an invalid key or an exception (traced) gives false; only exactly one
      // affected row counts as success.
      int iStatus = -1;
      if (ValidatePrimaryKey())
      {
        try
        {
          StringBuilder sbCommand = new StringBuilder();
          sbCommand.Append("INSERT INTO " + DBTable.DFILE);
          sbCommand.Append(" ( " + FileStorageUtil.GetCSVFromEnums(IDFileDBFields.DF_BLOB_KEY, IDFileDBFields.DF_CURRENT_FILEVERSION_KEY) + ")");
          // The format places the ", " separator between the two encoded values. When called from
          // Create, the current version key is still empty at this point.
          sbCommand.AppendFormat(" VALUES ( {1}{0}{2} )", ", ", DataConn.SqlEncode(PrimaryKey[0].Value), DataConn.SqlEncode(CurrentFileVersionKey));
          iStatus = DataConn.SqlExec(sbCommand.ToString());
        }
        catch (Exception e)
        {
          Trace.Write(e);
        }
      }
      return iStatus == 1;
    }

    /// <summary>
    /// Updates all object members in the database and thus commits all changes
    /// </summary>
    protected override bool Update()
    {
      bool bSuccess = false;
      if (Exists)
      {
        // Writes only when no lock is stored, the lock has no user, or the logged-on user holds
        // it; otherwise, or when the row does not exist, nothing is written and false is returned.
        if (!IsLocked || string.IsNullOrEmpty(LockedBy) || LockedBy == Config.LoggedOnUser)
        {
          List<KeyValuePair<Enum, object>> lstChangedFields = new List<KeyValuePair<Enum, object>>();
          // All four columns are written on each call, so the in-memory values replace the stored
          // ones; after CheckIn, for example, the empty checked-out key clears the column.
          lstChangedFields.Add(new KeyValuePair<Enum, object>(IDFileDBFields.DF_LOCKED_BY, LockedBy));
          lstChangedFields.Add(new KeyValuePair<Enum, object>(IDFileDBFields.DF_LOCKED_DATE, LockedDate));
          lstChangedFields.Add(new KeyValuePair<Enum, object>(IDFileDBFields.DF_CURRENT_FILEVERSION_KEY, CurrentFileVersionKey));
          lstChangedFields.Add(new KeyValuePair<Enum, object>(IDFileDBFields.DF_CHECKEDOUT_FILEVERSION_KEY, CheckedOutFileVersionKey));
          bSuccess = Update(lstChangedFields);
        }
      }
      return bSuccess;
    }

    public bool DeleteEntity()
    {
      bool bSuccess = true;
      // With MarkAsDeleted configured, the row is only flagged. Otherwise every version is deleted
      // first, continuing past failures, and the DFile row is removed only if all of them
      // succeeded, so a failure leaves the row in place.
      if (Config.MarkAsDeleted)
      {
        bSuccess = MarkAsDeleted();
      }
      else
      {
        foreach (IFileVersionInternal fileVersion in FileVersions)
        {
          if (!((IFileStorageInternal)fileVersion).Delete())
          {
            bSuccess = false;
            Trace.WriteLine("Deleting " + DBTable.FILEVERSION + fileVersion.PrimaryKey + " failed");
          }
        }
        if (bSuccess)
        {
          bSuccess = base.Delete();
        }
        else
        {
          Trace.WriteLine("Deleting " + Table + PrimaryKey + " is skipped because not all child " + DBTable.FILEVERSION + "s have been successfully deleted");
        }
      }
      return bSuccess;
    }

    public bool RestoreEntity()
    {
      // Only clears the deletion flag; versions removed by a hard delete are not brought back.
      return MarkAsExisting();
    }
    #endregion

    #region IDFile members

    public IDbFileStorageFileVersion GetFileVersion(string sFileVersionKey)
    {
      return GetFileVersionInternal(sFileVersionKey);
    }

    public IDbFileStorageFileVersion GetFileVersion(int iMajor, int iMinor)
    {
      // Searches only the cached history, fetched on first use, and has no database fallback,
      // unlike the key-based overload.
      return FindCachedFileVersion(iMajor, iMinor);
    }

    public IDbFileStorageFileVersion GetHighestFileVersion()
    {
      // Returns the current version, which rollback and check-in keep as the top of the history.
      return CurrentFileVersionInternal;
    }

    public IDbFileStorageFileVersion GetSecondHighestFileVersion()
    {
      IFileVersionInternal fileVersion = null;
      // Index 1 of the newest-first list; with fewer than two versions the result is null.
      if (FileVersionsInternal != null && FileVersionsInternal.Count > 1)
      {
        fileVersion = FileVersionsInternal[1];
      }
      return fileVersion;
    }

    /// <summary>
    /// Creates a new FileVersion based on the extension of the current file version
    /// </summary>
    /// <returns></returns>
    public IDbFileStorageFileVersion CreateAndAddFileVersion()
    {
      // Needs a current version with a default representation; without one, the property access
      // throws.
      return CreateAndAddFileVersion(CurrentFileVersionInternal.DefaultFileRepresentation.Extension);
    }

    public IDbFileStorageFileVersion CreateAndAddFileVersion(string sExtension)
    {
      return CreateAndAddFileVersion(sExtension, false);
    }

    // This method will remove the IFileVersionInternal from the list if it belongs to this DFile
    public bool DeleteFileVersion(string sFileVersionKey)
    {
      // Looks in the cache first, then loads by key and checks ownership. The version is removed
      // from the cache only after its delete succeeds.
      bool bSuccess = false;
      IFileVersionInternal fileVersionToBeDeleted = null;
      if (FileVersionsInternal != null && FileVersionsInternal.Count > 0)
      {
        fileVersionToBeDeleted = FindCachedFileVersion(sFileVersionKey);
      }
      if (fileVersionToBeDeleted == null)
      {
        fileVersionToBeDeleted = new FileVersion(Config, DataConn, sFileVersionKey);
        if (!Equals(fileVersionToBeDeleted.DFile))
        {
          fileVersionToBeDeleted = null;
        }
      }
      if (fileVersionToBeDeleted != null)
        bSuccess = fileVersionToBeDeleted.Delete();

      if (bSuccess)
      {
        FileVersionsInternal.Remove(fileVersionToBeDeleted);
      }

      return bSuccess;
    }

    public CheckInOutStatus CheckOut()
    {
      // The already-checked-out test reads the stored column, and success is confirmed by counting
      // again after Update rather than trusting the cached key.
      CheckInOutStatus result = CheckInOutStatus.NONE;
      // Check if a file-version is already checked out?
      if (IsCheckedOut)
      {
        // File is already checked out
        result = CheckInOutStatus.CHECKOUT_WARNING_ALREADY_CHECKEDOUT;
      }
      else
      {
        // Make a copy of the current file version and assign it as checked-out
        CheckedOutFileVersionInternal = CreateAndAddFileVersion(CurrentFileVersion.DefaultFileRepresentation.Extension, true);
        // Add file representations of the current file version to the checked-out file version
        CurrentFileVersion.DefaultFileRepresentation.DBinary.CopyTo(CheckedOutFileVersion.DefaultFileRepresentation.DBinary);
        // Update the Blob with the checked-out modifications
        result = Update() && IsCheckedOut ? CheckInOutStatus.OK_CHECKOUT : CheckInOutStatus.SERVER_ERROR;
      }
      // Returns the warning, OK_CHECKOUT, or SERVER_ERROR when the database does not show a
      // checked-out key afterwards.
      return result;
    }

    public CheckInOutStatus CheckIn()
    {
      CheckInOutStatus result = CheckInOutStatus.NONE;
      // Check whether the file-version is not checked in?
      if (!IsCheckedOut)
      {
        // File is already checked in
        result = CheckInOutStatus.CHECKIN_WARNING_NOT_CHECKEDOUT;
      }
      else
      {
        // Get the checked out file version from the blob
        IFileVersionInternal fvFileVersion = CheckedOutFileVersionInternal;
        // Now update the checked-out file-version with the new major version number
        int iMajor = CurrentFileVersion.Major + 1; // Next Major version number
        // The new number is one major above the current version with minor 0; for a current
        // version 3.2, the checked-in version becomes 4.0.
        int iMinor = 0; // First Minor version number
        // Only increment the version numbers when the last-modified changed
        bool bSetVersionNumberSucceeded = true;
        // LastModified was copied from the current version at check-out, so a copy that was not
        // modified becomes current without being renumbered.
        if (CheckedOutFileVersion.LastModified.CompareTo(CurrentFileVersion.LastModified) != 0)
        {
          bSetVersionNumberSucceeded = fvFileVersion.SetVersionNumber(iMajor, iMinor);
        }
        if (bSetVersionNumberSucceeded)
        {
          // Reset the checked-out file-version to nothing
          CheckedOutFileVersionInternal = null;
          // Add the checked-in file-version to the Blob as the new current
          CurrentFileVersionInternal = fvFileVersion;
          // The version was left out of the cache while checked out, so it enters the history only
          // here, at the front.
          FileVersionsInternal.Insert(0, fvFileVersion); // Inserts at the very beginning
          // Update the Blob with the checked-in modifications
          result = Update() ? CheckInOutStatus.OK_CHECKIN : CheckInOutStatus.INCONSISTENT_CHECKIN;
        }
        else
        {
          // Renumbering failed, so the checked-out and current versions stay as they were.
          result = CheckInOutStatus.INCONSISTENT_CHECKIN;
        }
      }
      return result;
    }

    public LockStatus Lock()
    {
      LockStatus result = LockStatus.NONE;
      // Any existing lock, including one held by the same user, returns the warning without
      // writing.
      if (IsLocked)
      {
        result = LockStatus.WARNING_ALREADY_LOCKED;
      }
      else
      {
        // Set in memory first; Update writes them and IsLocked then confirms from the database.
        LockedBy = Config.LoggedOnUser;
        LockedDate = DateTime.Now;
        result = Update() && IsLocked ? LockStatus.OK_LOCK : LockStatus.SERVER_ERROR;
      }
      return result;
    }

    public LockStatus UnLock()
    {
      LockStatus result = LockStatus.NONE;
      if (!IsLocked)
      {
        // File was not locked
        result = LockStatus.WARNING_NOT_LOCKED;
      }
      else if (!string.IsNullOrEmpty(LockedBy) && LockedBy != Config.LoggedOnUser)
      {
        // Only the lock's own user (or a lock without a user) may unlock, as Update checks.
        result = LockStatus.INCONSISTENT_LOCK;
      }
      else
      {
        LockedBy = string.Empty;
        LockedDate = DateTime.MinValue;
        // The row columns are cleared too, so the getters cannot reload the old lock values.
        DbDataRow[IDFileDBFields.DF_LOCKED_BY.ToString()] = DBNull.Value;
        DbDataRow[IDFileDBFields.DF_LOCKED_DATE.ToString()] = DBNull.Value;
        // Success needs both a successful write and the database no longer showing a lock date.
        result = Update() && !IsLocked ? LockStatus.OK_UNLOCK : LockStatus.INCONSISTENT_LOCK;
      }
      return result;
    }

    public RollbackStatus Rollback(string sFileVersionKey)
    {
      // An unknown or foreign key resolves to null, which the overload reports as
      // INVALID_PARAMETER.
      IFileVersionInternal fileVersionToRollback = GetFileVersionInternal(sFileVersionKey);
      return Rollback(fileVersionToRollback);
    }

    public RollbackStatus Rollback(IDbFileStorageFileVersion fvToRollbackTo)
    {
      RollbackStatus rollbackResult = RollbackStatus.NONE;

      // A version that does not implement IFileVersionInternal becomes null and is rejected like a
      // missing one.
      IFileVersionInternal fvtFileVersionToRollbackTo = fvToRollbackTo as IFileVersionInternal;

      // Test whether we can rollback
      if (fvtFileVersionToRollbackTo == null || !fvtFileVersionToRollbackTo.Exists)
      {
        rollbackResult = RollbackStatus.INVALID_PARAMETER;
      }
      else if (CurrentFileVersionInternal.CompareTo(fvtFileVersionToRollbackTo) == 0)
      {
        rollbackResult = RollbackStatus.NOTHING_TO_ROLLBACK;
      }
      else
      {
        // Get all the file versions with a higher version number as the fvFileVersionQuery
        List<IFileVersionInternal> lstFileVersionsToDelete = FindCachedFileVersionsWithHigherVersionNumber(fvtFileVersionToRollbackTo);
        // Delete all the file versions with a higher version number as the fvFileVersionQuery
        foreach (IFileVersionInternal fv in lstFileVersionsToDelete)
        {
          if (!fv.Delete())
          {
            rollbackResult = RollbackStatus.INCONSISTENT_ROLLBACK;
            Trace.WriteLine("While processing Rollback to " + fvtFileVersionToRollbackTo.PrimaryKey +
                ", the following File Version with higher version number could not be deleted: " + fv.PrimaryKey);
            break;  // Exit trying to loop any further
          }
          // A failed removal from the cache is only traced and does not change the result.
          if (!FileVersionsInternal.Remove(fv))
          {
            Trace.WriteLine("Following File Version with higher version could not be deleted from the internal list: " + fv.PrimaryKey);
          }
        }
        // Check whether all went OK and no error has been generated?
        if (rollbackResult != RollbackStatus.INCONSISTENT_ROLLBACK)
        {
          // Assign the current file-version to the blob
          CurrentFileVersionInternal = fvtFileVersionToRollbackTo;
          // Update the blob with the new current file version
          rollbackResult = Update() ? RollbackStatus.OK : RollbackStatus.INCONSISTENT_ROLLBACK;
        }
      }

      return rollbackResult;
    }
    #endregion

    #region Read/Write methods

    #region Default
    public bool ReadFromDiskToDefault(string sFilePathToReadFrom)
    {
      bool bOk = false;
      if (!string.IsNullOrEmpty(sFilePathToReadFrom))
      {
        // Initialize a file-version where we can store our data to
        IDbFileStorageFileVersion fvFileVersion = null;
        // The logged-on user overwrites a version they created; anyone else gets a new version, or
        // the current one again when version management is off.
        if (Config.LoggedOnUser == CurrentFileVersionInternal.VersionCreator)
        {
          fvFileVersion = CurrentFileVersionInternal;
        }
        else
        {
          fvFileVersion = CreateAndAddFileVersion(CurrentFileVersionInternal.DefaultFileRepresentation.Extension);
        }
        // Open a default file representation
        if (fvFileVersion != null)
        {
          IDbFileStorageDBinary dbDBinary = fvFileVersion.DefaultFileRepresentation.DBinary;
          // The access mode is set on the default representation's binary before it reads the file
          // into it; an empty path or a missing version returns false.
          dbDBinary.AccessMode = IDBinaryAccess.ACCESS_READ;

          bOk = dbDBinary.ReadFromDisk(sFilePathToReadFrom);
        }
      }
      else
      {
        Trace.WriteLine("FilePath specified to read from is NULL or empty.");
      }
      return bOk;
    }

    public bool CreateBlankFile(string sTargetFile)
    {
      bool created = false;
      try
      {
        // Path.GetExtension keeps the dot, so "report.docx" gives ".docx" and a name without an
        // extension gives an empty string. A non-null binary counts as success; any exception is
        // traced and gives false.
        created = CurrentFileVersionInternal.CreateAndAddFileRepresentation(System.IO.Path.GetExtension(sTargetFile), true).DBinary !=null ;
      }
      catch (Exception e)
      {
        Trace.WriteLine(e);
      }
      return created;
    }

    public bool WriteDefaultToDisk(string sFilePathToWrite)
    {
      bool bOk = false;
      if (!string.IsNullOrEmpty(sFilePathToWrite))
      {
        // Always exports the current version's default representation; an empty path returns false
        // without touching it.
        IDbFileStorageDBinary dbDBinary = CurrentFileVersionInternal.DefaultFileRepresentation.DBinary;
        dbDBinary.AccessMode = IDBinaryAccess.ACCESS_WRITE;
        bOk = dbDBinary.WriteToDisk(sFilePathToWrite);
      }
      else
      {
        Trace.WriteLine("FilePath specified to write to is NULL or empty.");
      }
      return bOk;
    }

    #endregion
    #endregion
  }
}
