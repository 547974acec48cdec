/*
 * Represents one stored form of a file version as a row in the FILEREPRESENTATION table, keyed by
 * FR_KEY, linking a parent file version to a DBinary that holds the content. Fields are read
 * lazily from the row that the base class fetches by primary key, and the related FileVersion and
 * DBinary objects are built on demand from the keys held in that row. Create builds a new instance
 * with a generated key, creates its DBinary first, then inserts the row, and removes the DBinary
 * again if the insert fails. Delete removes the DBinary before the row, and Dispose releases the
 * data connection through the base class together with the owned DBinary.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Dorneno.EvdaBex;
using Dorneno.EldeTra.Interfaces;
using Dorneno.DornenoApp;

namespace Dorneno.EldeTra
{
    internal class FileRepresentation : FileStorage, IFileRepresentationInternal
    {
        /// <summary>
        /// Resolves the parent key in order: the cached value, then the loaded FileVersion object's
        /// first primary key value, then the FR_FV_KEY column. If none yields a value it stays
        /// empty and the next read tries again, which queries the database again because DbDataRow
        /// re-fetches while no row exists.
        /// </summary>
        private string FileVersionKey
        {
            get
            {
                if (string.IsNullOrEmpty(m_sFileVersionKey))
                {
                    if (m_oFileVersion != null)
                    {
                        m_sFileVersionKey = m_oFileVersion.PrimaryKey[0].Value;
                    }
                    else if (DbDataRow != null)
                    {
                        m_sFileVersionKey = DornenoGlobal.ConvertNullAndTrim(DbDataRow[IFileRepresentationDBFields.FR_FV_KEY.ToString()]);                       
                    }
                }

                return m_sFileVersionKey;
            }
            set
            {
                m_sFileVersionKey = value;
            }
        }
        /// <summary>
        /// Same lookup order as FileVersionKey, using the DBinary object and the FR_DBIN_KEY
        /// column.
        /// </summary>
        private string DBinaryKey
        {
            get
            {
                if (string.IsNullOrEmpty(m_sDBinaryKey))
                {
                    if (m_oDBinary != null)
                    {
                        m_sDBinaryKey = m_oDBinary.PrimaryKey[0].Value;
                    }
                    else if (DbDataRow != null)
                    {
                        m_sDBinaryKey = DornenoGlobal.ConvertNullAndTrim(DbDataRow[IFileRepresentationDBFields.FR_DBIN_KEY.ToString()]);   
                    }
                }

                return m_sDBinaryKey;
            }
            set
            {
                m_sDBinaryKey = value;
            }
        }
        /// <summary>
        /// Opens the linked DBinary read-only as a file binary, but only once a key is known;
        /// otherwise it returns null, and callers such as Delete and the public DBinary property
        /// receive that null unchanged.
        /// </summary>
        private IDBinaryInternal DBinaryInternal
        {
            get
            {
                if (m_oDBinary == null && !string.IsNullOrEmpty(DBinaryKey))
                {
                    m_oDBinary = new DBinary(Config, DataConn, DBinaryKey, IDBinaryAccess.ReadOnly, IDBinaryType.File);
                }

                return m_oDBinary;
            }
            set
            {
                m_oDBinary = value;
            }
        }

        /// <summary>
        /// Zie : IFileRepresentationDB.CreationDate().
        /// </summary>
        public DateTime CreationDate
        {
            get
            {
                // DateTime.MinValue marks the date as not yet loaded, so a date already set by
                // Create is kept and not overwritten from the row.
                if (m_dtCreationDate == DateTime.MinValue && DbDataRow != null)
                {
                    m_dtCreationDate = DornenoGlobal.ConvertNullToDate(DbDataRow[IFileRepresentationDBFields.FR_CREATION_DATE.ToString()]);
                }

                return m_dtCreationDate;
            }
            private set
            {
                m_dtCreationDate = value;
            }
        }
             

        private DateTime m_dtCreationDate = DateTime.MinValue;

        #region IDbFileStorageFileRepresentation Members
        /// <summary>
        /// Zie : IFileRepresentationDB.Extension().
        /// </summary>
        public string Extension
        {
            get
            {
                // An empty extension is re-read from the FR_EXTENSION column on each access, since
                // emptiness is what marks it as not loaded.
                if (string.IsNullOrEmpty(m_sExtension) && DbDataRow != null)
                {
                    m_sExtension = DornenoGlobal.ConvertNullAndTrim(DbDataRow[IFileRepresentationDBFields.FR_EXTENSION.ToString()]);
                }

                return m_sExtension;
            }
            private set
            {
                m_sExtension = value;
            }
        }
            /// <summary>
            /// Zie: IFileRepresentation.ExtensionWithoutDot.
            /// </summary>
            public string ExtensionWithoutDot
            {
                get
                {
                    // Strips at most one leading dot: ".pdf" gives "pdf", "..x" gives ".x", and
                    // "pdf" or an empty value is returned as is.
                    if (!string.IsNullOrEmpty(Extension) && Extension[0] == '.')
                    {
                        return Extension.Substring(1);
                    }
                    else        // this extension doesn't start with a "." (can happen)
                    {
                        return Extension;
                    }
                }
            }
            #endregion

        private string m_sExtension = string.Empty;

        private DornenoGUID m_sFileVersionKey = string.Empty;     // The primary key of the related (parent) FILEVERSION.
        private DornenoGUID m_sDBinaryKey = string.Empty;
        private IFileVersionInternal m_oFileVersion;
        private IDBinaryInternal m_oDBinary;
        /// <summary>
        /// Builds the parent FileVersion from FileVersionKey the first time it is needed and caches
        /// it; Create assigns it directly, so a new representation needs no lookup.
        /// </summary>
        public IFileVersionInternal FileVersionInternal
        {
            get
            {
                if (m_oFileVersion == null && !string.IsNullOrEmpty(FileVersionKey))
                {
                    m_oFileVersion = new FileVersion(Config, DataConn, FileVersionKey);
                }

                return m_oFileVersion;
            }
            private set
            {
                m_oFileVersion = value;
            }
        }

        public IDbFileStorageFileVersion FileVersion
        {
            get
            {
                return FileVersionInternal;
            }
        }

        public IDbFileStorageDBinary DBinary
        {
            get
            {
                return DBinaryInternal;
            }
        }

        /// <summary>
        /// Initieert een FileRepresentation met de opgegeven PrimaryKey, indien deze geldig is. Is deze ongeldig, dan is deze instanti‰ring dat ook (Alle velden zullen leeg zijn).
        /// </summary>
        public FileRepresentation(IDbFileStorageConfig cfgFileStorage, IDornenoDataConn oDataConn, string sFileRepresentationKey)
            : this(cfgFileStorage, oDataConn, sFileRepresentationKey, null, null)
        {
        }
        /// <summary>
        /// Initieert een FileRepresentation met de opgegeven parameter waarden indien die geldig zijn. Indien ze ongeldig zijn, is deze
        /// instantieÎring dat ook (Alle velden zullen leeg zijn). 
        /// </summary>
        public FileRepresentation(IDbFileStorageConfig cfgFileStorage, IDornenoDataConn oDataConn, string sFileRepresentationKey, string sFileVersionKey, string sDBinaryKey)
            : base(cfgFileStorage, oDataConn, DBTable.FILEREPRESENTATION, IFileRepresentationDBFields.FR_KEY, sFileRepresentationKey)
        {
            // The parent key is stored only when a representation key was supplied; with an empty
            // representation key, sFileVersionKey is ignored.
            if (!string.IsNullOrEmpty(sFileRepresentationKey))
            {
                FileVersionKey = sFileVersionKey;
            }

            if (!string.IsNullOrEmpty(sDBinaryKey))
            {
                DBinaryKey = sDBinaryKey;
            }
        }
        ~FileRepresentation()
        {
            Dispose(false);
        }

        /// <summary>
        /// Base disposal runs first and disposes DataConn, then the owned DBinary is disposed,
        /// while the FileVersion is only dropped, not disposed. A call from the finalizer only
        /// marks the object disposed.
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

                        if (m_oDBinary != null)
                        {
                            m_oDBinary.Dispose();
                        }

                        m_oFileVersion = null;
                    }
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.Write(e);
                }

                IsDisposed = true;
            }
        }

        internal static IFileRepresentationInternal Create(IDbFileStorageConfig cfgFileStorage, IDornenoDataConn oDataConn, DateTime dtCreationDate, string sExtension, IFileVersionInternal oFileVersion)
        {
            // A null key makes the base class generate a new unique value, so the insert gets a
            // fresh FR_KEY.
            FileRepresentation fr = new FileRepresentation(cfgFileStorage, oDataConn, null);

            // The binary is created before the row because DBinaryKey, written by the insert, is
            // read from this object's primary key; if creation fails, Create returns null and
            // inserts nothing.
            IDBinaryInternal dbin = Dorneno.EldeTra.DBinary.Create(cfgFileStorage, oDataConn, IDBinaryType.File, sExtension);
            if (dbin != null)
            {
                fr.Extension = sExtension;
                fr.DBinaryInternal = dbin;
                fr.FileVersionInternal = oFileVersion;
                fr.CreationDate = dtCreationDate;

                // When the insert fails, the new DBinary is deleted and disposed, so no binary is
                // left behind without a representation row pointing at it.
                if (!fr.AddToDatabase())
                {
                    fr = null;

                    // add db failed, so cleanup DBinary that was added in Create()
                    ((IFileStorageInternal)dbin).Delete();
                    dbin.Dispose();
                }
            }
            else
            {
                fr = null;
            }
            return fr;
        }
        protected override bool AddToDatabase()
        {
            int iRet = -1;

            try
            {
                if (ValidatePrimaryKey())
                {
                    StringBuilder sbQuery = new StringBuilder();

                    sbQuery.Append("INSERT INTO " + DBTable.FILEREPRESENTATION.ToString());
                    sbQuery.Append(" ( " + DatabaseFields + ")");
                    // {0} is the ", " separator and {1} to {5} are the values, which must follow
                    // the column order in DatabaseFields. The parent key is quoted by hand, with
                    // single quotes doubled, and a null key becomes an empty string literal.
                    sbQuery.AppendFormat(" VALUES ( {1}{0}{2}{0}{3}{0}{4}{0}{5} )",
                        ", ",
                        DataConn.SqlEncode(PrimaryKey[0].Value),            // {1}
                        DataConn.SqlEncode(CreationDate),                      // {2}
                        DataConn.SqlEncode(Extension),                      // {3}
                        "'" + (FileVersionKey ?? string.Empty).Replace("'", "''") + "'",      //{4}
                        DataConn.SqlEncode(DBinaryKey)       //{5}
                        );

                    iRet = DataConn.SqlExec(sbQuery.ToString());
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }

            // Success means exactly one row was inserted; a failed key check or a caught exception
            // leaves iRet at -1, so the result is false.
            return (iRet == 1);
        }
        protected override bool Update()
        {
            // All four non-key columns are written on every update, so an in-memory change such as
            // the one from SetCreationDate is saved together with the current values of the other
            // columns.
            List<KeyValuePair<Enum, object>> kvpUpdateParameterList = new List<KeyValuePair<Enum, object>>();

            // Set the update parameters in the list.
            KeyValuePair<Enum, object> kvp = new KeyValuePair<Enum, object>(IFileRepresentationDBFields.FR_EXTENSION, Extension);
            kvpUpdateParameterList.Add(kvp);

            kvp = new KeyValuePair<Enum, object>(IFileRepresentationDBFields.FR_CREATION_DATE, CreationDate);
            kvpUpdateParameterList.Add(kvp);

            kvp = new KeyValuePair<Enum, object>(IFileRepresentationDBFields.FR_FV_KEY, FileVersionKey);
            kvpUpdateParameterList.Add(kvp);

            kvp = new KeyValuePair<Enum, object>(IFileRepresentationDBFields.FR_DBIN_KEY, DBinaryKey);
            kvpUpdateParameterList.Add(kvp);

            return Update(kvpUpdateParameterList);
        }
        /// <summary>
        /// The DBinary row is deleted before this row; if that fails, this row is kept, so the
        /// representation is not removed while its binary still exists.
        /// </summary>
        public override bool Delete()
        {
            bool bRet = true;

            if (!(DBinaryInternal as IFileStorageInternal).Delete())
            {
                bRet = false;
                System.Diagnostics.Trace.WriteLine("Deleting " + DBTable.DBINFILESTORAGE.ToString() + DBinary.PrimaryKey + " failed");
            }

            if (bRet)
            {
                // The base delete also reports success when the row is already gone, counting zero
                // remaining rows as deleted.
                bRet = base.Delete();
            }
            else
            {
                System.Diagnostics.Trace.WriteLine("Deleting " + Table.ToString() + PrimaryKey + " is skipped because the linked " + DBTable.DBINFILESTORAGE.ToString() + " has not been successfully deleted");
            }

            return bRet;
        }

        /// <summary>
        /// Changes the date in memory, then writes all columns; returns true only when exactly one
        /// row was updated.
        /// </summary>
        public bool SetCreationDate(DateTime dtCreationDate)
        {
            CreationDate = dtCreationDate;
            return Update();
        }
    }
}
