/*
 * Static helpers for building Word documents from data: turning a copy of a template into a
 * document, normalising values to trimmed strings, inferring a field's kind from its name, copying
 * streams, and turning line-break markers in data into real line breaks. StringToDate and
 * ConvertNullToBool load an external assembly on every call and run a public static method there
 * through reflection. The methods share no state and need no particular call order.
 */
using System;
using System.Reflection;
using System.Security.Cryptography;
using System.IO;
using System.Diagnostics;
using System.Data;
using System.Threading;
using Dorneno;
using Dorneno.QR;

namespace Dorneno.OpenXml
{
    internal class OpenXmlGlobal
    {
        #region Enums

        /// <summary>
        /// FieldType
        /// </summary>
        public enum FieldType
        {
            /// <summary>
            /// FieldTypeText
            /// </summary>
            FieldTypeText = 1,
            /// <summary>
            /// FieldTypeNum
            /// </summary>
            FieldTypeNum = 2,
            /// <summary>
            /// FieldTypeDate
            /// </summary>
            FieldTypeDate = 3,
            /// <summary>
            /// FieldTypeBoolean
            /// </summary>
            FieldTypeBoolean = 4,
            /// <summary>
            /// FieldTypeConnectEntity
            /// </summary>
            FieldTypeConnectEntity = 5,

            FieldTypeAll = 7
        }

        #endregion

        #region Functions

        /// <summary>
        /// ConvertDotxToDocx
        /// </summary>
        public static void ConvertDotxToDocx(string sDotx, string sDocx)
        {
            // If the template is missing, the method returns without creating any output.
            if (!File.Exists(sDotx))
                return;

            // An existing target file is overwritten, and the template itself is never opened for
            // writing.
            File.Copy(sDotx, sDocx, true);

            // Test if DOCX exists
            if (!File.Exists(sDocx))
                return;

            // The package is opened for editing, and the document type change is saved when the
            // using block disposes it.
            using (DocumentFormat.OpenXml.Packaging.WordprocessingDocument wdOpenXmlDoc =
                DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(sDocx, true))
            {
                // Change document from template to document
                wdOpenXmlDoc.ChangeDocumentType(DocumentFormat.OpenXml.WordprocessingDocumentType.Document);
            }
        }

        /// <summary>
        /// ConvertNullAndTrim
        /// </summary>
        public static string ConvertNullAndTrim(object o)
        {
            if (o == null)
                return "";
            else
            {
                string s;
                Type sDataType = o.GetType();

                // TrimEnd removes only trailing whitespace, so leading spaces are kept.
                s = o.ToString().TrimEnd();

                // Strings and dates are returned as they are. Other values, such as numbers, lose
                // trailing zeros after the current culture's decimal separator.
                if (sDataType != typeof(string) && sDataType != typeof(DateTime))
                {
                    int idx = s.LastIndexOf(Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);

                    // With idx > 0, a separator in the first position is left alone.
                    if (idx > 0)
                    {
                        // With "." as separator, "12.500" becomes "12.50" and then "12.5", and
                        // stops at '5'. "3.00" becomes "3.0", then "3.", then "3", because the
                        // separator is dropped once it is the last character.
                        for (int i = s.Length - 1; i >= idx; i--)
                        {
                            if (s[i] != '0' && i != idx)
                                break;

                            s = s.Substring(0, i);
                        }
                    }
                }

                return s;
            }
        }

        /// <summary>
        /// CopyStream
        /// </summary>
        public static void CopyStream(Stream strInput, Stream strOutput)
        {
            // Errors are traced and then passed on to the caller, so a failed copy that leaves
            // partial output is reported.
            try
            {
                // The copy reads 1024-byte chunks until Read returns 0. It starts from each
                // stream's current position and does not rewind either stream.
                byte[] buffer = new byte[1024];
                int count = strInput.Read(buffer, 0, buffer.Length);
                while (count > 0)
                {
                    strOutput.Write(buffer, 0, count);
                    count = strInput.Read(buffer, 0, buffer.Length);
                }
                strOutput.Flush();
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
                throw;
            }
        }

        /// <summary>
        /// ItemFieldType
        /// </summary>
        public static FieldType ItemFieldType(string sFieldName)
        {
            // Text is the default, so an empty name gives Text. Only Text, Num, Date or Boolean
            // can be returned.
            FieldType eType = FieldType.FieldTypeText;

            if (sFieldName.Length > 0)
            {
                // Upper-casing makes the prefix and suffix checks case-insensitive.
                sFieldName = sFieldName.ToUpper();
                // A qualifier before the first dot is dropped, so "t.num_qty" is tested as
                // "NUM_QTY". A dot in the first position is not stripped.
                int nPos = sFieldName.IndexOf(".");
                if (nPos > 0)
                    sFieldName = sFieldName.Substring(nPos + 1, sFieldName.Length - (nPos + 1));

                // The number rules are checked first, so "NUM_DATE" is Num. "ORDER_DATE" falls
                // through to Date.
                if (sFieldName.StartsWith("NUM") ||
                    sFieldName.IndexOf("SEQUENCE") >= 0)
                    eType = FieldType.FieldTypeNum;
                else if (sFieldName.Equals("ITEM_CREATED") ||
                    sFieldName.EndsWith("_DELETED") ||
                    sFieldName.StartsWith("DATE") ||
                    sFieldName.EndsWith("_DATE"))
                    eType = FieldType.FieldTypeDate;
                else if (sFieldName.StartsWith("BOL") ||
                    sFieldName.Equals("PROCESSED") ||
                    sFieldName.Equals("ARCHIVED"))
                    eType = FieldType.FieldTypeBoolean;
            }
            return eType;
        }

        #region StringToDate
        internal static DateTime StringToDate(string sValue)
        {
            // The assembly is looked up by partial name on every call. An exception thrown by the
            // invoked method surfaces wrapped by InvokeMember.
            Assembly asmLib = Assembly.LoadWithPartialName("EvdaBex");
            Type objType = asmLib.GetType("Dorneno.EvdaBex.DornenoGlobal");

            return (DateTime)objType.InvokeMember("StringToDate", BindingFlags.Static | BindingFlags.Public | BindingFlags.InvokeMethod,
                                                                    null, null, new object[] { sValue });
        }
        #endregion

        #region ConvertNullToBool
        internal static bool ConvertNullToBool(string sValue)
        {
            Assembly asmLib = Assembly.LoadWithPartialName("EvdaBex");
            Type objType = asmLib.GetType("Dorneno.EvdaBex.DornenoGlobal");

            return (bool)objType.InvokeMember("ConvertNullToBool", BindingFlags.Static | BindingFlags.Public | BindingFlags.InvokeMethod,
                                                                    null, null, new object[] { sValue });
        }
        #endregion

        internal static void ReplaceCrLfByCharactersFromDataRow(ref DataRow drMergeRow)
        {
            try
            {
                string s = string.Empty;

                // These checks let a null row or a row with no columns pass through unchanged.
                if (drMergeRow != null && drMergeRow.Table != null && drMergeRow.Table.Columns != null && drMergeRow.Table.Columns.Count > 0)
                {
                    foreach (DataColumn dataColumn in drMergeRow.Table.Columns)
                    {
                        // Only string columns are rewritten, and other columns keep their values.
                        if (dataColumn != null && dataColumn.DataType == Type.GetType("System.String"))
                        {
                            // ConvertNullAndTrim turns DBNull into an empty string and trims
                            // trailing whitespace, and that result is written back into the row.
                            s = OpenXmlGlobal.ConvertNullAndTrim(drMergeRow[dataColumn]);
                            // "%CR%%LF%" becomes "\r\n" after both replacements.
                            s = s.Replace("%CR%", "\r");
                            s = s.Replace("%LF%", "\n");
                            drMergeRow[dataColumn] = s;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are traced and swallowed, so the row may be left partly updated.
                Trace.WriteLine(ex);
            }
        }

        internal static string ReplaceEndOfLineCharactersFromString(string data)
        {
            try
            {
                if (!string.IsNullOrEmpty(data))
                {
                    // Each "_x000d_" escape becomes Environment.NewLine, while null or empty input
                    // is returned unchanged.
                    data = data.Replace("_x000d_", Environment.NewLine);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return data;
        }

        #endregion
    }
}
