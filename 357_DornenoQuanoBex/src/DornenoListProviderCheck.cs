/*
 * Builds the editable list of checks under one parent item. GetProfile defines five columns whose
 * titles come from DORNENO_STRING, with a resource fallback. GetData selects the CHECK items under
 * ParentKey, joined to their SINGULAR string in the list language. ParentKey and Language are read
 * lazily from list parameters 0 and 1 and then cached, and Language falls back to the user's
 * language when parameter 1 is empty. Rows are ordered by IT_SEQUENCE in SQL, and the table is
 * passed through GetDataTableWithChangesToBePreserved before it is returned.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Data;
using Dorneno.EvdaBex;


namespace Dorneno.QuanoBex
{
    /// <summary>
    /// Lists the checks under one parent item, with titles read from DORNENO_STRING in the language
    /// chosen for the list.
    /// </summary>
    class DornenoListProviderCheck : DornenoListProvider
    {
        /// <summary>
        /// Cache for Language. It stays empty until the getter first fills it, and while it is
        /// empty each read of Language looks the value up again.
        /// </summary>
        private string m_sLanuage = string.Empty;
        protected string Language
        {
            get 
            {
                // Only an empty cache triggers the lookup, so the first non-empty language found
                // is kept from then on.
                if (string.IsNullOrEmpty(m_sLanuage))
                {
                    m_sLanuage = DornenoGlobal.ConvertNullAndTrim(GetParameter(1));
                    
                    if (string.IsNullOrEmpty(m_sLanuage))
                    {
                        // With no language in parameter 1, the current user's language is used for
                        // both the column titles and the check texts.
                        m_sLanuage = m_App.User.Language;
                    }
                }

                return m_sLanuage;
            }
        }

        /// <summary>
        /// Get a field title from DORNENO_STRING, or from the resources when it is not found there.
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="sType"></param>
        /// <returns></returns>
        private string FieldInfoString(string sId,string sType)
        {
            // An empty result from DORNENO_STRING makes the title fall back to the resource string
            // with the same id.
            string sString = m_App.GetDornenoString(sId, Language, sType);
            if (sString.Length == 0)
            {
                sString = Resources.LoadString(sId);
            }
            return DornenoGlobal.FirstUpper(sString);
        }

        /// <summary>
        /// Shorthand for the SINGULAR form of a title; GetProfile asks for PLURAL only for the
        /// check text column.
        /// </summary>
        private string FieldInfoString(string sId)
        {
            return FieldInfoString(sId, "SINGULAR");
        }

        internal override FieldInfo[] GetProfile()
        {
            FieldInfo[] fieldInfos = null;

            try
            {
                // Five columns: a delete marker, a read-only sequence, the editable check text, a
                // settings column with no database field, and the BOL1 flag. An exception while
                // loading titles returns a partly filled array, or null if it happens before the
                // array exists.
                fieldInfos = new FieldInfo[5];
                fieldInfos[0] = new FieldInfo("DELETE", "", "[DELETE]", "", 10, 2);
                fieldInfos[1] = new FieldInfo("IT_SEQUENCE", FieldInfoString("STR_SEQUENCE"), "[READONLY]", "IT_SEQUENCE", 10, 8);
                fieldInfos[2] = new FieldInfo("TEXT1", FieldInfoString("STR_CHECK","PLURAL"), "[EDIT]", "TEXT1", 250, 100);
                fieldInfos[3] = new FieldInfo("CHKSETTINGS", FieldInfoString("STR_CHKLIST_SETTINGSBUTTON"), "[EDIT][EXT]", "", 1, 5);
                fieldInfos[4] = new FieldInfo("BOL1", FieldInfoString("STR_AUTOCHECK"), "[EDIT][BF][EXT]", "BOL1", 1, 5);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return fieldInfos;
        }

        /// <summary>
        /// Get the checks belonging ProfileType by ParentKey.
        /// </summary>
        /// <returns></returns>
        public override DataTable GetData()
        {
            DataTable dt = null;

            try
            {
                // Without a parent key no query runs, and dt stays null.
                if (!string.IsNullOrEmpty(this.ParentKey))
                {
                    StringBuilder sb = new StringBuilder();
                    // ParentKey and Language go through SqlEncode before being put into the SQL
                    // text. The inner join on STRING_KEY leaves out any check that has no SINGULAR
                    // string in that language.
                    sb.Append("SELECT ITEM_KEY,IT_SEQUENCE,DORNENO_STRING.DESCRIPTION AS TEXT1,BOL2,BOL1 FROM ITEM,DORNENO_STRING WHERE IT_PARENT_KEY = " + m_App.DataConn.SqlEncode(this.ParentKey));
                    sb.Append(" AND ITEMTYPE_KEY='CHECK' AND ITEM_DELETED IS NULL AND ITEM.STRING_KEY = DORNENO_STRING.STRING_KEY AND DORNENO_STRING.LANGUAGE_CODE = " + m_App.DataConn.SqlEncode(Language));
                    sb.Append(" AND DORNENO_STRING.STRING_TYPE = 'SINGULAR' ORDER BY IT_SEQUENCE ASC");

                    DataSet ds = new DataSet("ITEM");
                    m_App.DataConn.SqlQuery(sb.ToString(), ds, "ITEM");
                    if (ds.Tables.Count > 0)
                    {
                        dt = ds.Tables[0];
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return GetDataTableWithChangesToBePreserved(dt);
        }

        /// <summary>
        /// Reads parameter 0 only while no parent key is set and stores it in the base property, so
        /// both later reads and the setter go through base.ParentKey.
        /// </summary>
        public override string ParentKey
        {
            get
            {
                if (string.IsNullOrEmpty(base.ParentKey))
                {
                    base.ParentKey = DornenoGlobal.ConvertNullAndTrim(GetParameter(0));
                }
                return base.ParentKey;
            }
            set
            {
                base.ParentKey = value;
            }
        }

        public override string SortField
        {
            get
            {
                // The base value is copied into m_sSortField on each read. An empty value is
                // replaced by IT_SEQUENCE, which matches the SQL ORDER BY.
                m_sSortField = base.SortField;
                if (string.IsNullOrEmpty(m_sSortField))
                {
                    m_sSortField = "IT_SEQUENCE";
                }
                return m_sSortField;
            }
            set
            {
                base.SortField = value;
            }
        }
    }
}
