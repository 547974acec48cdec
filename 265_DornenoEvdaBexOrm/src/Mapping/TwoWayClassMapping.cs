/*
 * Lets one subclass both map an entity for NHibernate and copy it to and from DataTable rows,
 * using a single list of NHibernateMappingInfo entries returned by GetMappingInfo. InitMapping
 * builds that list on first use and indexes it by property name and by column name, and every
 * entry point calls it before working. MapNHibernateField turns one entry into a property-mapping
 * action. ToDataRow reads entity values by reflection into a row whose columns follow list order.
 * DataRowToObject writes back columns whose normalised current value differs from the row's
 * original version.
 */
using Dorneno.EvdaBex.Orm.Model;
using Dorneno.EvdaBex.Orm.TypeConvertors;
using NHibernate.Mapping.ByCode;
using NHibernate.Mapping.ByCode.Conformist;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace Dorneno.EvdaBex.Orm.Mapping
{
    /// <summary>
    /// Column order everywhere equals the order GetMappingInfo yields, so tables from InitDataTable
    /// and rows from ToDataRow line up by position.
    /// </summary>
    public abstract class TwoWayClassMapping<T> : ClassMapping<T> where T : class
    {
        /// <summary>
        /// Null means not yet initialised; InitMapping tests exactly this field to decide whether
        /// to build the lookups.
        /// </summary>
        List<NHibernateMappingInfo> m_lstMapping;
        /// <summary>
        /// Built from the same list as m_lstMapping, so each PropertyName must be unique or
        /// ToDictionary throws ArgumentException.
        /// </summary>
        Dictionary<string, NHibernateMappingInfo> m_dicNHibernateMapping;
        Dictionary<string, NHibernateMappingInfo> m_dicColumnMapping;

        /// <summary>
        /// Called once per instance, from the first InitMapping call; the order of the returned
        /// sequence fixes column order for rows and tables.
        /// </summary>
        protected abstract IEnumerable<NHibernateMappingInfo> GetMappingInfo();

        /// <summary>
        /// Null until InitMapping has run through one of the public or protected entry points.
        /// </summary>
        protected Dictionary<string, NHibernateMappingInfo> Mappings { get { return m_dicNHibernateMapping; } }

        /// <summary>
        /// Maps an NHibernate property to a database column
        /// sets extra length ro read a 'MEMO' column
        /// makes sure that the property can be set with load linq2SQL style
        /// </summary>
        /// <param name="sPropertyName"></param>
        /// <returns></returns>
        protected Action<IPropertyMapper> MapNHibernateField(string sPropertyName)
        {
            // Ensures the lookup exists even when this is the first call on the instance.
            InitMapping();
            if (!m_dicNHibernateMapping.ContainsKey(sPropertyName))
            {
                throw new ArgumentException("NHibernateField not present in mapping info");
            }

            var mapping = m_dicNHibernateMapping[sPropertyName];

            // Entries created without a converter type map as plain columns; the MEMO suffix is
            // the only other rule applied to them.
            if (!mapping.HasCustomType)
            {
                if (mapping.DataColumName.EndsWith("MEMO"))
                {
                    return map =>
                    {
                        map.Column(mapping.DataColumName);
                        map.Lazy(true);
                        // Length 1024*1024*1024-1 = 1073741823, with lazy loading so the large
                        // value is fetched only when the property is read.
                        map.Length(1024 * 1024 * 1024 - 1);
                    };
                }
                else
                {
                    return map =>
                    {
                        map.Column(mapping.DataColumName);
                    };
                }
            }

            // Else
            if (mapping.NHibernateTypeConvertor == typeof(CharToNullableBoolType))
            {
                return map =>
                {
                    map.Column(mapping.DataColumName);
                    map.Type<CharToNullableBoolType>();
                };
            }
            else if (mapping.NHibernateTypeConvertor == typeof(CharToNullableIntType))
            {
                return map =>
                {
                    map.Column(mapping.DataColumName);
                    map.Type<CharToNullableIntType>();
                };
            }
            else if (mapping.NHibernateTypeConvertor == typeof(TrimmedChar32Type))
            {
                return map =>
                {
                    map.Column(mapping.DataColumName);
                    map.Type<TrimmedChar32Type>();
                };
            }
            else if (mapping.NHibernateTypeConvertor == typeof(TrimmedChar14Type))
            {
                return map =>
                {
                    map.Column(mapping.DataColumName);
                    map.Type<TrimmedChar14Type>();
                };
            }
            else if (mapping.NHibernateTypeConvertor == typeof(BooleanToYesNoType))
            {
                return map =>
                {
                    map.Column(mapping.DataColumName);
                    map.Type<BooleanToYesNoType>();
                };
            }

            // Only the five converter types checked above are accepted; any other converter, or
            // HasCustomType set with a null converter, throws here when the mapping is built, not
            // when the action runs.
            throw new ArgumentException("Invalid TypeConvertor");
        }

        void InitMapping()
        {
            // Runs once: later calls see a non-null list and return at once, so GetMappingInfo is
            // not consulted again.
            if (m_lstMapping == null)
            {
                m_lstMapping = new List<NHibernateMappingInfo>();
                m_lstMapping.AddRange(GetMappingInfo());

                // Duplicate PropertyName or DataColumName values make ToDictionary throw
                // ArgumentException.
                m_dicNHibernateMapping = m_lstMapping.ToDictionary(map => map.PropertyName, map => map);
                m_dicColumnMapping = m_lstMapping.ToDictionary(map => map.DataColumName, map => map);
            }
        }

        /// <summary>
        /// Convert an NHibernate object to a Datarow
        /// </summary>
        /// <param name="nhibernateObject"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public DataRow ToDataRow<T>(T nhibernateObject, DataTable dt)
        {
            if (dt == null)
            {
                throw new ArgumentNullException(nameof(dt));
            }

            // A null entity yields a null row rather than an exception, while a null table does
            // throw.
            if (nhibernateObject == null)
            {
                return null;
            }

            InitMapping();

            // A table that already has columns is used as is, so its columns must match the
            // mapping in order and count because the row is filled by position.
            if (dt.Columns.Count == 0)
            {
                InitDataTable(dt);
            }

            // Uses the runtime type, so properties declared on a subclass are found too.
            Type type = nhibernateObject.GetType();
            var lstValues = new List<object>();

            IDictionary dicExtendedFields = null;

            // ExtendedFields is read only when some entry is an extended field; a null dictionary
            // becomes an empty Hashtable, so every lookup then returns null.
            if (m_lstMapping.Any(x => x.IsExtendedField))
            {
                var prop = type.GetMember("ExtendedFields").FirstOrDefault();
                dicExtendedFields = type.InvokeMember(prop.Name, BindingFlags.GetProperty, null, nhibernateObject, null) as IDictionary;
                dicExtendedFields = dicExtendedFields ?? new Hashtable();
            }

            foreach (var map in m_lstMapping)
            {
                object value = null;

                // Skip memo, as it belongs one to one to a string field
                if (map.DataColumName.EndsWith("MEMO"))
                {
                    // Skip MEMO columns, they are mapped to the string field
                    lstValues.Add(value);
                    // The null placeholder keeps each later value at the same index as its column.
                    continue;
                }

                if (map.IsExtendedField)
                {
                    // Extended values are looked up by PropertyName, not by column name.
                    value = dicExtendedFields[map.PropertyName];
                }
                else
                {
                    value = type.InvokeMember(map.PropertyName, BindingFlags.GetProperty, null, nhibernateObject, null);
                }
                
                // Conversion is tried only when the property and column types differ, e.g. a bool?
                // property in a string column.
                if (!object.Equals(map.NHibernateType, map.DataColumnType))
                {
                    value = ConvertToDataColumnType(value, map);
                }

                lstValues.Add(value);
            }

            var dr = dt.NewRow();
            // The row is created from dt but not added to it; the caller adds it with dt.Rows.Add
            // if needed.
            dr.ItemArray = lstValues.ToArray();

            return dr;
        }

        /// <summary>
        /// Updates nhibernateObject in place and returns the same instance, or null when it is
        /// null.
        /// </summary>
        public object DataRowToObject<T>(T nhibernateObject, DataRow dr)
        {
            if (dr == null)
            {
                throw new ArgumentNullException(nameof(dr));
            }

            if (nhibernateObject == null)
            {
                return null;
            }

            // A row from a table with no columns is rejected.
            if (dr.ItemArray.Length == 0)
            {
                throw new Exception("No data in datarow");
            }

            InitMapping();

            object oOriginal = null;
            object oCurrent = null;
            string sField = string.Empty;
            string sPropertyName = string.Empty;

            bool bSkipField = false;

            // Rows that were loaded or accepted carry an Original version; newly added rows do
            // not, and then oOriginal stays null for every comparison.
            bool bHasOriginal = dr.HasVersion(DataRowVersion.Original);

            for (int i = 0; i < dr.Table.Columns.Count; i++)
            {
                bSkipField = false;

                if (bHasOriginal)
                {
                    oOriginal = dr[i, DataRowVersion.Original];
                }

                oCurrent = dr[i];
                // A column is handled only when its current value differs from the original; with
                // no Original version any non-null current value, DBNull included, counts as
                // changed.
                sField = dr.Table.Columns[i].ColumnName;

                // Load LINQ2Sql updates only modified fields, an NHibernate version increments the version number
                if ((oOriginal == null && oCurrent != null) || !oOriginal.Equals(oCurrent))
                {
                    // Columns are matched to mappings ignoring case; a column with no mapping
                    // gets an empty sPropertyName and is not written.
                    var oProp = m_lstMapping.FirstOrDefault(x => x.DataColumName.ToUpper() == sField.ToUpper());
                    sPropertyName = string.Empty;

                    if (oProp != null)
                    {
                        sPropertyName = oProp.PropertyName;
                    }

                    if (!string.IsNullOrEmpty(sPropertyName))
                    {
                        // Removes trailing spaces from both values first, so 'AB  ' against 'AB'
                        // no longer counts as a change.
                        TrimStringValues(ref oOriginal, ref oCurrent);
                        // Converts the current value toward the property's type and may flag the
                        // field to be skipped; the comparison is then repeated on the normalised
                        // values.
                        CorrectCurrentValue(oOriginal, ref oCurrent, ref bSkipField, oProp);

                        // Example: original 'AB' and current 'AB ' pass the first check, but they
                        // are equal after trimming, so nothing is written.
                        if ((oOriginal == null && oCurrent != null) || (oOriginal != null && !oOriginal.Equals(oCurrent)))
                        {
                            if (!bSkipField)
                            {
                                // Entries marked VirtualField are compared but never written to
                                // the entity.
                                if (oProp == null || !oProp.VirtualField)
                                {
                                    SetPropertyValue(nhibernateObject, oCurrent, sField, sPropertyName, oProp);
                                }
                            }
                        }
                    }
                }
            }

            return nhibernateObject;
        }

        /// <summary>
        /// Normalises oCurrent by the entry's types; several checks below can apply in turn, each
        /// starting from the previous result.
        /// </summary>
        static void CorrectCurrentValue(object oOriginal, ref object oCurrent, ref bool bSkipField, NHibernateMappingInfo oProperty)
        {
            if (oProperty != null)
            {
                // A DateTime field whose original was DBNull and whose current value is
                // DateTime.MinValue is skipped, so an unset date is not written.
                if (oProperty.NHibernateType == typeof(DateTime) && oOriginal is DBNull)
                {
                    if (Convert.ToDateTime(oCurrent) == DateTime.MinValue)
                    {
                        bSkipField = true;
                    }
                }

                // Yes/no and nullable-bool converters, and plain bool properties, go through
                // GetBooleanValue; a current value that is not a string is passed as null.
                if ((oProperty.NHibernateTypeConvertor != null && (oProperty.NHibernateTypeConvertor == typeof(BooleanToYesNoType) || oProperty.NHibernateTypeConvertor == typeof(CharToNullableBoolType))) || oProperty.NHibernateType == typeof(bool))
                {
                    oCurrent = CharToNullableBoolType.GetBooleanValue(oCurrent as string);
                }

                if ((oProperty.NHibernateTypeConvertor != null && oProperty.NHibernateTypeConvertor == typeof(CharToNullableIntType)) || oProperty.NHibernateType == typeof(int))
                {
                    if (oCurrent != null)
                    {
                        if (oCurrent == null || oCurrent == DBNull.Value || string.IsNullOrEmpty(Convert.ToString(oCurrent)))
                        {
                            oCurrent = null;
                        }
                        else
                        {
                            int iValue;
                            // TryParse leaves 0 on failure, so 'abc' becomes 0, while '' or DBNull
                            // becomes null.
                            int.TryParse(Convert.ToString(oCurrent), out iValue);
                            oCurrent = iValue;
                        }
                    }
                }

                if (oProperty.NHibernateType == typeof(double) || oProperty.NHibernateType == typeof(double?))
                {
                    if (oCurrent == null || oCurrent == DBNull.Value || string.IsNullOrEmpty(Convert.ToString(oCurrent)))
                    {
                        oCurrent = null;
                    }
                    else
                    {
                        double dValue;
                        // As with ints, unparseable text becomes 0.0; parsing follows the current
                        // culture.
                        double.TryParse(Convert.ToString(oCurrent), out dValue);
                        oCurrent = dValue;
                    }
                }

                // Empty strings and non-string values such as DBNull become null, so an empty and
                // a missing value are treated alike.
                if (oProperty.NHibernateType == typeof(string))
                {
                    var strValue = oCurrent as string;

                    if (string.IsNullOrEmpty(strValue))
                    {
                        oCurrent = null;
                    }
                    else
                    {
                        oCurrent = strValue;
                    }
                }
            }
        }

        static void TrimStringValues(ref object oOriginal, ref object oCurrent)
        {
            // Only spaces at the end are removed; leading spaces and other whitespace such as tabs
            // are kept.
            if (oOriginal is string && oOriginal != null)
            {
                oOriginal = oOriginal.ToString().TrimEnd(' ');
            }

            if (oCurrent is string && oCurrent != null)
            {
                oCurrent = oCurrent.ToString().TrimEnd(' ');
            }
        }

        static void SetPropertyValue(object nhibernateObject, object oCurrent, string sField, string sPropertyName, NHibernateMappingInfo oProperty)
        {
            // DBNull never reaches the entity; it is written as null.
            if (oCurrent == DBNull.Value)
            {
                oCurrent = null;
            }

            // Property names match ignoring case, so a column mapped to 'itemkey' still finds
            // ItemKey.
            var oPropertyInfo = nhibernateObject.GetType().GetProperty(sPropertyName, BindingFlags.Public | BindingFlags.IgnoreCase | BindingFlags.Instance);

            // An Item with no matching property keeps the value in ExtendedFields, keyed by the
            // column name, and the Hashtable is created on first use.
            if((oPropertyInfo == null) && nhibernateObject is Dorneno.EvdaBex.Orm.Model.Item && oProperty != null && oProperty.IsExtendedField)
            {
                Dorneno.EvdaBex.Orm.Model.Item oItem = nhibernateObject as Dorneno.EvdaBex.Orm.Model.Item;

                if (oItem.ExtendedFields == null)
                {
                    oItem.ExtendedFields = new System.Collections.Hashtable();
                }

                if (oItem.ExtendedFields != null)
                {
                    oItem.ExtendedFields[sField] = oCurrent;
                }
            }

			// Read-only or missing properties are passed over without an error.
			if (oPropertyInfo != null && oPropertyInfo.CanWrite)
			{
				oPropertyInfo.SetValue(nhibernateObject, oCurrent);
			}
        }

        public DataTable InitDataTable()
        {
            var dt = new DataTable();

            InitDataTable(dt);

            return dt;
        }

        public void InitDataTable(DataTable dt)
        {
            InitMapping();

            // Adds columns in mapping order with each entry's DataColumnType; a table that already
            // has one of these names makes Add throw DuplicateNameException.
            for (int i = 0; i < m_lstMapping.Count; i++)
            {
                dt.Columns.Add(m_lstMapping[i].DataColumName, m_lstMapping[i].DataColumnType);
            }
        }

        object ConvertToDataColumnType(object oValue, NHibernateMappingInfo nHibernateMappingInfo)
        {
            // A column type of DBNull means the column never carries a value, whatever the
            // property holds.
            if (nHibernateMappingInfo.DataColumnType == typeof(DBNull))
            {
                return null;
            }

            // bool? properties in string columns become '1', '0' or null; all other type pairs
            // pass through unchanged.
            if (nHibernateMappingInfo.DataColumnType == typeof(string) && nHibernateMappingInfo.NHibernateType == typeof(bool?))
            {
                bool? boolValue = oValue as bool?;

                if (!boolValue.HasValue)
                {
                    return null;
                }
                else if (boolValue.Value)
                {
                    return "1";
                }
                else
                {
                    return "0";
                }
            }

            return oValue;
        }
    }

    /// <summary>
    /// Describes one field: the entity property, its column, both CLR types, an optional converter
    /// and two flags. Create does not set IsExtendedField, so callers set it through the property.
    /// </summary>
    public class NHibernateMappingInfo
    {
        public Type NHibernateTypeConvertor { get; set; }

        /// <summary>
        /// When built by Create, this is true only together with a non-null
        /// NHibernateTypeConvertor, and MapNHibernateField relies on that pairing.
        /// </summary>
        public bool HasCustomType { get; set; }

        public string PropertyName { get; set; }
        
        /// <summary>
        /// A name ending in MEMO is mapped as a lazy large column and written as null by ToDataRow.
        /// </summary>
        public string DataColumName { get; set; }

        public Type NHibernateType { get; set; }

        public Type DataColumnType { get; set; }

        /// <summary>
        /// Read from and written to the entity's ExtendedFields dictionary instead of a property.
        /// </summary>
        public bool IsExtendedField { get; set; }

        /// <summary>
        /// Mapped and included in tables, but DataRowToObject never writes it back.
        /// </summary>
        public bool VirtualField { get; set; }

        /// <summary>
        /// Retrieves a new NHibernateMappingInfo instance
        /// </summary>
        /// <param name="NHibernateType"></param>
        /// <param name="DataColumnType"></param>
        /// <param name="sPropertyName"></param>
        /// <param name="sDataColumnName"></param>
        /// <returns></returns>
        public static NHibernateMappingInfo Create<NHibernateType, DataColumnType>(string sPropertyName, string sDataColumnName)
        {
            // Shorthand for an entry that has no converter and is not virtual.
            return Create<NHibernateType, DataColumnType>(sPropertyName, sDataColumnName, converterType: null, bVirtualField: false);
        }

        /// <summary>
        /// Retrieves a new NHibernateMappingInfo instance
        /// </summary>
        /// <param name="NHibernateType"></param>
        /// <param name="DataColumnType"></param>
        /// <param name="sPropertyName"></param>
        /// <param name="sDataColumnName"></param>
        /// <param name="converterType"></param>
        /// <returns></returns>
        public static NHibernateMappingInfo Create<NHibernateType, DataColumnType>(string sPropertyName, string sDataColumnName, Type converterType, bool bVirtualField = false)
        {
            var c = new NHibernateMappingInfo()
            {
                PropertyName = sPropertyName,
                DataColumName = sDataColumnName,
                NHibernateType = typeof(NHibernateType),
                DataColumnType = typeof(DataColumnType)
            };

            // Passing a converter type is what turns on HasCustomType.
            if (converterType != null)
            {
                c.NHibernateTypeConvertor = converterType;
                c.HasCustomType = true;
            }

            c.VirtualField = bVirtualField;

            return c;
        }
    }
}
