using System;
using System.Diagnostics;
using System.Xml;
using System.Xml.Xsl;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;

namespace Dorneno.WorksheetReport
{
    /// <summary>
    /// Globals for Excel conversion
    /// </summary>
    public class ExcelReportGlobal
    {
        #region Constructor/Destructor
        #endregion

        #region Methods
        /// <summary>
        /// Creates cell address.
        /// </summary>
        /// <param name="iRowIndex">Row index.</param>
        /// <param name="iColumnIndex">Column index.</param>
        /// <returns>Cell address.</returns>
        public static string GenerateCellAddress(int iRowIndex, int iColumnIndex)
        {
            // A failure is written to the trace, and the method then returns an empty string
            // instead of throwing.
            try
            {
                // The column index is one-based here, but GetColumn expects a zero-based one. For
                // example, row 3 and column 28 give "AB3".
                string sColumn = GetColumn(iColumnIndex - 1);
                return  sColumn + Convert.ToString(iRowIndex);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return string.Empty;
        }

        /// <summary>
        /// Get column letters.
        /// </summary>
        /// <param name="iColumn">Column number</param>
        /// <returns>Column letters</returns>
        public static string GetColumn(int iColumn)
        {
            try
            {
                // Mod selects the last letter, and the quotient selects optional leading letters.
                // For example, 0 gives "A", 25 gives "Z", 26 gives "AA", 27 gives "AB" and 701
                // gives "ZZ".
                int Mod = iColumn % 26;
                iColumn = (iColumn - Mod) / 26;
                // 64 is the character just before 'A', so adding 1 to Mod turns the zero-based
                // remainder into a letter. The leading letters come from the quotient minus 1,
                // because a quotient of 1 already means 'A'.
                return (iColumn > 0 ? GetColumn(iColumn - 1) : string.Empty) + Convert.ToChar(64 + Mod + 1).ToString();
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return string.Empty;
        }

        /// <summary>
        /// Removes illegal characters from text.
        /// </summary>
        /// <remarks>
        /// Only the letters A-Z and a-z are kept; all other characters are removed.
        /// </remarks>
        /// <param name="sText"></param>
        /// <returns></returns>
        public static string RemoveIllegalChars(string sText)
        {
            string result = string.Empty;
            try
            {
                // A null sText throws here, and the catch returns the empty result. If a later
                // character fails, the letters kept so far are returned.
                for (int idx = 0; idx < sText.Length; idx++)
                {
                    char cc = Convert.ToChar(sText.Substring(idx, 1));
                    // Digits, spaces, punctuation and accented letters are all dropped. For
                    // example, "Q1 Report-2" becomes "QReport".
                    result += (cc >= 'A' && cc <= 'Z') || (cc >= 'a' && cc <= 'z') ? cc.ToString() : string.Empty;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return result;
        }

        /// <summary>
        /// Returns xml writer settings with indent and indentchars properties.
        /// </summary>
        /// <returns>XMLWriterSettings</returns>
        public static System.Xml.XmlWriterSettings GetXMLSettings()
        {
            try
            {
                // CheckCharacters makes the writer throw on characters that XML does not allow,
                // rather than write them out.
                return new System.Xml.XmlWriterSettings()
                {
                    Indent = true,
                    IndentChars = " ",
                    CheckCharacters = true
                };
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return null;
        }
        #endregion
    }
}
