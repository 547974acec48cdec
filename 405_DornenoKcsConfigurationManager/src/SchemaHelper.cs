using System;
using System.Reflection;
using Dorneno.Kcs.Core.Exceptions;
using System.IO;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Configuration.Manager
{
    /// <summary>
    /// This class is contains all the utility methods which required while importing schema
    /// </summary>
    internal static class SchemaHelper
    {
        #region Internal methods

        /// <summary>
        /// This method will return all assemblies present in a location
        /// </summary>
        /// <param name="importLocation">The location</param>
        /// <param name="searchPattern">The search pattern</param>
        /// <returns>The list of assemblies</returns>
        internal static List<Assembly> GetAssemblyList(string importLocation, string searchPattern)
        {
            // Returns an empty list, never null, when nothing matches. A missing folder and any
            // load failure both become BE15019, while BusinessExceptions pass through unchanged.
            List<Assembly> list = null;

            try
            {
                list = new List<Assembly>();
                
                if (Directory.Exists(importLocation))
                {
                    string[] filePaths = Directory.GetFiles(importLocation, searchPattern, SearchOption.AllDirectories);

                    for (int count = 0; count < filePaths.Length; count++)
                    {
                        if (File.Exists(filePaths[count]))
                        {
                            // LoadFrom loads the assembly into the running process. It stays
                            // loaded for the life of the process.
                            Assembly assembly = Assembly.LoadFrom(filePaths[count]);
                            list.Add(assembly);
                        }
                    }
                }
                else //throw a business exception
                {
                    throw new BusinessException("BE15019");
                }
            }
            catch (Exception ex)
            {
                BusinessException businessException = ex as BusinessException;

                if (businessException == null)
                {
                    businessException = new BusinessException("BE15019", ex);
                }

                throw businessException;
            }

            return list;
        }

        /// <summary>
        /// This method will verify that the class item type is valid or not
        /// </summary>
        /// <param name="classItem">The class which needs to verified</param>
        /// <param name="classType">The type of Class</param>
        /// <returns>True if the class type is valid, False otherwise</returns>
        internal static bool IsValidClassType(Type classItem, ClassType classType)
        {
            bool isValidType = false;
            if (classItem != null)
            {
                // inherit is true, so a SchemaAttribute declared on a base class also counts. Any
                // one attribute whose SchemaOption equals classType is enough.
                object[] customAttributeArray = classItem.GetCustomAttributes(typeof(SchemaAttribute), true);

                if (customAttributeArray != null && customAttributeArray.LongLength > 0)
                {
                    foreach (object customAttributeItem in customAttributeArray)
                    {
                        SchemaAttribute schemaAttribute = customAttributeItem as SchemaAttribute;
                        if (schemaAttribute != null && schemaAttribute.SchemaOption == classType)
                        {
                            isValidType = true;
                            break;
                        }
                    }
                }
            }

            return isValidType;
        }

        /// <summary>
        /// This method will return the correct fqdn
        /// </summary>
        /// <param name="assemblyFullName">The Assembly full name</param>
        /// <returns>The correct fqdn</returns>
        internal static string GetCorrectFqdn(string assemblyFullName)
        {
            string fqdn = string.Empty;

            if (!string.IsNullOrEmpty(assemblyFullName))
            {
                // Keeps the text before the first comma. Example: "A.B, Culture=neutral" gives
                // "A.B". Input without a comma comes back whole.
                string[] items = assemblyFullName.Split(',');
                if (items.Length > 0)
                {
                    fqdn = items[0];
                }
            }

            return fqdn;
        }

        /// <summary>
        /// This method will return the fqdn of the type
        /// </summary>
        /// <param name="type">The type object of a class</param>
        /// <returns>The fqdn of the type</returns>
        internal static string GetCorrectFqdnType(Type type)
        {
            string fqdnType = string.Empty;

            if (type != null)
            {
                // Generic types yield their first type argument. List<Foo> gives Foo,
                // Dictionary<K,V> gives K, and Nullable<int> gives System.Int32.
                if (type.IsGenericType)
                {
                    //first generic argument, that the base type of list
                    Type baseType = type.GetGenericArguments()[0];
                    if (baseType != null)
                    {
                        fqdnType = baseType.FullName;
                    }
                }
                else if (type.IsArray)
                {
                    // Only the "[]" pairs are removed. "Foo[]" and "Foo[][]" give "Foo", but
                    // "Foo[,]" stays unchanged.
                    fqdnType = type.FullName.Replace("[]", "");
                }
                else
                {
                    fqdnType = type.FullName;
                }
            }

            return fqdnType;
        }

        /// <summary>
        /// This method will return the list of the fqdn types of all properties of a type
        /// </summary>
        /// <param name="type">The type object of a class</param>
        /// <returns>The list of the fqdn types of all properties</returns>
        internal static List<string> GetPropertyFqdnList(Type type)
        {
            List<string> propertyItemList = null;
            if (type != null)
            {
                propertyItemList = new List<string>();
                foreach (System.Reflection.PropertyInfo item in type.GetProperties())
                {
                    string itemFqdnType = GetCorrectFqdnType(item.PropertyType);
                    // Empty or null names, such as those of generic parameters, are left out, so
                    // the list can be shorter than the property count.
                    if (!string.IsNullOrEmpty(itemFqdnType))
                    {
                        propertyItemList.Add(itemFqdnType);
                    }
                }
            }

            return propertyItemList;
        }

        /// <summary>
        /// This method will check whether the type belongs to dorneno or not
        /// </summary>
        /// <param name="propertyItem">The property item type</param>
        /// <param name="propertyType">The property type object</param>
        /// <returns>True, if the property type belongs to a "Dorneno" Type</returns>
        internal static bool IsDornenoType(Type propertyItem, out Type propertyType)
        {
            string fqdnType = string.Empty;
            bool isTypeofDorneno = false;
            // For generics the out value becomes the first type argument. For arrays it stays the
            // array type itself.
            propertyType = propertyItem;
            if (propertyType != null)
            {
                if (propertyType.IsGenericType)
                {
                    propertyType = propertyType.GetGenericArguments()[0];
                    if (propertyType != null)
                    {
                        fqdnType = propertyType.FullName;
                    }
                }
                else if (propertyType.IsArray)
                {
                    fqdnType = propertyType.FullName.Replace("[]", "");
                }
                else
                {
                    fqdnType = propertyType.FullName;
                }

                // Ordinal, case-insensitive prefix test, so any name starting with "dorneno" in
                // any case qualifies.
                isTypeofDorneno = fqdnType != null && fqdnType.StartsWith("Dorneno", StringComparison.OrdinalIgnoreCase);
            }

            return isTypeofDorneno;
        }

        /// <summary>
        /// This method will check whether the class derived from any dorneno type
        /// </summary>
        /// <param name="classItem">The class type object</param>
        /// <param name="parentEntityType">The parent entity type which is derived by the classItem</param>
        /// <returns>True, if the class is derived from any dorneno type</returns>
        internal static bool HasParentDornenoType(Type classItem, out Type parentEntityType)
        {
            // classItem must not be null. For a type with no base class, BaseType is null, so the
            // result is false and the out value is null.
            return SchemaHelper.IsDornenoType(classItem.BaseType, out parentEntityType);            
        }
        #endregion
    }
}
