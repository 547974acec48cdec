using System;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using System.Collections.Generic;
using static Dorneno.DornenoApp.App;

/// <summary>
/// Dorneno.Zgw.Common
/// </summary>
namespace Dorneno.Zgw.Common
{
    /// <summary>
    /// Mappers common class for all reusable mappers
    /// </summary>
    public static class MappersCommon
    {
        #region public methods

        /// <summary>
        /// Gets Dorneno Field From FieldMap Dictionary
        /// </summary>
        /// <description>
        /// First seraches in Field Map then in List Map for Field Map
        /// </description>
        /// <param name="galtaNia">Dorneno Item</param>
        /// <param name="mapFiled">Field Map</param>
        /// <returns>Dorneno Field</returns>
        public static string GetDornenoFieldFromFieldMap(this IGaltaNia galtaNia, string mapFiled)
        {
            // Form field map is tried first; the list field map is consulted only when the form
            // map gives null or empty.
            string dornenoField = galtaNia.FormFields?.GetDornenoFieldFromFieldMap(mapFiled);
            dornenoField = string.IsNullOrEmpty(dornenoField) ? galtaNia.ListFields?.GetDornenoFieldFromFieldMap(mapFiled) : dornenoField;// NOTE: can be many fields mapped to same decosfield. For e.g MGMT_STATUS/MGMT_CODE to SBST_DESCRIPTION
            return dornenoField;
        }

        /// <summary>
        /// As above; a mandatory field (one every item has) that no field map names is its own Dorneno field.
        /// </summary>
        public static string GetDornenoFieldFromFieldMap(this IGaltaNia galtaNia, string mapFiled, bool mandatory)
        {
            string dornenoField = GetDornenoFieldFromFieldMap(galtaNia, mapFiled);
            return mandatory && string.IsNullOrEmpty(dornenoField) ? mapFiled : dornenoField;
        }

        /// <summary>
        /// Gets string Field value From Dorneno Field using FieldMap Dictionary
        /// </summary>
        /// <param name="galtaNia">Dorneno Item</param>
        /// <param name="field">Field</param>
        /// <param name="isItemField">true if item field</param>
        /// <param name="mandatory">true if the field is one every item has: unmapped, it is read under its own name</param>
        /// <returns>Dorneno Field value</returns>
        public static string GetStringDornenoFieldValueFromFieldMap(this IGaltaNia galtaNia, string field, bool isItemField = false, bool mandatory = false)
        {
            var fieldValue = string.Empty;
            if (string.IsNullOrEmpty(field))
            {
                return string.Empty;
            }

            fieldValue = isItemField ? field : GetDornenoFieldFromFieldMap(galtaNia, field, mandatory);

            if (string.IsNullOrEmpty(fieldValue))
            {
                return string.Empty;
            }

            // Values are trimmed and null becomes empty, so callers cannot tell a missing value
            // from a blank one.
            return DornenoGlobal.ConvertNullAndTrim(galtaNia.ItemDataRow[fieldValue]);
        }

        /// <summary>
        /// Gets string Field value From Dorneno Field using FieldMap Dictionary without triming the value
        /// Used for ketenInitiatierser
        /// </summary>
        /// <param name="galtaNia">Dorneno Item</param>
        /// <param name="field">Field</param>
        /// <param name="isItemField">true if item field</param>
        /// <returns>Dorneno Field value</returns>
        public static string GetDornenoFieldValueFromFieldMap(this IGaltaNia galtaNia, string field, bool isItemField = false)
        {
            if (string.IsNullOrEmpty(field))
            {
                return string.Empty;
            }

            string fieldValue = isItemField ? field : GetDornenoFieldFromFieldMap(galtaNia, field);

            if (string.IsNullOrEmpty(fieldValue))
            {
                return string.Empty;
            }

            // Unlike the trimming variant, a null cell yields null instead of an empty string, so
            // callers can tell "not set" from an unmapped field.
            if (galtaNia.ItemDataRow[fieldValue] == null)
            {
                return null;
            }

            return DornenoGlobal.ConvertNullAndTrim(galtaNia.ItemDataRow[fieldValue]);
        }

        /// <summary>
        /// Gets date Field value From Dorneno Field using FieldMap Dictionary
        /// </summary>
        /// <description>
        /// NOTE: Dorneno stores empty dates as DateTime.Minvalue
        /// </description>
        /// <param name="galtaNia">Dorneno Item</param>
        /// <param name="field">Dorneno Field</param>
        /// <param name="isItemField">true if item field</param>
        /// <returns>Dorneno Field value</returns>
        /// <param name="mandatory">true if the field is one every item has: unmapped, it is read under its own name</param>
        public static DateTime? GetDateDornenoFieldValueFromFieldMap(this IGaltaNia galtaNia, string field, bool isItemField = false, bool mandatory = false)
        {
            // MinValue stands for "no date": it is kept when the field is unmapped and mapped to
            // null on return.
            DateTime? fieldValue = new DateTime?(DateTime.MinValue);
            if (string.IsNullOrEmpty(field))
            {
                return null;
            }

            string dornenoField;
            if (isItemField)
            {
                dornenoField = field;
            }
            else
            {
                dornenoField = GetDornenoFieldFromFieldMap(galtaNia, field, mandatory);
            }

            if (!string.IsNullOrEmpty(dornenoField))
            {
                fieldValue = new DateTime?(DornenoGlobal.ConvertNullToDate(galtaNia.ItemDataRow[dornenoField]));
            }

            // A stored DateTime.MinValue is the platform's empty date, so it is reported as null.
            return fieldValue == DateTime.MinValue ? null : fieldValue;
        }

        /// <summary>
        /// Sets Item field for field map. Also can consider Domains
        /// </summary>
        /// <param name="galtaNia">Dorneno Item</param>
        /// <param name="newValue">New Value</param>
        /// <param name="fieldMap">Field Map</param>
        /// <param name="isPartialUpdate">true if partial update for javascript object</param>
        /// <param name="isFieldMapADornenoField">true if it is a Dorneno field and not a field map</param>
        public static void SetItemFieldForFieldMap(this IGaltaNia galtaNia, string newValue, string fieldMap, bool isPartialUpdate, bool isFieldMapADornenoField = false)
        {
            string dornenoField = isFieldMapADornenoField ? fieldMap : GetDornenoFieldFromFieldMap(galtaNia, fieldMap);
            if (!string.IsNullOrEmpty(dornenoField))
            {
                // Empty input to a NUM field is skipped and the stored number is left unchanged,
                // regardless of isPartialUpdate.
                if (App.ItemFieldType(dornenoField) == FieldType.NUM && string.IsNullOrEmpty(newValue))
                {
                    System.Diagnostics.Trace.WriteLine($"Trying to set empty or null value to NUM field {dornenoField} of item key {galtaNia.ItemKey}.So skipping it");
                    return;
                }

                // The old value is trimmed before comparison, so a partial update with empty input
                // rewrites the field with its trimmed form.
                galtaNia.ItemDataRow[dornenoField] = GetValueToBeUpdatedAsPerUpdateType(newValue, DornenoGlobal.ConvertNullAndTrim(galtaNia.ItemDataRow[dornenoField]), isPartialUpdate);
            }
        }

        /// <summary>
        /// Sets Item field for field map. Also can consider Domains
        /// </summary>
        /// <param name="galtaNia">Dorneno Item</param>
        /// <param name="newValue">New Value</param>
        /// <param name="fieldMap">Field Map</param>
        /// <param name="isPartialUpdate">true if partial update for javascript object</param>
        /// <param name="isFieldMapADornenoField">true if it is a Dorneno field and not a field map</param>
        /// <param name="isDate">true if only the date is kept (no time of day)</param>
        public static void SetItemFieldForFieldMap(this IGaltaNia galtaNia, DateTimeOffset newValue, string fieldMap, bool isPartialUpdate, bool isFieldMapADornenoField = false, bool considerTimeStamp = true, bool isDate = false)
        {
            string dornenoField = isFieldMapADornenoField ? fieldMap : GetDornenoFieldFromFieldMap(galtaNia, fieldMap);
            considerTimeStamp = considerTimeStamp && !isDate;
            if (!string.IsNullOrEmpty(dornenoField))
            {
                // A MinValue offset means "no date": a partial update keeps the stored value, a
                // full update writes MinValue, which reads back as empty.
                galtaNia.ItemDataRow[dornenoField] = newValue.DateTime != DateTime.MinValue ? GetDateTime(newValue.DateTime, considerTimeStamp) : (isPartialUpdate ? galtaNia.ItemDataRow[dornenoField] : GetDateTime(DateTime.MinValue, considerTimeStamp));
            }
        }

        /// <summary>
        /// Sets Item field for field map. Also can consider Domains
        /// </summary>
        /// <param name="galtaNia">Dorneno Item</param>
        /// <param name="newValue">New Value</param>
        /// <param name="fieldMap">Field Map</param>
        /// <param name="isPartialUpdate">true if partial update for javascript object</param>
        /// <param name="isFieldMapADornenoField">true if it is a Dorneno field and not a field map</param>
        /// <param name="isDate">true if only the date is kept (no time of day)</param>
        /// <param name="mandatory">true if the field is one every item has: unmapped, it is written under its own name</param>
        /// <param name="forceNull">true if a full update with no value empties the field (null) rather than writing the empty date</param>
        public static void SetItemFieldForFieldMap(this IGaltaNia galtaNia, DateTimeOffset? newValue, string fieldMap, bool isPartialUpdate, bool isFieldMapADornenoField = false, bool considerTimeStamp = true, bool isDate = false, bool mandatory = false, bool forceNull = false)
        {
            string dornenoField = isFieldMapADornenoField ? fieldMap : GetDornenoFieldFromFieldMap(galtaNia, fieldMap, mandatory);
            considerTimeStamp = considerTimeStamp && !isDate;
            if (!string.IsNullOrEmpty(dornenoField))
            {
                // Null behaves like the MinValue case of the non-nullable overload: a partial
                // update keeps the value, a full update clears it.
                galtaNia.ItemDataRow[dornenoField] = newValue.HasValue ? GetDateTime(newValue.Value.DateTime, considerTimeStamp) : (isPartialUpdate ? galtaNia.ItemDataRow[dornenoField] : (forceNull ? (object)DBNull.Value : GetDateTime(DateTime.MinValue, considerTimeStamp)));
            }
        }

        /// <summary>
        /// Gets date time based on considerTimeStamp
        /// </summary>
        /// <param name="dateTime">date</param>
        /// <param name="considerTimeStamp">true if time stamp need to be consider</param>
        /// <returns>Datetime</returns>
        private static DateTime GetDateTime(DateTime dateTime, bool considerTimeStamp)
        {
            // With considerTimeStamp false only the date part is kept, e.g. 2.5.2020 14:30 becomes
            // 2.5.2020 00:00.
            return considerTimeStamp ? dateTime : dateTime.Date;
        }

        /// <summary>
        /// Gets value to be updated based on isPartialUpdate
        /// </summary>
        /// <param name="newValue">New Value</param>
        /// <param name="oldValue">Old value</param>
        /// <param name="isPartialUpdate">true if partial update for javascript object</param>
        /// <returns>value to be updated</returns>
        public static string GetValueToBeUpdatedAsPerUpdateType(string newValue, string oldValue, bool isPartialUpdate)
        {
            string valueToBeUpdated = oldValue;
            // Full updates always overwrite, even with empty or null; partial updates overwrite
            // only when a non-empty value is supplied.
            if ((isPartialUpdate && !string.IsNullOrEmpty(newValue)) || !isPartialUpdate)
            {
                valueToBeUpdated = newValue;
            }

            return valueToBeUpdated;
        }

        /// <summary>
        /// Get Next and previous page url based on page quesry string parameters.
        /// </summary>
        /// <param name="baseUrl">base url</param>
        /// <param name="componentType">component type</param>
        /// <param name="queryStringsDictionary">Query strings dictionary</param>
        /// <param name="page">page</param>
        /// <returns>url</returns>
        public static Uri GetNextAndPreviousUrl(string baseUrl, string componentType, Dictionary<string, string> queryStringsDictionary, int page)
        {
            // The page parameter is added after the other query strings; baseUrl and componentType
            // are joined without a separator, so baseUrl must end in one.
            string url = Utility.AddQueryParams(Utility.AddQueryParams(baseUrl + componentType, queryStringsDictionary), "page", page.ToString());
            return new Uri(url);
        }
        #endregion
    }
}
