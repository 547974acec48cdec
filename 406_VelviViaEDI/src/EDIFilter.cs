using System;
using System.Collections;
using System.Data;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using VelviVia.Mapping;
using VelviVia.Entities;
using VelviVia.EDI.Interface;

namespace VelviVia.EDI
{
	internal class EDIFilter : DornenoFilter
	{
		private Filter m_Filter;

		public EDIFilter(App app) : base(app) {}

		public EDIFilter(App app, IGaltaNia di) : base(app, di) {}

		internal Filter GetEDIFilter(DornenoFilter oDornenoFilter, string[] saMappedFilterFields)
		{
			m_Filter = new Filter(); // Create Filter Instance
			if (oDornenoFilter != null && oDornenoFilter.FilterFields != null && saMappedFilterFields.Length != 0)
				for (int i = 0; i < oDornenoFilter.FilterFields.Length; i++) // Loop through all filters
					CondToSql(oDornenoFilter.FilterValues[i], oDornenoFilter.FilterFields[i], saMappedFilterFields[i]); // Convert Conditions to Filterconditions
			return m_Filter;
		}

		internal void CondToSql(string sCond, string sFieldName, string sPropertyName)
		{
			string sParsed = "", sChar = "", sNextChar = "";
			string sCurrentString = "", sDelimiter = "", sNumber = "";
			string sToken = "", sString = "";
			string[] saStandardOrs, saStandardAnds, saToken;
			bool bRefuseSearch = false;

			App.FieldType eType = App.ItemFieldType(sFieldName); // Type of current filter feldname
			int iX, iCurNumber = 0;
			String sCurrentStar   = "";
			String sStandardBrace = Convert.ToChar(4).ToString();
			String sStandardEmpty = Convert.ToChar(5).ToString();
			ArrayList oTempStrings = new ArrayList();
			int iStringCount = 0;

			if (eType != App.FieldType.Text) // no special character for text fields
				sCond = sCond.Trim().Replace("()", sStandardBrace); // save empty brackets: sStandardBrace
			sFieldName = sFieldName.Trim();

			if (sCond.Length == 0) return;
			if (!ValidateStrictFilterOperator(sCond)) return;

			try
			{
				// ----
				// Step 1. Store strings between '' in saTempStrings
				// Replace delimiter (') by blank (<char(1)+nr+char(2)>) in sPareset string
				iX = 0;
				while (iX < sCond.Length)
				{
					sChar = sCond.Substring(iX, 1);
					if (iX + 1 < sCond.Length)
						sNextChar = sCond.Substring(iX + 1, 1);
					else
						sNextChar = "";

					if (sDelimiter.Length > 0)
					{
						// Inside a quoted value a doubled delimiter stands for one literal
						// delimiter, so both characters are consumed and one is kept.
						if (sChar.Equals(sDelimiter))
							if (sNextChar.Equals(sDelimiter))
							{
								sCurrentString += sChar;
								iX++;
							}
							else
							{
								// The number of stored strings rises on a closing delimiter;
								// a value left unclosed at the end is stored after the loop.
								iStringCount++;
								oTempStrings.Add(sCurrentString);
								sCurrentString = "";
								sDelimiter = "";
							}
						else
							sCurrentString += sChar;
					}
					else if (this.IsDelimiter(sCond, sChar, iX))
					{
						sDelimiter = sChar;

						// Replace delimiter by blank: make numeric number two digits (00,01, ...)
						sNumber = "00" + iStringCount.ToString();
						// Keeps the last two digits, so the marker always has two digits: string 3
						// gives "003" and becomes "03", string 12 gives "0012" and becomes "12".
						sNumber = sNumber.Substring(sNumber.Length - 2);
						// The quoted text leaves the condition and a marker of char(1) plus the
						// two-digit index takes its place; the marker's number is the position of
						// that text in oTempStrings.
						sParsed += " " + Convert.ToChar(1).ToString() + sNumber + " ";
					}
					else
						sParsed += sChar;

					iX++;
					continue;
				}
				if (sDelimiter.Length > 0)
				{
					iStringCount++;
					oTempStrings.Add(sCurrentString);
				}

				// ----
				// Step 2. "Normalize filterstring"

				// Remove double blanks from filter string
				sParsed = sParsed.Replace("  ", " ");

				// make sure the string contains starting and trailing blanks
				sParsed = " " + sParsed + " ";

				// Make sure there is a really empty string
				if (eType != App.FieldType.Text) // no text field, empty string: null or ""
					sParsed = sParsed.Replace("()", " ");

				sParsed = sParsed.Replace(sStandardBrace, " ");
				// Remove first double blanks again
				sParsed = sParsed.Replace("  ", " ");

				// Make sure braces are separate filter elements
				sParsed = sParsed.Replace("(", " ( ");
				sParsed = sParsed.Replace("  ", " ");
				sParsed = sParsed.Replace(")", " ) ");
				sParsed = sParsed.Replace("  ", " ");

				// ----
				// Step 3. Normalize application of keywords
				saStandardOrs  = ("<>|<=|>=|<|>|=|not like |like |is null|is not null").Split('|');
				// Leading and trailing blanks keep "and" and "or" from matching inside words, and
				// " and not " comes before " and " so it is replaced whole.
				saStandardAnds = (" and not | or not | and | or ").Split('|');

				// Generate token in filterstring
				for (iX = 0; iX < saStandardOrs.Length; iX++)
				{
					// Upper case typing
					sParsed = sParsed.Replace(saStandardOrs[iX]			.ToUpper(), " " + Convert.ToChar(2).ToString() + iX.ToString() + " ");
					// Lower case typing
					sParsed = sParsed.Replace(saStandardOrs[iX]			.ToLower(), " " + Convert.ToChar(2).ToString() + iX.ToString() + " ");
					// First character upper case, other lower case
					sParsed = sParsed.Replace(DornenoGlobal.FirstUpper(saStandardOrs[iX]), " " + Convert.ToChar(2).ToString() + iX.ToString() + " ");
				}

				for (iX = 0; iX < saStandardAnds.Length; iX++)
				{
					// Upper case typing
					sParsed = sParsed.Replace(saStandardAnds[iX].ToUpper(), " " + Convert.ToChar(3).ToString() + iX.ToString() + " ");
					// Lower case typing
					sParsed = sParsed.Replace(saStandardAnds[iX].ToLower(), " " + Convert.ToChar(3).ToString() + iX.ToString() + " ");
					// First character upper case, other lower case
					sParsed = sParsed.Replace(DornenoGlobal.FirstUpper(saStandardAnds[iX]), " " + Convert.ToChar(3).ToString() + iX.ToString() + " ");
				}

				// Remove double blanks
				sParsed = sParsed.Replace("  ", " ");
				saToken = sParsed.Trim().Split(' ');

				// Add strings that were put to one side
				sParsed = "";
				for (iX = 0; iX < saToken.Length; iX++)
				{
					// Every token here is non-empty because double blanks were collapsed and the
					// string trimmed before Split; an empty token would make Substring(0, 1) throw
					// and the catch would mark the search refused.
					sChar = saToken[iX].Substring(0, 1);
					if (!sChar.Equals(Convert.ToChar(1).ToString()) && // sCond [<char(1)>xxx<char(2)> = <char(1)>xxx<char(2)>], numeric
						!sChar.Equals(Convert.ToChar(2).ToString()) && // Filter comparator (<, >, =, like)
						!sChar.Equals(Convert.ToChar(3).ToString()) && // Filter union (and, or)
						!sChar.Equals("(") && !sChar.Equals(")"))      // Begin/end of combination statement
						sCurrentString += " " + saToken[iX];
					else
					{
						if (sCurrentString.Length > 0)
						{
							// Plain words between markers are joined into one new stored string,
							// so an unquoted value with spaces stays one filter value.
							sParsed += " " + AddString(sCurrentString, oTempStrings, ref iStringCount) + " ";
							sCurrentString = "";
						}

						sParsed += " " + saToken[iX];
					}
				}
				// add last token
				if (sCurrentString.Length > 0)
					sParsed += " " + AddString(sCurrentString, oTempStrings, ref iStringCount) + " ";

				// ----
				// Step 4. Parse filterstring
				sParsed = sParsed.Trim().Replace("  ", " "); //  Remove double blanks, filter string can be empty: sParsed.Length == 0
				saToken = sParsed.Split(' ');

				if (eType == App.FieldType.Text) // text field: combine braces with the filter values
				{
					TokenType eCheck   = TokenType.none;
					int		  iSave    = 0;
					int		  iBracket = 0; // bracket counter, we need to support multiple brackets
					int		  iBraces  = 0; // brace counter, we need to support multiple braces

					// Remove all useless double stars (filter value is empty), except starred character is first or last character
					for (iX = 0; iX < saToken.Length; iX++)
					{
						switch (saToken[iX][0])
						{
							case '(':
								if (eCheck == TokenType.filterValue) // sCond is completed. Check first or last character, data type numeric
								{
									// A bracket that follows a finished value in a text field
									// becomes part of that value, joined by char(5), which Step 5
									// turns into "%".
									sString += sStandardEmpty + "(";
									oTempStrings[iSave] = sString;
									saToken[iX] = sStandardBrace;
								}
								else
								{
									eCheck = TokenType.cond; // Part of condition
									iBracket++;
								}
								break;
							case ')':
								if (eCheck == TokenType.filterValue || eCheck == TokenType.brace)
								{
									eCheck = TokenType.brace; // Part of condition
									iBraces++;
								}
								else // filter ) occurrs again (ex: (Veld1 = xx) and (Veld2 = yy)
								{
									// A closing bracket with no value before it is stored as a
									// literal ")" string so it can be searched as text.
									iSave = iStringCount;
									sString = ")";
									// Add new string
									saToken[iX] = AddString(sString, oTempStrings, ref iStringCount);
									eCheck = TokenType.filterValue; // end of condition
								}
								break;
							case '\u0001': // string comparison, completed filter line
								int iNumber = Convert.ToInt32(saToken[iX].Substring(1));
								string sFilter = oTempStrings[iNumber].ToString();
								
								if (eCheck == TokenType.filterValue) // sCond is completed. Check first or last character, data type numeric
								{
									sString += sStandardEmpty + sFilter;
									oTempStrings[iSave] = sString;
									saToken[iX] = sStandardBrace;
								}
								else if (eCheck == TokenType.brace && iX > 1) // find () or )<char(1)>)
								{
									// Walks back to the previous value marker and folds the
									// brackets between it and this value into that stored string,
									// then blanks them with char(4).
									int iReverseCond = iX - 1;
									string sReverseBrace = String.Empty; // filter string must be ()

									// Replace braces that comply to the demands
									for (; iReverseCond > 0 && saToken[iReverseCond][0] != '\u0001'; iReverseCond--)
									{
										switch(saToken[iReverseCond][0])
										{
											case ')':
												sReverseBrace = sStandardEmpty + ")" + sReverseBrace;
												iBraces--;
												break;
											case '(':
												sReverseBrace = sStandardEmpty + "(" + sReverseBrace;
												iBracket--;
												break;
											default:
												break;
										}
										saToken[iReverseCond] = sStandardBrace;
									}
	
									if (saToken[iReverseCond][0] == '\u0001') // sCond)[
									{	
										iSave = Convert.ToInt32(saToken[iReverseCond].Substring(1));
										sString = oTempStrings[iSave] + sReverseBrace + sStandardEmpty + sFilter;
										oTempStrings[iSave] = sString;
									}
									saToken[iX] = sStandardBrace;
								}
								else
								{
									iSave = iNumber;
									sString = sFilter;
								}

								eCheck = TokenType.filterValue; // end of condition
								break;
							case '\u0002':
								eCheck = TokenType.condOperator; // condition operator (=, >, <, like)
								break;
							case '\u0003':
								eCheck = TokenType.union; // union (and ,or)
								break;
							default:
								break;
						}
					}

					// To prevent double ) < (1>)
					for (iX = 0; iX < saToken.Length && (iBracket > iBraces); iX++) // remove (
					{
						if (saToken[iX][0] == '(')
						{
							if (iX == (saToken.Length - 1))
								saToken[iX] = AddString("(", oTempStrings, ref iStringCount);
							else
								saToken[iX] = sStandardBrace;
							
							iBracket--;
						}
					}

					// Unmatched ")" brackets are removed starting at the end of the expression.
					for (iX = saToken.Length - 1; iX >= 0 && (iBraces > iBracket) ; iX--) // remove ), begin at the end of expression
					{
						if (saToken[iX][0] == ')')
						{
							saToken[iX] = sStandardBrace;
							iBraces--;
						}
					}
				}

				// ----
				// Step 5: Generate filter condition(s)
				// combine everything to filters
				sCond = "";
				bool bOpenBrace = false;
				bool bConditionAdded = false;

				FilterCondition oFilterCondition = new FilterCondition();
				for (iX = 0; iX < saToken.Length; iX++)
				{
					// Check characters
					sChar = saToken[iX].Substring(0, 1);

					// The number after the marker is read only from tokens longer than one
					// character, so for a bare bracket iCurNumber keeps its old value.
					if (saToken[iX].Length > 1)
						iCurNumber = Convert.ToInt32(saToken[iX].Substring(1));

					// Dispatches on the marker character: 1 value, 2 operator, 3 and/or, 4 removed
					// bracket; "(" and ")" fall to default.
					switch(Convert.ToInt32(Convert.ToChar(sChar)))
					{
						case 4: // removed brace
							continue;
						case 1: // string comparison with double faulty stars removed
							// Restore filter string
							sString = oTempStrings[iCurNumber].ToString();
							oFilterCondition = new FilterCondition();
							bConditionAdded = false;
							if (bOpenBrace)
							{
								oFilterCondition.StartBracket = bOpenBrace;				
								bOpenBrace = false;
							}
							switch (eType) // Filter type
							{
								case App.FieldType.Number:
									bRefuseSearch = false;
									// A number or date value with no operator before it is
									// compared with "=".
									if (sCurrentStar.Length == 0)
										sCurrentStar = " = ";
									oFilterCondition.PropertyName = sPropertyName;
									oFilterCondition.PropertyValue = sString;
									oFilterCondition.Operator = sCurrentStar;
									break;
								case App.FieldType.Date:
									bRefuseSearch = false;
									sString = "";
									sString = oTempStrings[iCurNumber].ToString();
									if (sCurrentStar.Length == 0)
										sCurrentStar = " = ";
									oFilterCondition.PropertyName = sPropertyName;
									oFilterCondition.PropertyValue = DornenoDate.StringToDate(sString).ToString("s");
									oFilterCondition.Operator = sCurrentStar;
									break;
								default:
									bRefuseSearch = false;
									if (sCurrentStar.Length == 0)
										sCurrentStar = " LIKE ";
									// A LIKE value shorter than three characters is refused when
									// the length check is on and the field is at least three wide.
									if (sCurrentStar.Trim().ToUpper().Equals ("LIKE") || sCurrentStar.Trim().ToUpper().Equals ("NOT LIKE"))
									{
										// Check whether a search string is too short to specify
										if (m_CheckCondLen && this.OriginalWidth >= 3 && sString.Length < 3)
										{
											bRefuseSearch = true;
											System.Diagnostics.Trace.WriteLine("Filter refused because it not specific enough");
										}

										bool bUseLike = true;
										if (m_diContainer != null && m_diContainer.UseStrictFilterCondition)
										{
											if (!StripPercentChars(ref sString))
												bUseLike = false;

											if (!bUseLike)
												sCurrentStar = " = ";
										}

										// A LIKE value without wildcards is widened to "%value%",
										// or to "value%" under strict filtering.
										if (bUseLike && sString.IndexOf("%") == -1 && sString.IndexOf("?") == -1)
										{
											if (m_diContainer != null && m_diContainer.UseStrictFilterCondition)
												sString = sString + "%";
											else
												sString = "%" + sString + "%";
										}
									}
									
									// Escape characters that the database might not like
									if (sCurrentStar.IndexOf("LIKE") >= 0 ) // Only for searches that use a %
										sString = m_App.DataConn.EncodeLikeCondition(sString);
									if (eType != App.FieldType.Memo)
										sString = m_App.DataConn.SqlEncode(sString);

									oFilterCondition.PropertyName = sPropertyName;
									// The char(5) joins made in Step 4 become "%" only after
									// encoding, so encoding does not alter them.
									oFilterCondition.PropertyValue = sString.Replace(sStandardEmpty, "%");
									oFilterCondition.Operator = sCurrentStar;
									break;
							}
							break;
						case 2: // condition operator
							// < >  =
							sToken = (saStandardOrs[iCurNumber]).Trim().ToUpper();

							// LIKE is only allowed for text fields
							if (sToken.IndexOf("LIKE") >= 0 && eType != App.FieldType.Text)
								bRefuseSearch = true;

							// Handle special NULL and LENGTH > 0 case
							if ( string.Compare(sToken, "IS NOT NULL", true)==0 && eType == App.FieldType.Text && m_App.DataConn.DbType != DbProvider.Orcl )
							{
								if (sFieldName.IndexOf("MEMO") > -1 && m_App.DataConn.DbType == DbProvider.Access)
									sToken = sToken + " AND " + sFieldName + " NOT LIKE ''"; // Memo<>'' -> memo not like ''
								else
									sToken = sToken + " AND " + sFieldName + " <> ''";
							}
							
							sCond += " " + sToken; // <, >, =, like
							sCond = sCond.Trim();
							sCurrentStar = " " + sToken + " ";

							if (sCurrentStar.IndexOf("NULL") >= 0) // NULL or NOT NULL
							{
								sString = "";
								oFilterCondition = new FilterCondition();
								bConditionAdded = false;
								if (bOpenBrace)
								{
									oFilterCondition.StartBracket = bOpenBrace;
									bOpenBrace = false;
								}
								oFilterCondition.PropertyName = sPropertyName;
								oFilterCondition.PropertyValue = sString;
								oFilterCondition.Operator = sCurrentStar;
								// NULL tests carry no value; the operator is cleared so the next
								// value goes back to its default operator.
								sCurrentStar = string.Empty;
							}
							break;
						case 3: // logical operations (and, or)
							sToken = (saStandardAnds[iCurNumber]).ToUpper();
							sCond += " " + sToken.Trim(); // " AND" / " OR"
							sCond = sCond.Trim();
							if (oFilterCondition != null)
							{
								// A condition is added to the filter only when and/or follows it;
								// the last condition is added after the loop unless already added here.
								oFilterCondition.NextOperator = sToken;
								m_Filter.Add(oFilterCondition);
								bConditionAdded = true;
							}
							break;
						default:
							if (sChar.Equals("(") || sChar.Equals(")")) // starting "(" or closing ")"
							{
								if (saToken[iX] == "(")
								{
									bOpenBrace = true;
									sCond += "(";
									sCond = sCond.Trim();
								}
								else
								{
									bOpenBrace = false;
									oFilterCondition.EndBracket = true;
									sCond += ")";
								}
							}
							break;
					}// switch(Convert.ToInt32(Convert.ToChar(sChar)))
				}
				if (!bConditionAdded)
					m_Filter.Add(oFilterCondition);
			}//try
			catch (Exception ex)
			{
                System.Diagnostics.Trace.Write(ex);
				// Any parse error, such as a bad marker number or a bad date, only marks the
				// search refused; conditions already added stay in m_Filter.
				bRefuseSearch = true;
			}

			if (bRefuseSearch)
				System.Diagnostics.Trace.WriteLine("CondToSql error [" + sCond + ", " + sFieldName + "]");
		}
	}
}
