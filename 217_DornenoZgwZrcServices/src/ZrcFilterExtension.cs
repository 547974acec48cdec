/*
 * Extends item containers with filter building. AddFilterFieldAndValue keeps one filter entry per
 * field. A new field gets its value, and a repeated field gets the new condition appended to its
 * existing value with AND or OR. AddDateFilter builds on it: it adds either an "is"/"is not" null
 * test or a date formatted for the NL locale, and adds nothing when the value is not a date.
 */
using System;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.Zgw.Zrc.Services
{
    public static class ZrcFilterExtension
    {

        /// <summary>
        /// Binaries the operator.
        /// </summary>
        public enum BinaryOperator
        {
            /// <summary>
            /// The member names are concatenated into the filter text, so renaming them changes the
            /// filter strings that are produced.
            /// </summary>
            AND = 0,
            OR = 1
        }

        /// <summary>
        /// Adds the date filter.
        /// </summary>
        /// <param name="app"> Instance of application</param> 
        /// <param name="field"> Dorneno Field name.</param>
        /// <param name="value"> Dorneno field value</param>
        /// <param name="operatorType">operator type</param> 
        public static void AddDateFilter(this IGaltaNia galtaNia, App app, string field, string value, string operatorType = null,
                                            bool? bIsNullCheck = null)
        {
            // A null check takes precedence over value and operatorType: true gives "is null",
            // false gives "is not null".
            if (bIsNullCheck.HasValue)
            {
                operatorType = bIsNullCheck.Value ? "is" : "is not";
                galtaNia.AddFilterFieldAndValue(app, BinaryOperator.AND, operatorType, field, "null");
            }
            else if (DateTime.TryParse(value, out DateTime date))
            {
                // A value that DateTime.TryParse rejects adds no filter and raises no error.
                galtaNia.AddFilterFieldAndValue(app, BinaryOperator.AND, operatorType, field,
                        DornenoDate.CustomDateFormat(date, "NL", false));
            }
        }

        /// <summary>
        /// ITEM filter with AND / OR operator
        /// (<field> '='/'>'/'<' *) AND / OR (<field> '='/'>'/'<' *)
        /// </summary>
        public static void AddFilterFieldAndValue(this IGaltaNia di, App app,
                                                 BinaryOperator binaryOperator,
                                                 string sOperatorChar, string sField, string sValue)
        {
            // The filter is created on first use, so callers need not set one up.
            if (di.Filter is null)
                di.Filter = new DornenoFilter(app, di);

            int iPos = -1;

            //first check for existing field in filter
            if (di.Filter.FilterFields != null)
                iPos = System.Array.IndexOf(di.Filter.FilterFields, sField);

            // For a repeated field, a TEXT field compared with "=" appends only the value, so "A"
            // becomes "A AND B". Any other case keeps the operator, so "> 5" becomes "> 5 AND >
            // 7".
            if (iPos >= 0)
            {
                if (App.ItemFieldType(sField) == App.FieldType.TEXT && sOperatorChar == "=")
                {
                    di.Filter.FilterValues[iPos] += " " + binaryOperator + " " + sValue;
                }
                else
                {
                    di.Filter.FilterValues[iPos] += " " + binaryOperator + " " + sOperatorChar + " " + sValue;
                }
            }
            else
            {
                // A new TEXT field compared with "=" stores the bare value; any other combination
                // stores the operator, a space and the value.
                if (App.ItemFieldType(sField) == App.FieldType.TEXT && sOperatorChar == "=")
                {
                    di.Filter.AddFilter(sField, sValue);
                }
                else
                {
                    di.Filter.AddFilter(sField, sOperatorChar + " " + sValue);
                }
            }
        }
    }
}
