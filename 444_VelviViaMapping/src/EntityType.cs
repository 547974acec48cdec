/*
 * Resolves an entity type key to its row in the ENTITYTYPE table and exposes the string key, class
 * name and assembly name stored there. The row is cached in the application's in-memory cache
 * under an upper-cased key. Entity loads the named assembly on first use and looks up the class by
 * name. EntityInstance creates one instance of that class through its public parameterless
 * constructor, and both results are kept once found. GetEntityTypes does not depend on the loaded
 * key and lists every entity type with its localized description.
 */
using System;
using System.Data;
using System.Reflection;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using DornenoApp = Dorneno.DornenoApp;

namespace VelviVia.Mapping
{
    public class EntityType
    {
        #region Private members
        private string m_sEntityType = string.Empty;

        private string m_sDescription = string.Empty;

        private string m_sClassName = string.Empty;

        private string m_sAssemblyName = string.Empty;

        private string m_sStringKey = string.Empty;

        private System.Type m_Type = null;

        private Dorneno.DornenoApp.App m_App = null;

        private object m_entityInstance = null;
        #endregion

        #region Constructors
        public EntityType(Dorneno.DornenoApp.App oApp)
            : this(oApp, string.Empty)
        {
        }

        public EntityType(Dorneno.DornenoApp.App oApp, string sEntityType)
        {
            m_App = oApp;

            // A null or empty key loads nothing, so the class and assembly names stay empty and
            // Entity and EntityInstance both return null.
            if ((sEntityType != null) &&
                (sEntityType.Length > 0))
            {
                m_sEntityType = sEntityType;
                InitEntityType();
            }
        }
        #endregion

        #region Public properties

        public string Description
        {
            get
            {
                // An empty lookup result is not remembered, so each read repeats the string lookup
                // until a non-empty description comes back.
                if ((m_sDescription == null) ||
                    (m_sDescription.Length == 0))
                {
                    m_sDescription = Application.GetDornenoString(StringKey);
                }
                return m_sDescription;
            }
        }

        public string ClassName
        {
            get
            {
                return m_sClassName;
            }
        }

        public string AssemblyName
        {
            get
            {
                return m_sAssemblyName;
            }
        }

        public System.Type Entity
        {
            get
            {
                // If GetType finds no class of that name, m_Type stays null and the next read
                // loads the assembly and searches again.
                if ((m_Type == null) &&
                    (AssemblyName.Length > 0))
                {
                    Assembly oAssembly = Assembly.Load(AssemblyName);
                    m_Type = oAssembly.GetType(ClassName);
                }
                return m_Type;
            }
        }

        public object EntityInstance
        {
            get
            {
                // The instance is created once and then shared by every caller of this object, so
                // state set on it by one caller is seen by the others.
                if ((m_entityInstance == null) &&
                    (Entity != null))
                {
                    m_entityInstance = Activator.CreateInstance(Entity);
                }
                return m_entityInstance;
            }
        }
        #endregion

        #region Private properties
        private string StringKey
        {
            get
            {
                return m_sStringKey;
            }
        }

        private Dorneno.DornenoApp.App Application
        {
            get
            {
                return m_App;
            }
        }
        #endregion

        #region Private methods

        private void InitEntityType()
        {
            DataRow oRow = null;

            // Both the cache key and the queried value are upper-cased, so "task" and "Task"
            // resolve to the same cached row.
            string sKey = string.Format("ENTITYTYPEINFO_{0}", m_sEntityType.ToUpper());
            oRow = Application.Cache.InMemoryCache[sKey] as DataRow;

            // On a cache miss the row is read from the database and stored, so later EntityType
            // objects for the same key skip the query.
            if (oRow == null)
            {
                string sSql = "SELECT STRING_KEY, CLASSNAME, ASSEMBLY FROM ENTITYTYPE WHERE " +
                    Application.DataConn.UpperWhenNeeded("ENTITYTYPE_KEY") + " = " + Application.DataConn.SqlEncode(m_sEntityType.ToUpper());
                oRow = Application.DataConn.SqlFirstRow(sSql);
                Application.Cache.InMemoryCache[sKey] = oRow;
            }

            // Without a row the three names stay empty, and Entity then returns null because
            // AssemblyName has no length.
            if (oRow != null)
            {
                m_sStringKey = DornenoGlobal.ConvertNullAndTrim(oRow["STRING_KEY"]);
                m_sClassName = DornenoGlobal.ConvertNullAndTrim(oRow["CLASSNAME"]);
                m_sAssemblyName = DornenoGlobal.ConvertNullAndTrim(oRow["ASSEMBLY"]);
            }
        }
        #endregion

        #region Public methods
        public System.Data.DataTable GetEntityTypes()
        {
            DataTable dtEntityTypes = null;

            #region Query to get type names of all entity types, which are supported in the entity mappings.
            try
            {
                // The inner join keeps only entity types that have a SINGULAR string in the user's
                // language, so types without a translation are left out of the list.
                string sSql = "SELECT E.ENTITYTYPE_KEY, D.DESCRIPTION FROM ENTITYTYPE E, DORNENO_STRING D ";
                sSql += " WHERE D.STRING_KEY = E.STRING_KEY AND D.LANGUAGE_CODE = " + Application.DataConn.SqlEncode(Application.User.Language);
                sSql += " AND D.STRING_TYPE='SINGULAR'";
                sSql += " ORDER BY D.DESCRIPTION";

                DataSet oFieldMapping = new DataSet();
                Application.DataConn.SqlQuery(sSql, oFieldMapping, "EntityTypes", DornenoApp.Db.Index.NonCaching);

                // On any failure the exception is traced and null is returned, so callers must
                // handle a null table as well as an empty one.
                if (oFieldMapping.Tables.Count > 0)
                {
                    dtEntityTypes = oFieldMapping.Tables["EntityTypes"];
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            #endregion

            return dtEntityTypes;
        }
        #endregion
    }
}
