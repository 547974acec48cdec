using Dorneno.EvdaBex.Orm.Mapping;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace Dorneno.EvdaBex.Orm
{
    /// <summary>
    /// Convert Nhibernate entities to DataRows and visa-versa
    /// </summary>
    public class EntityConverter : IEntityConverter, IDisposable
    {
        /// <summary>
        /// Keyed by Type.ToString() of the entity, so the key for a generic or nested type must be
        /// built the same way on lookup as on registration.
        /// </summary>
        Dictionary<string,object> m_dicEntityMappings = new Dictionary<string, object>();

        public EntityConverter()
        {
            Init();
        }

        /// <summary>
        /// Scans this assembly's public, non-abstract classes whose direct base is
        /// TwoWayClassMapping&lt;TEntity&gt;. A class deriving through an intermediate base is not
        /// found. Any failure is only traced, which leaves the converter with no mappings rather
        /// than throwing.
        /// </summary>
        private void Init()
        {
            try
            {
                Type tGenericTwoWayClassMappingType = typeof(TwoWayClassMapping<>);

                // The first part to this is... finding the classes that are *Entity* Mappings.  We can tell that
                // because they are public classes that inherit the GenericTwoWayClassMapping<DecosfulClass> class
                Type[] tMappingsTypes = typeof(DbSession).Assembly.GetExportedTypes().Where(x=>x.BaseType!=null && x.BaseType.IsGenericType
                        && x.BaseType.GetGenericTypeDefinition()==tGenericTwoWayClassMappingType && !x.IsAbstract).ToArray();

                foreach (Type tEntityMappingsType in tMappingsTypes)
                {
                    // Each mappings type is converted into another object called EntityMappings which holds all the
                    // necessary information for the field mappings to the entity

                    // After creating this object, it will be cached for each type of entity so no static methods were
                    // necessary for this EntityConverter.
                    RegisterMappings(tEntityMappingsType);
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        private void RegisterMappings(Type tEntityMappingsType)
        {
            try
            {
                // Grab the base type of the mapping, then the generic type out of that, to get Generic<DecosfulClass> == DecosfulClass
                // This should be the class type we are mapping for.
                Type tEntityType = tEntityMappingsType.BaseType.GetGenericArguments()[0];

                object oMapping = Activator.CreateInstance(tEntityMappingsType);

                // Store this in our cache hashtable for easy retrieval later
                string sEntityType = tEntityType.ToString();
                // Indexer assignment, so when two mappings target the same entity the one
                // registered last wins instead of throwing on a duplicate.
                m_dicEntityMappings[sEntityType] = oMapping;

            }
            catch (Exception ex)
            {
                // A mapping that cannot be built (for example one with no public parameterless
                // constructor) is skipped, and the others still register.
                Trace.WriteLine(ex);
            }
        }

        #region IDbRowConverter Members

        /// <summary>
        /// Converts a nhibernate entity into a DataRow
        /// </summary>
        /// <typeparam name="T">The entity object to convert to a row</typeparam>
        /// <param name="nHibernateEntity">The entity object to convert to a row</param>
        /// <param name="dt">The datatable to add the row to</param>
        /// <returns></returns>
        public DataRow ToDataRow<T>(T nHibernateEntity, DataTable dt) 
        {
            DataRow drNew = null;
            try
            {
                object oMapping = GetEntityMappingFromType<T>();
                // Bound at runtime. With no registered mapping for T, oMapping is null and the
                // call throws, which is caught below so the method returns null.
                drNew = ((dynamic) oMapping).ToDataRow(nHibernateEntity, dt) as DataRow;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return drNew;

        }

        /// <summary>
        /// Initializes a DataTable with rows mapped to the fields that will be allowed for updating to the database
        /// </summary>
        /// <typeparam name="T">The entity type</typeparam>
        /// <param name="dt">The datatable to add the newly mapped rows to</param>
        /// <returns></returns>
        public bool InitDataTable<T>(DataTable dt)
        {
            try
            {
                object oMapping = GetEntityMappingFromType<T>();
                ((dynamic)oMapping).InitDataTable(dt);
                // Success means the mapping added at least one column; an empty table counts as
                // failure even when no exception occurred.
                return dt.Columns.Count>0;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;
        }

        /// <summary>
        /// Returns null when T has no registered mapping; callers decide how to react.
        /// </summary>
        private object GetEntityMappingFromType<T>()
        {
            object oMapping = null;
            var tType = typeof(T);
            string sEntityType = tType.ToString();
            if (m_dicEntityMappings.ContainsKey(sEntityType))
            {
                oMapping = m_dicEntityMappings[sEntityType];
            }
            return oMapping;
        }


        /// <summary>
        /// Calls the appropriate mapping that will create a new datatable with columns that match the fields we're mapping
        /// and sets their DataTypes which is vital to the DataRow's ability to set/get proper values in its cells
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dt"></param>
        public void CreateColumnsInDataTable<T>(DataTable dt)
        {
            // Unlike InitDataTable, nothing is caught here, so an unmapped T raises a runtime
            // binder exception to the caller.
            object oMapping = GetEntityMappingFromType<T>();

            // Iniatlize the datatable column mappings.
            ((dynamic)oMapping).InitDataTable(dt);
        }

        /// <summary>
        /// Takes a DataRow and uses its mapped object types to set the field values in the NHibernate entity.
        /// In other words, it uses the datarows cells to set the properties in a target NHibernate entity.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="nhibernateObject"></param>
        /// <param name="dr"></param>
        /// <returns></returns>
        public object DataRowToObject<T>(T nhibernateObject, DataRow dr)
        {
            try
            {
                object oMapping = GetEntityMappingFromType<T>();
                // When the mapping is missing or throws, the exception is traced and the original
                // object is returned unchanged.
                nhibernateObject = ((dynamic) oMapping).DataRowToObject(nhibernateObject, dr);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return nhibernateObject;
        }
        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            try
            {
                if (m_dicEntityMappings!=null)
                {
                    m_dicEntityMappings.Clear();
                }
            }
            catch(Exception ex)
            {
                Trace.Write(ex);
            }
        }

        #endregion
    }
}
