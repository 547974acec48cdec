/*
 * Turns SQL text containing inline values into a command whose values are bound as parameters. The
 * text may hold @DT dates, @N(...) numbers and quoted string literals. ParseParams walks the text
 * once, copying plain SQL into a builder and swapping each value for a generated parameter name.
 * It then rejects text that still holds comment markers, semicolons or similar sequences. When a
 * connection allows fewer parameters than the statement needs, the two Strip helpers instead write
 * the date and number tokens back into the SQL as plain literals.
 */
using System;
using System.Text;
using System.Data;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using System.Diagnostics;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Globalization;

namespace Dorneno.DataConn
{
    /// <summary>
    /// Stateless helper; every member is static and works only on the arguments passed in.
    /// </summary>
    internal class DornenoParseSql
    {
        /// <summary>
        /// Returns null when conn is null or when parsing or the sequence check fails. sSql is
        /// rewritten for the caller only on the too-many-parameters path, where it ends up holding
        /// the inlined text.
        /// </summary>
        internal static IDbCommand ParseParams(IDornenoDatabaseConnection oDornenoConn, IDbConnection conn, ref string sSql)
        {
            IDbCommand oCommand = null;
            if(conn != null)
            {
                oCommand = conn.CreateCommand();
                bool bDisableParsing = oDornenoConn.DisableSqlParameterParsing;
                bool bEnableUnicodeSupport = false;
                // Only SQL Server connections can switch on Unicode support; it makes literals
                // that are not bound come out as N'...' text.
                if (oDornenoConn is DornenoSqlServerConnection)
				{
					bEnableUnicodeSupport = ((DornenoSqlServerConnection)oDornenoConn).EnableUnicodeSupport;
				}

                // System procedures, trigger/table DDL and these Oracle blocks keep their string
                // literals inline. If Unicode support is on, @DT and @N( tokens are still bound.
                if (sSql.StartsWith("exec sp_") ||
                    sSql.IndexOf(" exec sp_fulltext_") > 0 ||
                    sSql.StartsWith("SELECT USER_NAME(O.UID) FROM DBO.SYSOBJECTS O") ||
                    sSql.StartsWith("CREATE TRIGGER ") ||
                    sSql.StartsWith("BEGIN CTX_DDL") ||
                    sSql.StartsWith("BEGIN DBMS_REDACT") ||
                    sSql.StartsWith("CREATE TABLE"))
                    bDisableParsing = true;

                // Nothing to rewrite, so the SQL is passed through untouched and no sequence check
                // is run.
                if (bDisableParsing && !bEnableUnicodeSupport)
                {
                    oCommand.CommandText = sSql;
                    return oCommand;
                }

                // Separate counters give each kind its own numbering, so a statement can have D1,
                // N1 and P1 at once.
                int iParTextCount = 0;
                int iParDateCount = 0;
                int iParNumberCount = 0;
                // Index of the last character already copied or consumed; -1 means copying starts
                // at index 0.
                int iCopyFromIndex = -1;
                System.Text.StringBuilder sb = new System.Text.StringBuilder(sSql.Length);
                int iSearch = -1;
                int iSearch3 = -1;
                int iIndex1 = -1;
                int iIndex2 = -1;
                // fPushed is true while inside a quoted literal. iSearch3 holds the start of the
                // current token or the opening quote.
                bool fPushed = false;
                string sParseError = String.Empty;
				// Code page 1252, used below to test whether a string survives as single-byte ANSI
				// text.
				System.Text.Encoding latin1 = System.Text.Encoding.GetEncoding(1252);

                do
                {
                    // Inside a literal no tokens are looked for, so an "@DT" written inside quotes
                    // stays part of the text.
                    iIndex1 = fPushed ? -1 : sSql.IndexOf("@DT", iSearch + 1);
                    iIndex2 = fPushed ? -1 : sSql.IndexOf("@N(", iSearch + 1);
                    // When both tokens are found, only the one that occurs first is kept for this
                    // pass.
                    if (iIndex2 > 0 && iIndex1 > 0)
                    {
                        if (iIndex2 > iIndex1)
                            iIndex2 = -1;
                        else
                            iIndex1 = -1;
                    }

                    // Whichever comes first, the kept token or this quote, picks the branch below.
                    iSearch = sSql.IndexOf('\'', iSearch + 1);
                    if (iIndex1 >= 0 && (iIndex1 < iSearch || iSearch < 0))
                    {
                        // Date found (@DT...);

                        DateTime dt = DornenoGlobal.TimestampToDate(sSql.Substring(iIndex1 + 3, 14));

                        // MinValue signals an unreadable timestamp. The break ends the loop with
                        // an error, so the method returns null.
                        if (dt == System.DateTime.MinValue)
                        {
                            // invalid time format
                            iSearch = iIndex1 + 2;
                            sParseError = "Incorrect @DT parameter detected";
                            break;
                        }
                        iSearch3 = iIndex1;

                        sb.Append(sSql, iCopyFromIndex + 1, iSearch3 - iCopyFromIndex - 1);
                        // The token is "@DT" plus 14 characters, 17 in all, so iIndex1 + 16 is its
                        // last character. For a token at 10, copying resumes at 27.
                        iCopyFromIndex = iIndex1 + 16;
                        iSearch = iCopyFromIndex;

                        ++iParDateCount;   //1-based

                        IDbDataParameter oPar = oCommand.CreateParameter();
                        oPar.ParameterName = string.Format("{0}D{1}", oDornenoConn.ParameterChar, iParDateCount);
                        // SqlDateTime.MinValue is 1 January 1753. Earlier dates cannot be held by
                        // SQL Server's datetime, so they are sent as DBNull instead.
                        if (oDornenoConn is DornenoSqlServerConnection && dt < SqlDateTime.MinValue.Value)
                        {
                            Trace.WriteLine(String.Format("Date {0} cannot be stored in SQL Server", dt), "WARNING");
                            oPar.Value = DBNull.Value;
                        } 
                        else
                        { 
                            oPar.DbType = DbType.DateTime;
                            oPar.Value = dt;
                        }

                        oCommand.Parameters.Add(oPar);

                        sb.Append(oPar.ParameterName);
                        // Adds a space when a letter or digit follows directly, so the parameter
                        // name does not merge with the next word.
                        if (iCopyFromIndex < sSql.Length - 1 && Char.IsLetterOrDigit(sSql[iCopyFromIndex + 1]))
                            sb.Append(' ');

                        continue;
                    }
                    if (iIndex2 >= 0 && (iIndex2 < iSearch || iSearch < 0))
                    {
                        // Number found (@N(...);
                        int iSearchEnd = sSql.IndexOf(")", iIndex2 + 1);
                        // With no closing parenthesis the token is skipped and stays in the output
                        // as plain text.
                        if (iSearchEnd <= iIndex2)
                        {
                            iSearch = iIndex2 + 2;
                            continue;
                        }
                        // For "@N(42)" sNumber is "42", and copying resumes after the ')'.
                        string sNumber = sSql.Substring(iIndex2 + 3, iSearchEnd - iIndex2 - 3);
                        iSearch3 = iIndex2;

                        sb.Append(sSql, iCopyFromIndex + 1, iSearch3 - iCopyFromIndex - 1);
                        iCopyFromIndex = iSearchEnd;
                        iSearch = iCopyFromIndex;

                        ++iParNumberCount;   //1-based

                        IDbDataParameter oPar = oCommand.CreateParameter();
                        oPar.ParameterName = string.Format("{0}N{1}", oDornenoConn.ParameterChar, iParNumberCount);

                        // A '.' marks a decimal, so "@N(3.50)" binds 3.50 as Decimal. Otherwise
                        // the text is read as Int64, so "@N(7)" binds 7.
                        if (sNumber.IndexOf(NumberFormatInfo.InvariantInfo.NumberDecimalSeparator)>=0) // floating point number
                        {
                            decimal amount = -1;
                            if (decimal.TryParse(sNumber, NumberStyles.Any, CultureInfo.InvariantCulture, out amount))
                            {
                                oPar.DbType = DbType.Decimal;
                                oPar.Value = amount;
                            }
                        }
                        else
                        {
                            long number = -1;
                            if (Int64.TryParse(sNumber, out number ))
                            {
                                oPar.DbType = DbType.Int64;
                                oPar.Value = number;
                            }
                        }

                        oCommand.Parameters.Add(oPar);

                        sb.Append(oPar.ParameterName);
                        if (iCopyFromIndex < sSql.Length - 1 && Char.IsLetterOrDigit(sSql[iCopyFromIndex + 1]))
                            sb.Append(' ');

                        continue;
                    }
                    if (iSearch >= 0)
                    {
                        // Quote found
                        if (fPushed)
                        {
                            // skip 2 quotes in a row
                            while (iSearch < sSql.Length - 2 && (sSql[iSearch] == '\'' && sSql[iSearch + 1] == '\''))
                                iSearch += 2;

                            // Only a lone quote ends the literal; otherwise the loop goes on
                            // searching past the current position.
                            if (sSql[iSearch] == '\'')
                            {
                                fPushed = false;
                                iCopyFromIndex = iSearch;

                                // iLength is the count of characters between the two quotes; 'abc'
                                // gives 3.
                                int iLength = iCopyFromIndex - iSearch3 - 1;
                                string sText = sSql.Substring(iSearch3 + 1, iLength);
                                if (!bDisableParsing)
                                {
                                    // parsing needed: replace values with Parameters

                                    string sPar = oDornenoConn.DecodeStringValue(sText);

                                    ++iParTextCount;   //1-based

                                    IDbDataParameter oPar = oCommand.CreateParameter();
                                    oPar.ParameterName = string.Format("{0}P{1}", oDornenoConn.ParameterChar, iParTextCount);
                                    // ugly hack for Oracle and (n)varchar's

                                    if (oDornenoConn is DornenoOracleConnection || oDornenoConn is DornenoOracleDAConnection)
                                    {
                                        // Oracle binds literals of up to 32 characters as
                                        // fixed-length ANSI and longer ones as variable ANSI.
                                        oPar.DbType = iLength <= 32 ? DbType.AnsiStringFixedLength : DbType.AnsiString;
                                        // For 33 to 64 characters, the word before the literal is
                                        // taken, starting the backward search six characters
                                        // before the quote. If it matches one of the listed column
                                        // names, the literal is bound fixed-length as well.
                                        if (iLength > 32 && iLength <= 64 && iSearch3 > 6)
                                        {
                                            // iSearch3, the opening quote's position in sSql, is
                                            // where the search for the column starts.
                                            int iBackSpace = sSql.LastIndexOf(' ', iSearch3 - 6);
                                            if (iBackSpace > 0)
                                            {
                                                string sToken = sSql.Substring(iBackSpace + 1).Split(' ')[0];
                                                string[] tableKeywords = { "SESSION_VARIABLE", "FIELD_KEY", "FORMULA_TYPE", "CACHE_DEPENDS", "CACHE_VARIABLE" };
                                                string[] tableNames = { "GLOBALMEMO", "BOOK_FIELD_FORMULA", "FORMULA", "DECOSCACHE", "DECOSCACHE" };

                                                int tableIndex = Array.IndexOf(tableKeywords, sToken);
                                                // The match counts only when "FROM" plus the paired
                                                // table name appears earlier in the statement.
                                                if (tableIndex >= 0 && sSql.IndexOf("FROM " + tableNames[tableIndex], 0, iBackSpace) > 0)
                                                    oPar.DbType = System.Data.DbType.AnsiStringFixedLength;
                                            }
                                        }
                                    }
                                    else if (iLength <= 64 && latin1.GetString(latin1.GetBytes(sPar)) == sPar)
                                        oPar.DbType = DbType.AnsiString;
                                    else
                                        oPar.DbType = DbType.String;

                                    // On non-Oracle connections, literals of up to 64 characters
                                    // that come back unchanged from a 1252 round trip are
                                    // AnsiString. All others become the Unicode String type.
                                    oPar.Value = sPar;

                                    oCommand.Parameters.Add(oPar);

                                    sb.Append(oPar.ParameterName);
                                    if (iCopyFromIndex < sSql.Length - 1 && Char.IsLetterOrDigit(sSql[iCopyFromIndex + 1]))
                                        sb.Append(' ');
                                }
                                else if (bEnableUnicodeSupport)
                                {
                                    // Parsing is off here, so the literal is copied verbatim with
                                    // its quotes (iLength + 2) behind an N prefix: 'abc' becomes
                                    // N'abc'.
                                    sb.Append("N");
									sb.Append(sSql, iSearch3, iLength+2);
                                }
                            }
                        }
                        else
                        {
                            // At an opening quote, the SQL up to it is copied; the literal itself
                            // waits until its closing quote.
                            fPushed = true;
                            iSearch3 = iSearch;

                            sb.Append(sSql, iCopyFromIndex + 1, iSearch3 - iCopyFromIndex - 1);
                            // Reset here and set again to the closing quote's index when the
                            // literal ends.
                            iCopyFromIndex = -1;

                        }
                        continue;
                    }
                    // No quote is left while a literal is open, so the literal is unterminated and
                    // an error is set. Outside a literal, the rest of the SQL is appended and the
                    // loop ends.
                    if (fPushed)
                    {
                        // error: check for " and ' prevended with " 
                        sParseError = "Parse error";
                    }
                    else
                        sb.Append(sSql, iCopyFromIndex + 1, sSql.Length - iCopyFromIndex - 1);

                }
                while (iSearch >= 0 || iIndex1 >= 0 || iIndex2 >= 0);

                if (sParseError.Length == 0)
                {

                    // Over the connection's limit, a fresh command is built from the original text
                    // with dates and numbers inlined. Text literals stay inline, and the
                    // parameters already created are dropped.
                    if (oDornenoConn.MaxParameterCount > 0 && oCommand.Parameters.Count > oDornenoConn.MaxParameterCount)
                    {
                        // too many parameters, revert to not using parameter
                        oCommand = conn.CreateCommand();
                        sSql = StripEncodedDates(sSql, oDornenoConn);
                        sSql = StripEncodedNumbers(sSql, oDornenoConn);

                        oCommand.CommandText = sSql;
                    }
                    else
                        oCommand.CommandText = sb.ToString();


                    string[] Disallowed;
                    // The backslash is rejected only when Unicode support is off.
                    Disallowed = bEnableUnicodeSupport ? new string[] { "/*", ";", "--", "//" } : new string[] {"/*", ";", "\\", "--", "//" };
                    for (int i = 0; i < Disallowed.Length; i++)
                    {
                        int iDigitTest = oCommand.CommandText.IndexOf(Disallowed[i]);
                        if (i == 0 && (oDornenoConn is DornenoOracleConnection || oDornenoConn is DornenoOracleDAConnection))
                            while (iDigitTest >= 0 && oCommand.CommandText[iDigitTest + 2] == '+')
                                iDigitTest = oCommand.CommandText.IndexOf(Disallowed[i], iDigitTest + 2);

                        while (iDigitTest >= 0 &&(iDigitTest > 0 && oCommand.CommandText[iDigitTest - 1] == ':' && Disallowed[i] == "//") )
                            iDigitTest = oCommand.CommandText.IndexOf(Disallowed[i], iDigitTest + 2);

                        // "-->" is not counted when the original SQL contains ".DSC".
                        while (iDigitTest >= 0 && Disallowed[i] == "--" && oCommand.CommandText.IndexOf("-->", iDigitTest) == iDigitTest && sSql.IndexOf(".DSC") > 0)
                            iDigitTest = oCommand.CommandText.IndexOf(Disallowed[i], iDigitTest + 2);

                        // Every sequence is checked; if several remain, the message names the last
                        // one found.
                        if (iDigitTest >= 0)
                        {
                            sParseError = string.Format("Disallowed character sequence [{0}] detected", Disallowed[i]);
                        }
                    }
                }

                // On any error the statement is traced and null is returned, so nothing runs.
                if (sParseError.Length > 0)
                {
                    System.Diagnostics.Trace.WriteLine(string.Format("{0} in: {1}", sParseError, sSql));
                    return null; // error
                }
            }

            return oCommand;
        }

        private static string StripEncodedNumbers(String sSqlCopy, IDornenoDatabaseConnection oDornenoConn)
        {
            string sSqlReturn = sSqlCopy;

            try
            {
                int iSearch = -1;
                if (!string.IsNullOrEmpty(sSqlReturn) && sSqlReturn.Contains("@N("))
                {
                    do
                    {
                        int iTokenLength = -1;
                        string sEncodedNumber = string.Empty;

                        // The search restarts at the start each pass; the Replace below removes
                        // every copy of the token just found.
                        iSearch = sSqlReturn.IndexOf("@N(");
                        if (iSearch != -1)
                        {
                            // A missing ')' gives a negative length and Substring throws. The
                            // catch then returns the input unchanged.
                            iTokenLength = sSqlReturn.IndexOf(')', iSearch) - (iSearch + 3);
                            sEncodedNumber = sSqlReturn.Substring(iSearch + 3, iTokenLength);
                            sSqlReturn = sSqlReturn.Replace("@N(" + sEncodedNumber + ")", sEncodedNumber);
                            iSearch = iSearch + iTokenLength + 1;
                        }
                    }
                    while (iSearch > 0 && iSearch < sSqlReturn.Length);
                }
            }
            catch (Exception e)
            {
                // Any failure returns the untouched input rather than partly rewritten SQL.
                Trace.WriteLine(e);
                sSqlReturn = sSqlCopy;
            }

            return sSqlReturn;
        }

        internal static string StripEncodedDates(String sSqlCopy, IDornenoDatabaseConnection oDornenoConn)
        {
            string sSqlReturn = sSqlCopy;

            try
            {
                int iSearch = -1;
                if (!string.IsNullOrEmpty(sSqlReturn) && sSqlReturn.Contains("@DT"))
                {
                    do
                    {
                        int iTokenLength = -1;
                        string sEncodedDateString = string.Empty;

                        iSearch = sSqlReturn.IndexOf("@DT");
                        if (iSearch == -1)
                            break;

                        iTokenLength = 14;
                        // If fewer than 14 characters follow "@DT", Substring throws and the
                        // original text is returned.
                        sEncodedDateString = sSqlReturn.Substring(iSearch + 3, iTokenLength);
						// Replaces every occurrence of this exact token in one call, using
						// DateToSql with its second argument set to true.
						sSqlReturn = sSqlReturn.Replace("@DT" + sEncodedDateString, oDornenoConn.DateToSql(DornenoGlobal.TimestampToDate(sEncodedDateString), true));
                        iSearch = iSearch + iTokenLength;
                    }
                    while (iSearch > 0 && iSearch < sSqlReturn.Length);
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
                sSqlReturn = sSqlCopy;
            }

            return sSqlReturn;
        }
    }
}
