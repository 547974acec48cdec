using System;
using System.Collections.Generic;
using System.Text;
using Dorneno.DornenoApp;
using System.Data;       // For the data classes
using Dorneno.EvdaBex;
using Dorneno.EldeTra.Interfaces;

namespace Dorneno.EldeTra
{
    /// <summary>
    /// Base abstracte implementatie van IDbFileStorageFileStorage, welke het gemeenschappelijke interface voor FileRepresenation, FileVerion en FileStorage vormt.
    /// </summary>
    public abstract class FileStorage : IFileStorageInternal
    {
        #region "ABSTRACTE METHODEN. MOETEN GEIMPLEMENTEERD WORDEN DOOR DE CONCRETE FILESTORAGE CLASS"
        /// <summary>
        /// Slaat alle relevante tabelkollommen op in de database. 
        /// </summary>
        protected abstract bool AddToDatabase();
        /// <summary>
        /// Slaat aanpassingen ('Updates') die gemaakt zijn in het geheugen op in de Database.
        /// </summary>
        protected abstract bool Update(); 
        #endregion

        #region PROTECTED PROPERTIES
        /// <summary>
        /// Base for objects that each map to one row of one table. The row is identified by the
        /// primary key container and read on demand through DataConn.
        /// </summary>
        private bool m_bDisposed = false;


        /// <summary>
        /// Derived classes set this at the end of their own Dispose, so that base and derived
        /// cleanup each run only once.
        /// </summary>
        protected bool IsDisposed 
        { 
            get 
            { 
                return m_bDisposed; 
            } 
            set
            {
                m_bDisposed = value;
            }
        }
        // Runtime configuration settings
        private IDbFileStorageConfig m_cfgFileStorage;
        protected IDbFileStorageConfig Config
        {
            get
            {
                return m_cfgFileStorage;
            }
            set
            {
                m_cfgFileStorage = value;
            }
        }

        /// <summary>
        /// Het object dat beschikt over de data connectie, waarmee Queries en opdrachten naar de database worden gestuurd.
        /// </summary>
        private IDornenoDataConn m_oDataConn;
        protected IDornenoDataConn DataConn
        {
            get
            {
                return m_oDataConn;
            }
            set
            {
                m_oDataConn = value;
            }
        }


        /// <summary>
        /// Bevat de naam van de object tabel, mbt het object waar deze klasse abstractie voor vormt.
        /// </summary>
        private readonly DBTable m_dbtTable;
        protected DBTable Table
        {
            get
            {
                return m_dbtTable;
            }
        }

        private string m_sDatabaseFields;
        // Bevat de strings met alle velden, die voorkomen in de databasetabel van dit FileStorage-type.
        protected string DatabaseFields
        {
            get
            {
                // Computed once and cached. ExcludedDatabaseFieldsArray must therefore be set
                // before the first read, or it has no effect.
                if (string.IsNullOrEmpty(m_sDatabaseFields))
                {
                    // geeft string met alle velden, die voorkomen in de databasetabel van dit FileStorage-type
                    // als in: SQLFieldsList(DBTable.FILEVERSION) dan wordt dat: STR_KEY, REVISION, FS_KEY, ... 
                    m_sDatabaseFields = FetchDatabaseFields();
                }

                return m_sDatabaseFields;
            }
            private set
            {
                m_sDatabaseFields = value;
            }
        }

        private string[] m_asExcludedDatabaseFields = null;	// Bevat strings met alle velden, die afgekeurd zijn van deze tabel
        /// <summary>
        /// Kunnen velden ongebruikt worden en kunnen ze met het oog op de compatibiliteit met andere taals dan IDbFileStorageFileStorage niet in een gebruikersinterface
        /// te zien zijn, dan kunnen ze geexclude
        /// </summary>
        protected string[] ExcludedDatabaseFieldsArray
        {
            get
            {
                return m_asExcludedDatabaseFields;
            }
            set
            {
                m_asExcludedDatabaseFields = value;
            }
        }


        private DataRow m_dr;
        protected DataRow DbDataRow
        {
            get
            {
                // When no row is found, m_dr stays null, so every later access runs the query
                // again.
                if (m_dr == null)
                {
                    // Fetch the Row data if it exists.
                    FetchDataRow();
                }

                return m_dr;
            }
            private set
            {
                m_dr = value;
            }
        }

        private IDbFileStoragePrimaryKeyContainer m_lstPrimaryKey;
        public IDbFileStoragePrimaryKeyContainer PrimaryKey
        {
            get
            {
                return m_lstPrimaryKey;
            }
            // Empty key values are replaced with new GUIDs here, so a new object has its key
            // before it is inserted. The container passed in is changed in place.
            private set
            {
                m_lstPrimaryKey = value;

                FillEmptyValuesWithGuids(PrimaryKey);
            }
        }
        #endregion

        #region PUBLIC PROPERTIES
        /// <summary>
        /// Bevat al of niet het object referenced door de PrimaryKey bestaat in de database. Dat wil zeggen dat er voor de opgegeven Prmary Key een rij te vinden is
        /// in de database.
        /// </summary>
        public bool Exists
        {
            get
            {
                // True only when exactly one row matched the primary key.
                return DbDataRow != null;
            }
        }

        #endregion
        #region CONSTRUCTOREN en DESTRUCTOREN
        // Constructor
        public FileStorage(DBTable dbtTable)
        {
            m_dbtTable = dbtTable;
        }

        /// <summary>
        /// Builds a single-column primary key from the enum column and its value.
        /// </summary>
        public FileStorage(IDbFileStorageConfig cfgFileStorage, IDornenoDataConn oDataConn, DBTable dbtTable, System.Enum enumPrimaryKey, string sPrimaryKeyValue)
        {
            m_dbtTable = dbtTable;

            PrimaryKeyContainer pkc = new PrimaryKeyContainer();			// Placeholder for collection of primary key columns
            pkc.Add(new KeyValuePair<Enum, string>(enumPrimaryKey, sPrimaryKeyValue));
            Init(cfgFileStorage, oDataConn, pkc);
        }

        public FileStorage(IDbFileStorageConfig cfgFileStorage, IDornenoDataConn oDataConn, DBTable dbtTable, IDbFileStoragePrimaryKeyContainer lstPrimaryKey)
        {
            m_dbtTable = dbtTable;
            Init(cfgFileStorage, oDataConn, lstPrimaryKey);
        }

        ~FileStorage()
        {
            Dispose(false);
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposing any object also disposes the connection it was given.
        /// </summary>
        protected virtual void Dispose(bool bDisposing)
        {
            if (!IsDisposed)
            {
                try
                {
                    if (bDisposing)
                    {
                        if (DataConn != null)
                            DataConn.Dispose();
                    }
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.Write(e);
                }

                IsDisposed = true;
            }
        }
        #endregion
        #region PUBLIC METHODEN: Intialisatie, Haal: Fetch, Voeg Toe: AddToDatabase, Update en Fetch

        /// <summary>
        /// Geeft de velden van de tabel, zonder de uitgesloten velden.
        /// </summary>
        private string FetchDatabaseFields()
        {
            // Columns are removed by string match together with the separator that follows. For
            // example, "A, B, C" with "B" excluded becomes "A, C".
            string sRetVal = FileStorageUtil.GetDBFields(Table);

            // excludes Fields from Fetch
            if (ExcludedDatabaseFieldsArray != null)
            {
                for (int i = 0; i < ExcludedDatabaseFieldsArray.Length; i++)
                {
                    string sExcludedDatabaseField2 = ExcludedDatabaseFieldsArray[i];
                    List<string> lstFields = new List<string>(sRetVal.Split(new string[] { ", " }, StringSplitOptions.None));
                    if (lstFields.RemoveAll(s => s == sExcludedDatabaseField2) > 0)
                    {
                        sRetVal = string.Join(", ", lstFields.ToArray());     // rebuild list without the excluded field
                    }
                }
            }
            return sRetVal;
        }

        /// <summary>
        /// Single-column form of the Init below.
        /// </summary>
        public void Init(IDbFileStorageConfig cfgFileStorage, IDornenoDataConn oDataConn, System.Enum enumPrimaryKey, string sPrimaryKeyValue)
        {
            PrimaryKeyContainer pkc = new PrimaryKeyContainer();			// Placeholder for collection of primary key columns
            pkc.Add(new KeyValuePair<Enum, string>(enumPrimaryKey, sPrimaryKeyValue));
            Init(cfgFileStorage, oDataConn, pkc);
        }

        public void Init(IDbFileStorageConfig cfgFileStorage, IDornenoDataConn oDataConn, IDbFileStoragePrimaryKeyContainer lstPrimaryKey)
        {
            Config = cfgFileStorage;
            DataConn = oDataConn;
            PrimaryKey = lstPrimaryKey;
        }

        /// <summary>
        /// Laat de object data van het huidige object weer uit de database halen, met behulp van de PrimaryKey, die werd meegegeven als de concrete klasse gelnstantieerd werd. 
        /// </summary>        
        private bool FetchDataRow()
        {
            bool bRet = false;

            StringBuilder sbQuery = new StringBuilder();
            sbQuery.Append("SELECT " + this.DatabaseFields);
            sbQuery.Append(" FROM " + Table.ToString());
            sbQuery.Append(GetWhereClauseOfPrimaryKey());

            try
            {
                DataSet oDS = new System.Data.DataSet();
                DataConn.SqlQuery(sbQuery.ToString(), oDS, Table.ToString());

                if (oDS.Tables.Count > 0 && oDS.Tables[0].Rows.Count == 1)
                {
                    DbDataRow = oDS.Tables[0].Rows[0];
                    bRet = true;
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }

            return bRet;
        }

        private void FillEmptyValuesWithGuids(IDbFileStoragePrimaryKeyContainer lstPrimaryKey)
        {
            if (lstPrimaryKey != null && lstPrimaryKey.Count > 0)
            {
                for (int i = 0; i < lstPrimaryKey.Count; i++)
                {
                    KeyValuePair<Enum, string> kvp = lstPrimaryKey[i];

                    // Replaces value with Guid when it is empty
                    if (string.IsNullOrEmpty(kvp.Value))
                    {
                         lstPrimaryKey[i] = new KeyValuePair<Enum,string>(kvp.Key, DornenoGlobal.DornenoGetUID());
                    }
                }
            }
        }

        /// <summary>
        /// Only the first key column is checked for a column name and a non-empty value.
        /// </summary>
        protected bool ValidatePrimaryKey()
        {
            bool bRet = false;
            if (PrimaryKey != null && PrimaryKey.Count > 0 && PrimaryKey[0].Key != null && !string.IsNullOrEmpty(PrimaryKey[0].Value))
            {
                bRet = true;
            }
            else
            {
                System.Diagnostics.Trace.WriteLine("The (Composite) Primary Key is not valid (NULL or empty), queries cannot be send to the database.");
            }

            return bRet;
        }

        /// <summary>
        /// The result starts with a space so it can be appended directly after the table name. For
        /// example, FR_KEY = k gives " WHERE FR_KEY = " followed by the encoded k, and further
        /// columns are joined with " AND ".
        /// </summary>
        protected string GetWhereClauseOfPrimaryKey()
        {
            StringBuilder sbRet = new StringBuilder();
            bool bFirst = true;

            foreach (KeyValuePair<Enum, string> kvp in PrimaryKey)
            {
                if (bFirst)
                {
                    sbRet.Append(" WHERE " + kvp.Key?.ToString() + " = " + DataConn.SqlEncode(kvp.Value));
                    bFirst = false;
                }
                else
                {
                    sbRet.Append(" AND " + kvp.Key?.ToString() + " = " + DataConn.SqlEncode(kvp.Value));
                }
            }

            return sbRet.ToString();
        }

        /// <summary>
        /// An empty or null list counts as success and sends no query. Otherwise success means
        /// exactly one updated row. For example: "UPDATE T SET A = 'x', B = 'y' WHERE K = 'k'".
        /// </summary>
        protected bool Update(List<KeyValuePair<Enum, object>> kvpUpdateParameterList)
        {
            int iRet = -1;
            
            if (kvpUpdateParameterList == null || kvpUpdateParameterList.Count == 0)
            {
                // if there are no parameters to update with, don't continue
                iRet = 1;
            }
            // Validate whether the PrimaryKey is not null or empty.
            else if (ValidatePrimaryKey())
            {
                try
                {
                    // Specifies the total amount of values in the list.
                    int iCount = kvpUpdateParameterList.Count;
                    string sEqualSignOperator = " = ";
                    string sComa = ", ";

                    StringBuilder sbQuery = new StringBuilder();
                    sbQuery.Append("UPDATE " + Table.ToString());
                    sbQuery.Append(" SET ");

                    for (int i = 0; i < iCount; i++)
                    {
                        // Get all the column names and it's values from the list.
                        KeyValuePair<Enum, object> kvp = kvpUpdateParameterList[i];
                        sbQuery.AppendFormat("{0}{1}{2}", kvp.Key, sEqualSignOperator, DataConn.SqlEncode(kvp.Value));

                        // Don't add a coma on the last added column
                        if (iCount > i + 1)
                        {
                            sbQuery.Append(sComa);
                        }
                    }

                    sbQuery.Append(GetWhereClauseOfPrimaryKey());

                    iRet = DataConn.SqlExec(sbQuery.ToString());
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.Write(e);
                }
            }
            return (iRet == 1);
        }
        /// <summary>
        /// Deleting a row that is already gone still succeeds: when the DELETE does not affect one
        /// row, the remaining matching rows are counted, and zero counts as success.
        /// </summary>
        public virtual bool Delete()
        {
            bool bRet = false;
            if (ValidatePrimaryKey())
            {
                try
                {
                    string sQuery = "DELETE FROM " + Table.ToString() + GetWhereClauseOfPrimaryKey();

                    bRet = DataConn.SqlExec(sQuery) == 1;
                    if (!bRet)
                    {
                        // probably here because FileRepresentation or DBinary already deleted the associated DBINFILESTORAGE and the count is therefore 0 (when actually 1 should be deleted)
                        sQuery = "SELECT COUNT(*) FROM " + Table.ToString() + GetWhereClauseOfPrimaryKey();
                        bRet = DataConn.SqlFirstNum(sQuery) == 0;
                    }
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.Write(e);
                }
            }

            return bRet;
        }

        #endregion
        #region clones van object includes Equals, GetHashCode

        /// <summary>
        /// Equality and hash code both go through the primary key container, so two objects for the
        /// same key are equal even when they are different instances.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool bRet = false;
            if (obj is IDbFileStorageFileStorage)
            {
                bRet = this.Equals((IDbFileStorageFileStorage)this, (IDbFileStorageFileStorage)obj);
            }
            return bRet;
        }

        public override int GetHashCode()
        {
            return GetHashCode((IDbFileStorageFileStorage)this);
        } 
#endregion

        #region IEqualityComparer<IDbFileStorageFileStorage> Members

        public bool Equals(IDbFileStorageFileStorage x, IDbFileStorageFileStorage y)
        {
            bool bRet = false;
            // Two nulls are equal. One null and one non-null are not.
            if (x == null && y == null)
            {
                bRet = true;
            }
            else if (x != null && y != null)
            {
                bRet = x.PrimaryKey.Equals(y.PrimaryKey);
            }
            return bRet;
        }

        public int GetHashCode(IDbFileStorageFileStorage obj)
        {
            return obj.PrimaryKey.GetHashCode();
        }

        #endregion

    }
}
