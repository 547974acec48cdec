/*
 * Represents one FIELDMAPPINGS row that links an entity property to an item field for an entity
 * definition, and reads, inserts, updates, deletes, copies and exports it to and from XML.
 * GetFieldMappingCollection builds the mappings of a definition from a table that GetFieldMappings
 * caches in memory. For the admin app or CASETYPE definitions, GetFieldMappings first adds rows
 * for entity class properties that are not yet mapped. CreateFieldMappingCollection walks an
 * entity class and its bases below Entity and inserts a non-extended mapping for each simple-typed
 * or fixed property, taking item fields from per-type lookup tables. Most methods trace exceptions
 * and return false, null or an empty list instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;
using System.Xml;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using GaltaNia = Dorneno.GaltaNia;
using DornenoApp = Dorneno.DornenoApp;

namespace VelviVia.Mapping
{
    public class FieldMapping
    {
        #region Private members
        private string m_sEntityProperty = string.Empty;

        private string m_sDornenoField = string.Empty;

        /// <summary>
        /// Mappings built without a key count as extended until a loaded row, the XML import or the
        /// generator sets otherwise.
        /// </summary>
        private bool m_bExtendedProperty = true;

        /// <summary>
        /// Null means no explicit value type; the getter also hides any stored value while the
        /// mapping is not extended.
        /// </summary>
        private string m_sExtendedPropertyValueType = null;

        private string m_sFieldMappingKey = string.Empty;

        private string m_sEntityDefinitionKey = string.Empty;

        /// <summary>
        /// Set by FromXML and by the generator, and read only by ValidateFieldMapping, which then
        /// reports success without querying.
        /// </summary>
        private bool m_bSkipValidation = false;

        private Dorneno.DornenoApp.App m_App = null;

        /// <summary>
        /// Set only from a loaded row or by the generator, which marks entity-reference properties,
        /// because the setter is private.
        /// </summary>
        private bool m_bFixed = false;

        /// <summary>
        /// Maps upper-cased property names to item fields. It is filled once per instance, so the
        /// entity type asked about first decides its content for the rest of the object's life.
        /// </summary>
        private System.Collections.Hashtable m_htEntityFields = null;

        #endregion

        #region Constructors
        public FieldMapping(Dorneno.DornenoApp.App oApp)
            : this(oApp, string.Empty)
        {
        }

        public FieldMapping(Dorneno.DornenoApp.App oApp, string sFieldMappingKey)
        {
            m_App = oApp;

            // With no key the object is an unsaved mapping, and Insert generates its key later.
            if ((sFieldMappingKey != null) &&
                (sFieldMappingKey.Length > 0))
            {
                m_sFieldMappingKey = sFieldMappingKey;
                InitFieldMapping();
            }
        }
        #endregion

        #region Private properties
        private Dorneno.DornenoApp.App Application
        {
            get
            {
                return m_App;
            }
        }
        #endregion

        #region Public properties
        public string EntityProperty
        {
            get
            {
                return m_sEntityProperty;
            }
            set
            {
                m_sEntityProperty = value;
            }
        }

        public string DornenoField
        {
            get
            {
                return m_sDornenoField;
            }
            set
            {
                m_sDornenoField = value;
            }
        }

        public bool ExtendedProperty
        {
            get
            {
                return m_bExtendedProperty;
            }
            set
            {
                m_bExtendedProperty = value;
            }
        }
        /// <summary>
        /// Gets or sets an optional explicit .NET type to interpret an Extended Property's value to.
        /// </summary>
        public string ExtendedPropertyValueType
        {
            get
            {
                return (m_bExtendedProperty ? m_sExtendedPropertyValueType : null);
            }
            set
            {
                m_sExtendedPropertyValueType = value;
            }
        }

        public string EntityDefinitionKey
        {
            get
            {
                return m_sEntityDefinitionKey;
            }
            set
            {
                m_sEntityDefinitionKey = value;
            }
        }

        public string FieldMappingKey
        {
            get
            {
                return m_sFieldMappingKey;
            }
            private set
            {
                m_sFieldMappingKey = value;
            }
        }
        #region public bool Fixed
        public bool Fixed
        {
            get
            {
                return m_bFixed;
            }
            private set
            {
                m_bFixed = value;
            }
        }
        #endregion
        #endregion

        #region Public methods
        public bool Insert()
        {
            bool bResult = false;

            try
            {
                // The generated key is kept in the field, so a following Update or Delete on this
                // object targets the row just inserted.
                if (m_sFieldMappingKey.Length == 0)
                {
                    m_sFieldMappingKey = DornenoGlobal.DornenoGetUID();
                }

                string sSql;
                // VALUETYPE is written only when the table has that column, so the same code runs
                // against schemas with and without it.
                if (Application.DataConn.ColumnExists("VALUETYPE", "FIELDMAPPINGS", "FIELDMAPPING_KEY"))
                {
                    sSql = "INSERT INTO FIELDMAPPINGS (FIELDMAPPING_KEY, ENTITYDEFINITION_KEY, ITEMFIELD, PROPERTY, ISEXTENDED, FIXED, VALUETYPE) " +
                    "VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6})";
                }
                else
                {
                    sSql = "INSERT INTO FIELDMAPPINGS (FIELDMAPPING_KEY, ENTITYDEFINITION_KEY, ITEMFIELD, PROPERTY, ISEXTENDED, FIXED) " +
                    "VALUES ({0}, {1}, {2}, {3}, {4}, {5})";
                }
                // Booleans are stored as the strings "1" and "0". In the six-column form the
                // seventh argument has no placeholder and string.Format ignores it.
                string sInsert = string.Format(sSql,
                    Application.DataConn.SqlEncode(m_sFieldMappingKey),
                    Application.DataConn.SqlEncode(EntityDefinitionKey),
                    Application.DataConn.SqlEncode(DornenoField),
                    Application.DataConn.SqlEncode(EntityProperty),
                    Application.DataConn.SqlEncode(ExtendedProperty ? "1" : "0"),
                    Application.DataConn.SqlEncode(Fixed ? "1" : "0"),
                    Application.DataConn.SqlEncode(ExtendedPropertyValueType)); // Explicit value type often comes in handy

                // True only when at least one row was affected; any exception leaves the result
                // false.
                bResult = (Application.DataConn.SqlExec(sInsert) > 0);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return bResult;
        }

        public bool Update()
        {
            bool bResult = false;

            try
            {
                // ENTITYDEFINITION_KEY and FIXED are not part of the update, so they keep the
                // values they were inserted with.
                StringBuilder sbUpdate = new StringBuilder("UPDATE FIELDMAPPINGS SET ITEMFIELD = " + Application.DataConn.SqlEncode(DornenoField) +
                    ", PROPERTY = " + Application.DataConn.SqlEncode(EntityProperty) +
                    ", ISEXTENDED = " + Application.DataConn.SqlEncode(ExtendedProperty ? "1" : "0"));
                if (Application.DataConn.ColumnExists("VALUETYPE", "FIELDMAPPINGS", "FIELDMAPPING_KEY"))
                    sbUpdate.Append(", VALUETYPE = " + Application.DataConn.SqlEncode(ExtendedPropertyValueType));
                sbUpdate.Append(" WHERE FIELDMAPPING_KEY = " + Application.DataConn.SqlEncode(FieldMappingKey));

                bResult = (Application.DataConn.SqlExec(sbUpdate.ToString()) > 0);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return bResult;
        }

        public bool Delete()
        {
            bool bResult = false;

            try
            {
                // Only extended mappings are removed; a key naming a non-extended row deletes
                // nothing and returns false.
                string sDelete = " DELETE FROM FIELDMAPPINGS WHERE FIELDMAPPING_KEY =" +
                Application.DataConn.SqlEncode(FieldMappingKey) + " AND ISEXTENDED = '1'";

                bResult = (Application.DataConn.SqlExec(sDelete) > 0);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return bResult;
        }

        public bool Copy(string sEntityDefintionKey)
        {
            bool bResult = true;

            try
            {
                // Clearing the key makes Insert generate a new one, so the copy becomes a separate
                // row under the new definition and this object refers to the copy from then on.
                FieldMappingKey = string.Empty;
                EntityDefinitionKey = sEntityDefintionKey;
                bResult = Insert();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return bResult;
        }

        /// <summary>
        /// Each call creates its own XmlDocument, so the returned element belongs to that document
        /// and must be imported before it is appended elsewhere. Fixed and the value type are not
        /// exported.
        /// </summary>
        public XmlElement ToXML()
        {
            XmlDocument oXmlDocument = new XmlDocument();

            try
            {
                XmlElement oXmlFieldMapping = oXmlDocument.CreateElement("FieldMapping");

                oXmlFieldMapping.SetAttribute("ExtendedProperty", DornenoGlobal.ConvertNullAndTrim(DornenoGlobal.ConvertNullToBool(ExtendedProperty)));
                oXmlFieldMapping.SetAttribute("DornenoField", DornenoField);
                // Only EntityProperty is XML-encoded, matching the XmlDecode applied to it in
                // FromXML.
                oXmlFieldMapping.SetAttribute("EntityProperty", DornenoGlobal.XmlEncode(EntityProperty));
                oXmlFieldMapping.SetAttribute("FieldMappingKey", FieldMappingKey);

                return oXmlFieldMapping;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return null;
        }

        /// <summary>
        /// Expects the attributes written by ToXML. A missing attribute makes the Value access
        /// throw, which is traced and stops the import before anything is saved.
        /// </summary>
        public void FromXML(XmlNode xn)
        {
            try
            {
                m_bSkipValidation = true;

                FieldMappingKey = DornenoGlobal.ConvertNullAndTrim(xn.Attributes["FieldMappingKey"].Value);
                EntityProperty = DornenoGlobal.ConvertNullAndTrim(DornenoGlobal.XmlDecode(xn.Attributes["EntityProperty"].Value));

                DornenoField = DornenoGlobal.ConvertNullAndTrim(xn.Attributes["DornenoField"].Value);

                /* Ok, ok, special case: "FUNCTION" is a keyword in PostgreSQL, so the default DB index
                 * cannot be created. Let's solve this in the app for now. */
                if (DornenoField.Length > 0)
                {
                    // Both spellings are normalised to the one suited to the connected database:
                    // DFUNCTION on PostgreSQL and FUNCTION elsewhere. Example: an export
                    // containing FUNCTION imports as DFUNCTION on PostgreSQL.
                    if (String.Compare(DornenoField, "DFUNCTION", true) == 0 || String.Compare(DornenoField, "FUNCTION", true) == 0)
                    {
                        DornenoField = (m_App.DataConn.DbType == DbProvider.PostgreSQL ? "DFUNCTION" : "FUNCTION");
                    }
                }

                ExtendedProperty = DornenoGlobal.ConvertNullToBool(DornenoGlobal.ConvertNullAndTrim(xn.Attributes["ExtendedProperty"].Value));

                // The import is an upsert on the key: an existing row is updated, otherwise it is
                // inserted under the same key. The XML carries no definition key, so an inserted
                // row uses whatever EntityDefinitionKey this object already holds.
                string sSql = "SELECT COUNT(FIELDMAPPING_KEY) FROM FIELDMAPPINGS WHERE FIELDMAPPING_KEY = " +
                    Application.DataConn.SqlEncode(FieldMappingKey);

                if (Application.DataConn.SqlFirstNum(sSql) > 0)
                {
                    Update();
                }
                else
                {
                    Insert();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        #endregion
        #region Private methods
        /// <summary>
        /// Counts mappings of the same definition that use the same item field or, for extended
        /// mappings, the same property or item field. The mapping is valid only when the count is
        /// zero, and any error yields false.
        /// </summary>
        private bool ValidateFieldMapping()
        {
            bool bResult = false;

            try
            {
                if (m_bSkipValidation)
                {
                    bResult = true;
                }
                else
                {
                    string sSql = "SELECT COUNT(FIELDMAPPING_KEY) FROM FIELDMAPPINGS WHERE ENTITYDEFINITION_KEY = " + Application.DataConn.SqlEncode(EntityDefinitionKey) + " AND ";
                    if (ExtendedProperty)
                    {
                        // Example: an extended mapping with property Name and field TEXT1 adds the
                        // condition (PROPERTY = 'NAME' OR ITEMFIELD = 'TEXT1'), with the columns
                        // wrapped as UpperWhenNeeded decides.
                        sSql += "(" + Application.DataConn.UpperWhenNeeded("PROPERTY") + " = " + Application.DataConn.SqlEncode(EntityProperty.ToUpper()) + " OR ";
                    }
                    sSql += Application.DataConn.UpperWhenNeeded("ITEMFIELD") + " = " + Application.DataConn.SqlEncode(DornenoField.ToUpper());
                    if (ExtendedProperty)
                    {
                        sSql += ")";
                    }
                    bResult = (Application.DataConn.SqlFirstNum(sSql, Index.NonCaching) == 0);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return bResult;
        }

        private void InitFieldMapping()
        {
            string sSql = "SELECT * FROM FIELDMAPPINGS WHERE FIELDMAPPING_KEY = " + Application.DataConn.SqlEncode(FieldMappingKey);

            DataRow oRow = Application.DataConn.SqlFirstRow(sSql);

            if (oRow != null)
            {
                EntityDefinitionKey = DornenoGlobal.ConvertNullAndTrim(oRow["ENTITYDEFINITION_KEY"]);
                EntityProperty = DornenoGlobal.ConvertNullAndTrim(oRow["PROPERTY"]);
                DornenoField = DornenoGlobal.ConvertNullAndTrim(oRow["ITEMFIELD"]);
                ExtendedProperty = DornenoGlobal.ConvertNullToBool(oRow["ISEXTENDED"]);
                Fixed = DornenoGlobal.ConvertNullToBool(oRow["FIXED"]);

                if (ExtendedProperty)
                {
                    // The default from the item field type is set first, then replaced by the
                    // VALUETYPE column whenever that column exists, even when it is empty there.
                    ExtendedPropertyValueType = DefaultExtendedPropertyValueType(DornenoField);

                    // Explicit value type often comes in handy
                    if (oRow.Table.Columns.Contains("VALUETYPE"))
                        ExtendedPropertyValueType = DornenoGlobal.ConvertNullAndTrim(oRow["VALUETYPE"]);
                }
                else
                {
                    ExtendedPropertyValueType = null;
                }
            }
        }

        /// <summary>
        /// Maps the item field's type to a type name: "String", "DateTime", "Boolean" or the
        /// literal "Integer", not typeof(int).Name. Other field types, and a null or empty field,
        /// give null.
        /// </summary>
        public static string DefaultExtendedPropertyValueType(string sDornenoField)
        {
            if (sDornenoField != null && sDornenoField.Length > 0)
            {
                switch (DornenoApp.App.ItemFieldType(sDornenoField))
                {
                    case DornenoApp.App.FieldType.String: return typeof(string).Name;
                    case DornenoApp.App.FieldType.Date: return typeof(DateTime).Name;
                    case DornenoApp.App.FieldType.Boolean: return typeof(bool).Name;
                    case DornenoApp.App.FieldType.Integer: return "Integer";
                }
            }
            return null; // unknown or not set
        }

        /// <summary>
        /// Builds the objects from the cached table instead of calling the key constructor, so no
        /// query is made per row. A missing table or any failure gives an empty list, never null.
        /// </summary>
        public System.Collections.Generic.List<FieldMapping> GetFieldMappingCollection(string sEntityDefinitionKey)
        {
            System.Collections.Generic.List<FieldMapping> FieldMappingCollection = new List<FieldMapping>();

            try
            {
                DataTable oFieldMapping = GetFieldMappings(sEntityDefinitionKey);

                if (oFieldMapping != null && oFieldMapping.Rows.Count > 0)
                {
                    bool bHasValueTypeColumn = oFieldMapping.Columns.Contains("VALUETYPE");

                    foreach (DataRow row in oFieldMapping.Rows)
                    {
                        FieldMapping oFieldMap = new FieldMapping(Application);

                        oFieldMap.FieldMappingKey = DornenoGlobal.ConvertNullAndTrim(row["FIELDMAPPING_KEY"]);
                        oFieldMap.DornenoField = DornenoGlobal.ConvertNullAndTrim(row["ITEMFIELD"]);
                        oFieldMap.EntityProperty = DornenoGlobal.ConvertNullAndTrim(row["PROPERTY"]);
                        oFieldMap.ExtendedProperty = DornenoGlobal.ConvertNullToBool(row["ISEXTENDED"]);
                        oFieldMap.Fixed = DornenoGlobal.ConvertNullToBool(row["FIXED"]);
                        if (oFieldMap.ExtendedProperty)
                        {
                            // An absent, NULL or empty VALUETYPE falls back to the default from
                            // the item field, unlike InitFieldMapping, which keeps an empty column
                            // value.
                            if (bHasValueTypeColumn && !row.IsNull("VALUETYPE"))
                            {
                                oFieldMap.ExtendedPropertyValueType = DornenoGlobal.ConvertNullAndTrim(row["VALUETYPE"]);
                            }
                            if (string.IsNullOrEmpty(oFieldMap.ExtendedPropertyValueType))
                            {
                                oFieldMap.ExtendedPropertyValueType = DefaultExtendedPropertyValueType(oFieldMap.DornenoField);
                            }
                        }
                        FieldMappingCollection.Add(oFieldMap);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return FieldMappingCollection;
        }

        /// <summary>
        /// Returns true even when no entity class is found, because CreateFieldMapping ignores a
        /// null type and traces its own errors.
        /// </summary>
        internal bool CreateFieldMappingCollection(string sEntityDefinitionKey, string sEntityTypeKey)
        {
            bool bResult = false;

            try
            {
                EntityType oEntityType = new EntityType(Application, sEntityTypeKey);

                CreateFieldMapping(oEntityType.Entity, sEntityDefinitionKey);

                bResult = true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return bResult;
        }

        private System.Data.DataTable GetFieldMappings(string sEntityDefinitionKey)
        {
            try
            {
                // The cached table is per definition and also holds rows appended by
                // UpdateFieldMappings, so it matches the database without a second query.
                string sKey = "FIELDMAPPING_" + sEntityDefinitionKey;

                DataTable oFieldMapping = Application.Cache.InMemoryCache[sKey] as DataTable;

                if (oFieldMapping == null)
                {
                    DataSet dtsFieldMappings = new DataSet();
                    string sSql = string.Empty;

                    sSql = "SELECT * FROM FIELDMAPPINGS FM WHERE FM.ENTITYDEFINITION_KEY = " + Application.DataConn.SqlEncode(sEntityDefinitionKey) + " ORDER BY FM.ISEXTENDED,FM.PROPERTY";

                    Application.DataConn.SqlQuery(sSql, dtsFieldMappings, "FieldMappings", DornenoApp.Db.Index.NonCaching, "FM");

                    // The definition is loaded here to decide whether missing property mappings
                    // must be generated before the table is cached.
                    EntityDefinition oEntityDefinition = new EntityDefinition(Application, sEntityDefinitionKey, false);

                    if (Application.IsAdminApp || (oEntityDefinition != null && string.Compare(oEntityDefinition.EntityTypeKey, "CASETYPE", true) == 0))
                    {
                        UpdateFieldMappings(dtsFieldMappings, oEntityDefinition);
                    }

                    // Only a loaded table is cached, so the database is queried again on later
                    // calls until one is stored.
                    if (dtsFieldMappings != null && dtsFieldMappings.Tables.Count > 0)
                    {
                        oFieldMapping = dtsFieldMappings.Tables[0];
                        Application.Cache.InMemoryCache[sKey] = oFieldMapping;
                    }
                }
                return oFieldMapping;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
            return null;
        }

        /// <summary>
        /// Recurses into the base class first, so inherited properties are mapped before the
        /// class's own. The walk stops below a base named Entity, compared case-insensitively, and
        /// that class's own properties are never mapped. Passing null means no check against rows
        /// that already exist.
        /// </summary>
        private void CreateFieldMapping(Type oType, string sEntityDefinitionKey)
        {
            try
            {
                if (oType != null)
                {
                    if (string.Compare(oType.BaseType.Name, "Entity", true) != 0)
                    {
                        CreateFieldMapping(oType.BaseType, sEntityDefinitionKey);
                    }
                    InsertFieldMappings(oType, sEntityDefinitionKey, null);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// True when a property's type links to a parent entity: Meeting on Topic, Case on
        /// CaseDocument or CaseDecision, and CaseType on Case. InsertFieldMappings passes the
        /// property's type name as sPropertyName, and all comparisons ignore case.
        /// </summary>
        private bool IsEntityTypeFieldMapping(string sBaseClassType, string sPropertyName)
        {
            // Pipes around the upper-cased name match whole entries only, so CASEDOCUMENT matches
            // but DOCUMENT does not.
            if ((string.Compare(sBaseClassType, "Topic", true) == 0 && string.Compare(sPropertyName, "Meeting", true) == 0) ||
                ("|CASEDOCUMENT|CASEDECISION|".IndexOf("|" + sBaseClassType.ToUpper() + "|") >= 0 && string.Compare(sPropertyName, "CASE", true) == 0) ||
                (string.Compare(sBaseClassType, "Case", true) == 0 && string.Compare(sPropertyName, "CaseType", true) == 0))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Looks the upper-cased property name up in m_htEntityFields, filling it on first use, and
        /// returns an empty string when there is no entry. For CASETYPE a few properties are then
        /// overridden.
        /// </summary>
        private string GetDornenoFieldForEntity(string sPropertyName, string sType, bool bZtcRootBook)
        {
            string sDornenoField = string.Empty;

            try
            {
                if (sPropertyName.Length > 0)
                {
                    if ((m_htEntityFields == null) && (sType.Length > 0))
                    {
                        InitializeDornenoFields(sType);
                    }

                    sPropertyName = sPropertyName.ToUpper();

                    if ((m_htEntityFields != null) && m_htEntityFields.ContainsKey(sPropertyName))
                    {
                        sDornenoField = DornenoGlobal.ConvertNullAndTrim(m_htEntityFields[sPropertyName]);
                    }


                    // DESCRIPTION always becomes BOOKNAME. When bZtcRootBook is true,
                    // MANUALWORKFLOW keeps the table's value and HANDLERROLESPECIFIED becomes
                    // ZTCINFO\HANDLERROLESPECIFIED. When it is false, the two are reversed.
                    if (string.Compare(sType, "CASETYPE", true) == 0)
                    {
                        switch (sPropertyName.ToUpper())
                        {
                            case "DESCRIPTION":
                                sDornenoField = "BOOKNAME";
                                break;

                            case "MANUALWORKFLOW":
                                sDornenoField = bZtcRootBook ? sDornenoField : "ZTCINFO\\MANUALWORKFLOW";
                                break;

                            case "HANDLERROLESPECIFIED":
                                sDornenoField = (bZtcRootBook) ? "ZTCINFO\\HANDLERROLESPECIFIED" : sDornenoField;
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return sDornenoField;
        }

        /// <summary>
        /// TASK and CASEDECISION get their own tables. Every other type name, CASETYPE included,
        /// gets the general table.
        /// </summary>
        private void InitializeDornenoFields(string sType)
        {
            try
            {
                if (sType.Length > 0)
                {
                    switch (sType.ToUpper())
                    {
                        case "TASK":
                            InitializeDornenoFieldsForTask();
                            break;

                        case "CASEDECISION":
                            InitializeDornenoFieldsForCaseDecision();
                            break;

                        default:
                            InitializeDornenoFieldsForEntity();
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        private void InitializeDornenoFieldsForTask()
        {
            try
            {
                if (m_htEntityFields == null)
                {
                    m_htEntityFields = new System.Collections.Hashtable();
                }

                // Hashtable.Add throws on duplicate keys. Each table is filled once only because
                // of the null check in GetDornenoFieldForEntity.
                m_htEntityFields.Add("ACTIONCODE", "TEXT7");
                m_htEntityFields.Add("HANDLER", "TEXT3");
                m_htEntityFields.Add("STATUS", "MARK");
                m_htEntityFields.Add("RESULT", "TEXT5");
                m_htEntityFields.Add("STARTDATE", "DATE1");
                m_htEntityFields.Add("ENDDATE", "DATE2");
                m_htEntityFields.Add("DUEDATE", "DATE3");
                m_htEntityFields.Add("SUBJECT", "SUBJECT1");
                m_htEntityFields.Add("NOTES", "MEMO");
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        private void InitializeDornenoFieldsForEntity()
        {
            try
            {
                if (m_htEntityFields == null)
                {
                    m_htEntityFields = new System.Collections.Hashtable();
                }

                m_htEntityFields.Add("DATERECEIVED", "RECEIVED_DATE");
                m_htEntityFields.Add("DOCUMENTDATE", "DOCUMENT_DATE");
                m_htEntityFields.Add("MARK", "MARK");
                m_htEntityFields.Add("SUBJECT", "SUBJECT1");
                m_htEntityFields.Add("FULLFIRSTNAMES", "FIRSTNAME");
                m_htEntityFields.Add("SEQUENCENUMBER", "IT_SEQUENCE");
                m_htEntityFields.Add("EMAILADDRESS", "EMAIL1");
                m_htEntityFields.Add("FAXNUMBER", "FAX1");
                m_htEntityFields.Add("FIRSTNAME", "FIRSTNAME");
                m_htEntityFields.Add("INITIALS", "INITIALS");
                m_htEntityFields.Add("LASTNAME", "SURNAME");
                m_htEntityFields.Add("MOBILEPHONENUMBER", "PHONE1");
                m_htEntityFields.Add("PREFIX", "PREFIX");
                m_htEntityFields.Add("SEX", "SEX");
                m_htEntityFields.Add("TITLE", "TITLE");
                m_htEntityFields.Add("ZIPCODE", "ZIPCODE");
                m_htEntityFields.Add("CITY", "CITY");
                m_htEntityFields.Add("COUNTRY", "COUNTRY");
                m_htEntityFields.Add("DEPARTMENT", "DEPARTMENT");
                // Several properties share one item field here, such as CITY and MAILINGCITY, or
                // FIRSTNAME and FULLFIRSTNAMES.
                m_htEntityFields.Add("MAILINGCITY", "CITY");
                m_htEntityFields.Add("COMPANYNAME", "COMPANY");
                m_htEntityFields.Add("SALUTATION", "SALUTATION");
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        private void InitializeDornenoFieldsForCaseDecision()
        {
            try
            {
                if (m_htEntityFields == null)
                {
                    m_htEntityFields = new System.Collections.Hashtable();
                }

                m_htEntityFields.Add("EXPIRYREASON", "TEXT1");
                m_htEntityFields.Add("RESPONSEDATE", "DATE7");
                m_htEntityFields.Add("DATESENT", "DATE6");
                m_htEntityFields.Add("PUBLICATIONDATE", "DATE5");
                m_htEntityFields.Add("EXPIRES", "DATE3");
                m_htEntityFields.Add("VALIDFROM", "DATE2");
                m_htEntityFields.Add("REMARKS", "MEMO");
                m_htEntityFields.Add("DECISIONDATE", "DATE1");
                m_htEntityFields.Add("DECISIONTYPE", "BOOKNAME");
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Generates mappings only when the entity class and its bases declare more public
        /// properties than the table has non-extended rows. New rows are appended to the dataset,
        /// so the table about to be cached includes them.
        /// </summary>
        private void UpdateFieldMappings(DataSet dsFieldMappings, EntityDefinition oEntityDefinition)
        {
            try
            {
                if (dsFieldMappings != null &&
                    dsFieldMappings.Tables.Count > 0 &&
                    oEntityDefinition != null)
                {
                    EntityType oEntityType = new EntityType(Application, oEntityDefinition.EntityTypeKey);

                    DataRow[] dr = dsFieldMappings.Tables[0].Select("ISEXTENDED = 0");

                    int TotalRows = ((dr != null) ? dr.Length : 0);

                    // Example: 12 declared properties and 10 non-extended rows trigger the insert,
                    // while 10 and 10 skip it even if the names differ. Skipped properties such as
                    // GaltaNiaType also count, so the insert can run on each uncached load without
                    // adding rows.
                    if (GetPropertiesCount(oEntityType.Entity) > TotalRows)
                    {
                        InsertNewProperties(oEntityType.Entity, oEntityDefinition.EntityDefinitionKey, dsFieldMappings);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Visits the class and its direct base only, while GetPropertiesCount and
        /// CreateFieldMapping follow every base below Entity.
        /// </summary>
        private void InsertNewProperties(Type oType, string sEntityDefinitionKey, DataSet dsFieldMappings)
        {
            try
            {
                if (string.Compare(oType.BaseType.Name, "Entity", true) != 0)
                {
                    InsertFieldMappings(oType.BaseType, sEntityDefinitionKey, dsFieldMappings);
                }

                InsertFieldMappings(oType, sEntityDefinitionKey, dsFieldMappings);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Sums the public instance properties declared on the class and on each base below Entity;
        /// a null type counts as 0.
        /// </summary>
        private int GetPropertiesCount(System.Type oType)
        {
            int lTotalCount = 0;

            try
            {
                if (oType == null)
                {
                    return lTotalCount;
                }

                if (oType.BaseType != null &&
                    string.Compare(oType.BaseType.Name, "Entity", true) != 0)
                {
                    lTotalCount += GetPropertiesCount(oType.BaseType);
                }

                lTotalCount += oType.GetProperties(System.Reflection.BindingFlags.Public
                    | System.Reflection.BindingFlags.Instance
                    | System.Reflection.BindingFlags.DeclaredOnly).Length;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return lTotalCount;
        }

        /// <summary>
        /// For each public instance property declared directly on the type, decides whether to
        /// insert a non-extended mapping. Properties of type string, int, DateTime or bool qualify,
        /// as do entity-reference properties, which are marked Fixed. GaltaNiaType and properties
        /// already listed in the dataset are skipped.
        /// </summary>
        private void InsertFieldMappings(System.Type oType, string sEntityDefinitionKey, DataSet dsFieldMappings)
        {
            try
            {
                FieldMapping oFieldMappping = null;

                bool bIsProperty = false;
                string sDornenoField = string.Empty;
                string sPropertyList = string.Empty;
                bool bCanAddProperty = true;

                if (dsFieldMappings != null &&
                    dsFieldMappings.Tables.Count > 0)
                {
                    // The names of already mapped properties come from the PROPERTY column and are
                    // used below to skip existing ones.
                    sPropertyList = DornenoGlobal.GetStringFromDataSet(dsFieldMappings, "PROPERTY");
                }

                bool bIsCaseType = false;

                // For a CaseType class the flag is true only when the definition's container has
                // the configured root book as its hierarchical metadata root.
                // GetDornenoFieldForEntity uses it to pick item fields.
                if (string.Compare(oType.Name, "CASETYPE", true) == 0)
                {
                    EntityDefinition oEntityDefinition = new EntityDefinition(m_App, sEntityDefinitionKey, false);
                    if (oEntityDefinition != null)
                    {
                        IGaltaNiaContainer oItemContainer = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(oEntityDefinition.DornenoBookKey, m_App, "CONTAINER") as IGaltaNiaContainer;

                        bIsCaseType = (oItemContainer != null) && (string.Compare(oItemContainer.HierarchicalRootBookKeyOfMetaData, m_App.Config.ZtcRootBookKey, true) == 0);
                    }
                }
                System.Reflection.PropertyInfo[] pis = oType.GetProperties(System.Reflection.BindingFlags.Public
                    | System.Reflection.BindingFlags.Instance
                    | System.Reflection.BindingFlags.DeclaredOnly);

                foreach (PropertyInfo pi in pis)
                {
                    if (string.Compare(pi.Name, "GaltaNiaType", true) == 0)
                    {
                        continue;
                    }

                    bCanAddProperty = true;
                    Type myType = pi.PropertyType;
                    bIsProperty = false;

                    bIsProperty = IsEntityTypeFieldMapping(oType.Name, myType.Name);

                    // For Task and CaseDecision the earlier result is overridden: every property
                    // except MainEntity and Checklist counts as fixed and is added whatever its
                    // type.
                    if ("|TASK|CASEDECISION|".IndexOf("|" + oType.Name.ToUpper() + "|") >= 0)
                    {
                        if ("|MAINENTITY|CHECKLIST|".IndexOf("|" + pi.Name.ToUpper() + "|") >= 0)
                        {
                            bIsProperty = false;
                        }
                        else
                        {
                            bIsProperty = true;
                        }
                    }

                    sDornenoField = GetDornenoFieldForEntity(pi.Name, oType.Name, bIsCaseType);

                    // The test is a case-sensitive substring search, so a property name found
                    // anywhere inside the list counts as already mapped.
                    if ((sPropertyList.Length > 0) &&
                        (sPropertyList.IndexOf(pi.Name) >= 0))
                    {
                        bCanAddProperty = false;
                    }

                    if ((myType == typeof(string) ||
                        myType == typeof(int) ||
                        myType == typeof(DateTime) ||
                        myType == typeof(bool) ||
                        bIsProperty) && bCanAddProperty)
                    {
                        oFieldMappping = new FieldMapping(Application);
                        // Validation is skipped. The item field is empty whenever the lookup table
                        // has no entry for the property.
                        oFieldMappping.m_bSkipValidation = true;
                        oFieldMappping.EntityDefinitionKey = sEntityDefinitionKey;
                        oFieldMappping.DornenoField = sDornenoField;
                        oFieldMappping.EntityProperty = pi.Name;
                        oFieldMappping.ExtendedProperty = false;
                        oFieldMappping.Fixed = bIsProperty;
                        oFieldMappping.Insert();

                        // The added row mirrors the insert so the cached table matches the
                        // database. VALUETYPE is left unset because non-extended mappings have no
                        // value type.
                        if (bCanAddProperty && dsFieldMappings != null)
                        {
                            // Add the new row to the in-memory cache
                            DataRow row = dsFieldMappings.Tables[0].NewRow();
                            row["FIELDMAPPING_KEY"] = oFieldMappping.FieldMappingKey;
                            row["ITEMFIELD"] = oFieldMappping.DornenoField;
                            row["PROPERTY"] = oFieldMappping.EntityProperty;
                            row["ISEXTENDED"] = oFieldMappping.ExtendedProperty;
                            row["FIXED"] = oFieldMappping.Fixed;
                            dsFieldMappings.Tables[0].Rows.Add(row);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        #endregion
    }
}
