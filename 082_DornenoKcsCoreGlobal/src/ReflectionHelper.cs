using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using log4net;

namespace Dorneno.Kcs.Core.Global
{
    /// <summary>
    /// Maps between objects and dotted member paths, optionally with list indexes such as
    /// "Prefix.Items[0].Name". Member names are compared case-insensitively.
    /// </summary>
    public static class ReflectionHelper
    {
        private static ILog logger = LogManager.GetLogger(typeof(ReflectionHelper));

        /// <summary>
        /// Holds the value of the most recent exact leaf match or list lookup made by GetObjectFieldValueWithList.
        /// Because it is static, the value outlives the call that set it. The list branches there
        /// store their recursive call's result in it and return that.
        /// </summary>
        private static object globalValue = null;

        /// <summary>
        /// Gets the object property value.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="matchType">Type of the match.</param>
        /// <param name="targetProperty">The target property.</param>
        /// <returns>returns the obejct based on dots</returns>
        public static object GetObjectPropertyValue(
            object source,
            string matchType,
            string targetProperty)
        {
            if (source == null)
            {
                return null;
            }

            if (string.IsNullOrEmpty(targetProperty))
            {
                return null;
            }

            var sourceType = source.GetType();
            foreach (var fieldProp in sourceType.GetProperties())
            {
                string matchingStringCompleteField;

                if (string.IsNullOrEmpty(matchType))
                {
                    // With no prefix, paths are rooted at the declaring type's full name, for
                    // example "Dorneno.Kcs.OrderDto.Customer.Name". The recursion passes this
                    // complete string as the new prefix. Nested members are therefore named
                    // relative to the root type, not their own type.
                    matchingStringCompleteField = fieldProp.ReflectedType.FullName + "." + fieldProp.Name;
                }
                else
                {
                    matchingStringCompleteField = matchType + "." + fieldProp.Name;
                }

                // This is a case-insensitive prefix test, so a member whose name begins another
                // member's name also passes. Only the exact comparison below reads a value.
                // Anything else descends only into Dorneno types, and only when a "." follows the
                // member name.
                if (targetProperty.StartsWith(matchingStringCompleteField, StringComparison.OrdinalIgnoreCase))
                {
                    if (string.Compare(matchingStringCompleteField, targetProperty, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        return sourceType.GetProperty(fieldProp.Name).GetValue(source, null);
                    }

                    // Only types whose full name starts with "Dorneno" are descended into. All
                    // other types are leaves.
                    if (fieldProp.PropertyType.FullName.StartsWith(
                                "Dorneno",
                                StringComparison.OrdinalIgnoreCase) && targetProperty.StartsWith(matchingStringCompleteField + ".", StringComparison.OrdinalIgnoreCase))
                    {
                        return GetObjectPropertyValue(
                            sourceType.GetProperty(fieldProp.Name).GetValue(
                                source,
                                null),
                            matchingStringCompleteField,
                            targetProperty);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the object field value.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="matchType">Type of the match.</param>
        /// <param name="targetField">The target property.</param>
        /// <returns>returns the obejct based on dots</returns>
        public static object GetObjectFieldValue(
            object source,
            string matchType,
            string targetField)
        {
            if (source != null && !string.IsNullOrEmpty(targetField))
            {
                var sourceType = source.GetType();
                foreach (var fieldInfo in sourceType.GetFields())
                {
                    string matchingStringCompleteField;

                    if (string.IsNullOrEmpty(matchType))
                    {
                        matchingStringCompleteField = fieldInfo.ReflectedType.FullName + "." + fieldInfo.Name;
                    }
                    else
                    {
                        matchingStringCompleteField = matchType + "." + fieldInfo.Name;
                    }

                    if (targetField.StartsWith(matchingStringCompleteField, StringComparison.OrdinalIgnoreCase))
                    {
                        if (string.Compare(matchingStringCompleteField, targetField, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            return sourceType.GetField(fieldInfo.Name).GetValue(source);
                        }

                        // As in the property version, this descends only when a "." follows the
                        // member name. A null nested value ends the search with null.
                        if (fieldInfo.FieldType.FullName.StartsWith(
                                "Dorneno",
                                StringComparison.OrdinalIgnoreCase) && targetField.StartsWith(matchingStringCompleteField + ".", StringComparison.OrdinalIgnoreCase))
                        {
                            var sourceValue = sourceType.GetField(fieldInfo.Name).GetValue(source);
                            if (sourceValue != null)
                            {
                                return GetObjectFieldValue(
                                    sourceValue,
                                    matchingStringCompleteField,
                                    targetField);
                            }
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the object field value.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="matchType">Type of the match.</param>
        /// <param name="targetField">The target property.</param>
        /// <returns>returns the obejct based on dots</returns>
        public static object GetObjectFieldValueWithList(
            object source,
            string matchType,
            string targetField)
        {
            if (source == null)
            {
                return null;
            }

            if (string.IsNullOrEmpty(targetField))
            {
                return null;
            }

            var sourceType = source.GetType();
            foreach (var fieldInfo in sourceType.GetFields())
            {
                string matchingStringCompleteField;
                int itterator = 0;
                string itteratorString = string.Empty;
                // Nullable<T> is itself generic (Name "Nullable`1"), so this check keeps nullable
                // value fields out of the list handling.
                if (!fieldInfo.FieldType.Name.Contains("Nullable"))
                {
                    if (fieldInfo.FieldType.IsGenericType)
                    {
                        // Is Generic field
                        var matchingStringField        = string.Empty;
                        if (string.IsNullOrEmpty(matchType))
                        {
                            matchingStringField = fieldInfo.ReflectedType.FullName + "." + fieldInfo.Name;
                        }
                        else
                        {
                            matchingStringField = matchType + "." + fieldInfo.Name;
                        }

                        itterator = GetIndexForGenericList(matchingStringField, targetField);
                        if (itterator >= 0)
                        {
                            itteratorString = "[" + itterator.ToString(CultureInfo.InvariantCulture) + "]";
                        }
                    }
                }

                if (string.IsNullOrEmpty(matchType))
                {
                    matchingStringCompleteField
                        = fieldInfo.ReflectedType.FullName + "." + fieldInfo.Name + itteratorString;
                }
                else
                {
                    matchingStringCompleteField = matchType + "." + fieldInfo.Name + itteratorString;
                }

                if (itterator >= 0 && targetField.StartsWith(matchingStringCompleteField, StringComparison.OrdinalIgnoreCase))
                {
                    if (!fieldInfo.FieldType.Name.Contains("Nullable"))
                    {
                        if (fieldInfo.FieldType.IsGenericType)
                        {
                            // Is Generic field
                            var genericProperty = fieldInfo.GetValue(source);
                            // Taken before a missing list is created below, so a freshly created
                            // list leaves this null. Every index then goes to the create-item
                            // branch.
                            var genericList = genericProperty as IList;

                            if (genericProperty == null)
                            {
                                ////Create new generic instance
                                genericProperty = Activator.CreateInstance(fieldInfo.FieldType);
                                fieldInfo.SetValue(source, genericProperty);
                            }

                            // Generic list type
                            var genericFieldType = GetGenericFieldType(fieldInfo, source);
                            object genericItem = null;

                            if (genericList != null && genericList.Count > itterator)
                            {
                                genericItem = genericList[itterator];

                                if (!genericFieldType.FullName.StartsWith("Dorneno", StringComparison.OrdinalIgnoreCase))
                                {
                                    return genericItem;
                                }
                            }
                            else
                            {
                                //// Creating new instance
                                if (genericFieldType.FullName.StartsWith("Dorneno", StringComparison.OrdinalIgnoreCase))
                                {
                                    genericItem = Activator.CreateInstance(genericFieldType);
                                }
                                else
                                {
                                    return null;
                                }
                            }

                            // The result of this call is stored in globalValue and
                            // returned.
                            globalValue = GetObjectFieldValueWithList(
                                genericItem,
                                matchingStringCompleteField,
                                targetField);
                            return globalValue;
                        }
                    }

                    if (string.Compare(matchingStringCompleteField.Trim(), targetField.Trim(), true, CultureInfo.InvariantCulture) == 0)
                    {
                        globalValue = sourceType.GetField(fieldInfo.Name).GetValue(source);
                        return sourceType.GetField(fieldInfo.Name).GetValue(source);
                    }

                    if (fieldInfo.FieldType.FullName.StartsWith(
                                "Dorneno",
                                StringComparison.OrdinalIgnoreCase) && targetField.StartsWith(matchingStringCompleteField + ".", StringComparison.OrdinalIgnoreCase))
                    {
                        return GetObjectFieldValueWithList(
                            sourceType.GetField(fieldInfo.Name).GetValue(source),
                            matchingStringCompleteField,
                            targetField);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the type of the generic field.
        /// </summary>
        /// <param name="fieldDto">The field dto.</param>
        /// <param name="newDto">The new dto.</param>
        /// <returns>return the object type</returns>
        public static Type GetGenericFieldType(
            FieldInfo fieldDto,
            object newDto)
        {
            if (fieldDto != null)
            {
                var genericProperty = fieldDto.GetValue(newDto);
                if (genericProperty != null)
                {
                    return genericProperty.GetType().GetProperty("Item").PropertyType;
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the index for generic list.
        /// </summary>
        /// <param name="fieldName">Name of the field.</param>
        /// <param name="targetField">The target field.</param>
        /// <returns>return the index for ex:[0]</returns>
        private static int GetIndexForGenericList(string fieldName, string targetField)
        {
            // Reads the bracketed index that follows the field name. For example, fieldName
            // "A.Items" and targetField "A.Items[2].Name" leave "[2].Name" after the prefix is removed,
            // which gives 2. Returns -1 unless a bracket directly follows the field name. The index
            // must fit Convert.ToInt16.
            int index = 0;
            if (targetField.StartsWith(fieldName + "[", StringComparison.OrdinalIgnoreCase))
            {
                targetField = targetField.Substring(fieldName.Length);
                int sqCote1 = targetField.IndexOf("[", StringComparison.OrdinalIgnoreCase);
                int sqCote2 = targetField.IndexOf("]", StringComparison.OrdinalIgnoreCase);
                index = Convert.ToInt16(targetField.Substring(sqCote1 + 1, sqCote2 - sqCote1 - 1), System.Globalization.CultureInfo.InvariantCulture);
            }
            else
            {
                index = -1;
            }

            return index;
        }

        /// <summary>
        /// Sets the value by property name.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="source">The source.</param>
        /// <param name="value">The value.</param>
        public static void SetValueByPropertyName(
            string propertyName,
            object source,
            object value)
        {
            if (source != null)
            {
                Type type = source.GetType();
                if (type != null)
                {
                    PropertyInfo prop = type.GetProperty(propertyName);

                    if (prop != null)
                    {
                        // A missing property name or a null source is ignored. The value is
                        // assigned as is, without type conversion.
                        prop.SetValue(source, value, null);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the value by property name.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="source">The source.</param>
        /// <param name="value">The value.</param>
        public static void SetValueByFieldName(
            string propertyName,
            object source,
            object value)
        {
            if (source != null)
            {
                Type type = source.GetType();
                if (type != null)
                {
                    FieldInfo prop = type.GetField(propertyName);

                    if (prop != null)
                    {
                        // A missing field name or a null source is ignored. The value is assigned
                        // as is, without type conversion.
                        prop.SetValue(source, value);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the source object property.
        /// </summary>
        /// <param name="sourceDto">The object.</param>
        /// <param name="matchTypeString">The match type string.</param>
        /// <param name="sourceField">The source property.</param>
        /// <param name="targetField">The target property.</param>
        /// <param name="value">The value.</param>
        public static void SetSourceObjectProperty(
            object sourceDto,
            string matchTypeString,
            string sourceField,
            string targetField,
            object value)
        {
            try
            {
                if (sourceDto != null && !string.IsNullOrEmpty(targetField))
                {
                    var sourceType = sourceDto.GetType();
                    foreach (var fieldDto in sourceType.GetFields())
                    {
                        var matchingStringCompleteField        = string.Empty;
                        int itterator = 0;
                        string itteratorString = string.Empty;
                        if (!fieldDto.FieldType.Name.Contains("Nullable"))
                        {
                            if (fieldDto.FieldType.IsGenericType)
                            {
                                // Is Generic field
                                var matchingStringField        = string.Empty;
                                if (string.IsNullOrEmpty(matchTypeString))
                                {
                                    matchingStringField = fieldDto.ReflectedType.FullName + "." + fieldDto.Name;
                                }
                                else
                                {
                                    matchingStringField = matchTypeString + "." + fieldDto.Name;
                                }

                                itterator = GetIndexForGenericList(matchingStringField, targetField);
                                if (itterator >= 0)
                                {
                                    itteratorString = "[" + itterator.ToString(CultureInfo.InvariantCulture) + "]";
                                }
                            }
                        }

                        if (string.IsNullOrEmpty(matchTypeString))
                        {
                            matchingStringCompleteField
                                = fieldDto.ReflectedType.FullName + "." + fieldDto.Name + itteratorString;
                        }
                        else
                        {
                            matchingStringCompleteField = matchTypeString + "." + fieldDto.Name + itteratorString;
                        }

                        if (itterator >= 0 && targetField.StartsWith(matchingStringCompleteField, StringComparison.OrdinalIgnoreCase))
                        {
                            if (!fieldDto.FieldType.Name.Contains("Nullable"))
                            {
                                if (fieldDto.FieldType.IsGenericType)
                                {
                                    // Is Generic field
                                    var genericProperty = fieldDto.GetValue(sourceDto);
                                    var genericList = genericProperty as IList;

                                    if (genericProperty == null)
                                    {
                                        ////Create new generic instance
                                        genericProperty = Activator.CreateInstance(fieldDto.FieldType);
                                        fieldDto.SetValue(sourceDto, genericProperty);
                                    }

                                    // Generic list type
                                    var genericFieldType = GetGenericFieldType(fieldDto, sourceDto);

                                    object genericItem = null;
                                    bool instanceThere = false;

                                    // An existing item at the index is reused. Otherwise a new
                                    // item is appended at the end, not placed at the index. For
                                    // example, a list holding 1 item and a path ending in [3] gets
                                    // its new item at position 1. Paths must therefore reach
                                    // indexes in order, 0, 1, 2, to land where they name.
                                    if (genericList != null && genericList.Count > itterator)
                                    {
                                        genericItem = genericList[itterator];
                                        instanceThere = true;
                                    }
                                    else
                                    {
                                        //// Creating new instance
                                        if (genericFieldType.FullName.StartsWith("Dorneno", StringComparison.OrdinalIgnoreCase))
                                        {
                                            genericItem = Activator.CreateInstance(genericFieldType);
                                        }
                                    }

                                    // A path that ends at the list element itself, such as
                                    // "X.Items[0]", always appends the value, whatever the index
                                    // or count. A null or DBNull value appends a null element. The
                                    // break ends the field scan.
                                    if (matchingStringCompleteField.ToUpper(CultureInfo.InvariantCulture) == targetField.ToUpper(CultureInfo.InvariantCulture))
                                    {
                                        ////  Direct value to insert.
                                        if (value != null &&
                                        value != DBNull.Value)
                                        {
                                            genericItem = value;
                                        }
                                        else
                                        {
                                            genericItem = null;
                                        }

                                        genericProperty.GetType().GetMethod("Add").Invoke(genericProperty, new object[] { genericItem });

                                        break;
                                    }

                                    //// Added new Instance
                                    if (!instanceThere)
                                    {
                                        genericProperty.GetType().GetMethod("Add").Invoke(genericProperty, new object[] { genericItem });
                                    }

                                    SetSourceObjectProperty(
                                        genericItem,
                                        matchingStringCompleteField,
                                        sourceField,
                                        targetField,
                                        value);
                                }
                            }

                            // Reached for ordinary fields. A null or DBNull value leaves the field
                            // at its current value and stops the scan.
                            if (matchingStringCompleteField.Trim().ToUpper(CultureInfo.InvariantCulture) == targetField.Trim().ToUpper(CultureInfo.InvariantCulture))
                            {
                                ////Final node to insert value.
                                if (value == null ||
                                        value == DBNull.Value)
                                {
                                    break;
                                }

                                try
                                {
                                    // A value that fails conversion is logged with the database
                                    // value, and the field keeps its previous value.
                                    sourceType.GetField(fieldDto.Name).SetValue(
                                        sourceDto,
                                        ChangeType(value, fieldDto.FieldType));
                                    break;
                                }
                                catch (Exception ex1)
                                {
                                    logger.ErrorFormat(CultureInfo.InvariantCulture, "Error while executing field mapping of object [{0}], property [{1}] to field [{2}], Value in database was = [{3}]", sourceDto.GetType().FullName, sourceField, targetField, value);
                                    logger.Error(ex1);
                                    break;
                                }
                            }

                            //// Recurrsive funtion
                            if (fieldDto.FieldType.FullName.StartsWith("Dorneno", StringComparison.OrdinalIgnoreCase) && targetField.StartsWith(matchingStringCompleteField + ".", StringComparison.OrdinalIgnoreCase))
                            {
                                var sourceValue = fieldDto.GetValue(sourceDto);

                                if (sourceValue == null)
                                {
                                    sourceValue = Activator.CreateInstance(fieldDto.FieldType);
                                    sourceType.GetField(fieldDto.Name).SetValue(sourceDto, sourceValue);
                                }

                                SetSourceObjectProperty(
                                    sourceValue,
                                    matchingStringCompleteField,
                                    sourceField,
                                    targetField,
                                    value);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.ErrorFormat("Error while executing field mapping of object [{0}], property [{1}] to field [{2}]", sourceDto.GetType().FullName, sourceField, targetField);
                logger.Error(ex);
            }
        }

        /// <summary>
        /// change the type from one to another - i.e long to int
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="conversionType">Type of the conversion.</param>
        /// <returns>Returns the object value with new type.</returns>
        private static object ChangeType(
            object value,
            Type conversionType)
        {
            if (conversionType == null)
            {
                throw new ArgumentNullException("conversionType");
            }

            // Nullable targets convert to their underlying type. A null value stays null.
            if (conversionType.IsGenericType &&
                conversionType.GetGenericTypeDefinition().Equals(typeof(Nullable<>)))
            {
                if (value == null)
                {
                    return null;
                }

                // It's a nullable type, and not null, which means it can be converted to its underlying type,
                // so overwrite the passed-in conversion type with this underlying type
                NullableConverter nullableConverter = new NullableConverter(conversionType);
                conversionType = nullableConverter.UnderlyingType;
            }

            // Database decimals lose trailing zeros first. An int target then goes through
            // Convert.ToInt32, which rounds a fraction to the nearest even integer, so 2.5 gives
            // 2. An out-of-range value is logged and gives 0 instead of throwing.
            if (value is decimal)
            {
                logger.DebugFormat(CultureInfo.InvariantCulture, "Value is decimal - {0}", value);

                value = Normalize((decimal)value);
                logger.DebugFormat(CultureInfo.InvariantCulture, "after normailize Value - {0}", value);
                if (conversionType == typeof(int))
                {
                    int val = 0;
                    try
                    {
                        val = Convert.ToInt32(value, CultureInfo.InvariantCulture);
                    }
                    catch (OverflowException oex)
                    {
                        logger.Error(oex);
                    }

                    logger.DebugFormat(CultureInfo.InvariantCulture, "after parsing to integer - {0}", val);
                    return val;
                }
            }

            // Anything else goes through Convert.ChangeType with the invariant culture, so the
            // value must be IConvertible.
            return Convert.ChangeType(value, conversionType, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// unwrap the decimals
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>decimal value</returns>
        private static decimal Normalize(decimal value)
        {
            // Scales up until no fraction is left, then divides back to drop trailing zeros. For
            // example, 12.3400 becomes 1234.00 with factor 100, and 1234 / 100 gives 12.34.
            // A value with no fractional part, such as 5.000, skips the loop and keeps its scale.
            decimal factor = 1;
            while (value - decimal.Truncate(value) != 0)
            {
                factor *= 10;
                value *= 10;
            }

            if (factor != 1)
            {
                value = decimal.Truncate(value) / factor;
            }

            return value;
        }
    }
}
