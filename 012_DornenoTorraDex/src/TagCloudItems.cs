/*
 * Builds a weighted word cloud from fulltext search results and filters those results by a chosen
 * cloud word. CollectCloudData reads the item rows for the first result keys and splits their
 * string columns into words, weighting earlier rows higher. It trims the cloud to the top words
 * and fills parallel arrays of the words and their "|key|key|" item key lists. GetItem then uses
 * an index into those arrays to keep only the rows that contain that word. Noise words and column
 * rules are shared by both paths, so GetItem depends on CollectCloudData having run first. The
 * dictionaries are not reset by CollectCloudData, so call Clear to start a new cloud.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;

using Dorneno.DornenoApp;
using Db = Dorneno.DornenoApp.Db;
using Dorneno.EvdaBex;

namespace Dorneno.TorraDex
{
	public class TagCloudItems
	{
		#region Constructor

		public TagCloudItems(App app)
		{
			m_App = app;
		}

		#endregion

		#region Public Methods

		public void Clear()
		{
			m_CloudData.Clear						();
			m_hdCloudWordsItemKeys.Clear			();
		}

		/// <summary>
		/// Returns the collection of the CloudDataItems objects
		/// </summary>
		public ICollection GetItems()
		{
			// Returns the live values collection of the cloud dictionary, so it reflects later
			// Clear or collect calls.
			return m_CloudData.Values;
		}
	
		/// <summary>
		/// Get items filtered by Tag
		/// </summary>
		public DataSet GetItem(DataSet dsResult, int iIndex)
		{
			// This is the same reference as dsResult, so the rows are removed from the caller's
			// DataSet itself.
			DataSet dsResults = dsResult;

			try
			{
				if (dsResult != null && dsResult.Tables.Count > 0)
				{
					// iIndex refers to the order of the arrays built by the last CollectCloudData
					// call.
					string sMatchWord = m_asCloudWords[iIndex];
					// Rows are removed from the last row to the first, so removing a row never
					// shifts the index of a row that is still to be checked.
					for (int i = dsResults.Tables[0].Rows.Count - 1; i >= 0; i--)
					{
						if (!DataRowMatchesCloudDataWord(dsResults.Tables[0].Rows[i], sMatchWord))
						{
							dsResults.Tables[0].Rows.RemoveAt(i);
						}
					}
					dsResult.Tables[0].AcceptChanges();
				}
			}
			catch(Exception e)
			{
                Trace.WriteLine(e);
			}

			return dsResults;
		}

		/// <summary>
		/// Collects tag cloud data based on a fulltext DataSet
		/// </summary>
		/// <param name="ds"></param>
		public string[] CollectCloudData(DataSet ds)
		{
			try
			{
				// The result arrays are not reset here, so input with no rows returns the key
				// array from the previous collection, or null if none was built.
				m_iCloudMaxWeight = 0;
				if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
				{
					//Step 1: Load noise data
					LoadNoiseData();


					//Step 2: Get Item_Keys and read CloudData from Item table
					int iCount = ds.Tables[0].Rows.Count;		

	
					//Select tagcloud items from all resultset and store it in custom dataset
					string sQuery = "SELECT " + Common.DornenoApp.Item.ItemFields + " FROM ITEM WHERE ITEM_KEY IN (";
					// Only the first MaxTagCloudWords result rows add their ITEM_KEY to the IN
					// list; the first key is added with no leading comma.
					for (int i=0; i < iCount && i < Common.DornenoApp.Config.MaxTagCloudWords; i++)
					{
						if (sQuery.EndsWith("("))
						{
							sQuery += Common.DornenoApp.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(ds.Tables[0].Rows[i]["ITEM_KEY"]));
						}
						else
						{
							sQuery += "," + Common.DornenoApp.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(ds.Tables[0].Rows[i]["ITEM_KEY"]));
						}
					}
					sQuery += ")";

					ds = new DataSet();
					m_App.DataConn.SqlQuery(sQuery, ds, "TagCloud", Db.Index.Index_SortColumn);
					
					if (ds.Tables["TagCloud"] != null && ds.Tables["TagCloud"].Rows.Count > 0)
					{
						iCount = ds.Tables["TagCloud"].Rows.Count;
						for (int i = 0; i < iCount; i++)
						{
							DataRow dr = ds.Tables["TagCloud"].Rows[i];
							// Weight counts down with position: with 3 rows the weights are 3, 2
							// and 1, so words from earlier rows rank higher.
							AddDataRowToCloudData(dr, iCount - i);
						}

						//Step 3: Now Resize Cloud to max cloud size
						if (m_CloudData.Count > m_iMaxCloudWords)
						{
							ArrayList alCloudData = new ArrayList(m_CloudData.Count);
							foreach (string sKey in m_CloudData.Keys)
							{
								CloudDataItem cdi = (CloudDataItem) m_CloudData[sKey];

								//Add key value pair in sort order
								alCloudData.Add(cdi.Weight.ToString("X8") + cdi.Count.ToString("X8") +sKey);
							}

							alCloudData.Sort();
							m_CloudData.Clear();	//Delete all original data

							//Get last MAXCLOUDWORDS
							for (int i = alCloudData.Count - m_iMaxCloudWords; i < alCloudData.Count; i++) 
							{
								string sValue = alCloudData[i].ToString();
								//Separate Weight and WORD
								string sWord = sValue.Substring(16);

								CloudDataItem cdi = new CloudDataItem(sWord);
								cdi.Weight = Convert.ToInt32(sValue.Substring(0,8), 16);
								cdi.Count = Convert.ToInt32(sValue.Substring(8,8), 16);


								m_CloudData.Add(sWord, cdi);
							}
						}

						// The words and their item keys in the cloud's order, also where no
						// resize was needed.
						m_asCloudWords = new string[m_CloudData.Count];
						m_asCloudWordsItemKeys = new string[m_CloudData.Count];
						int n = 0;
						foreach (string sWord in m_CloudData.Keys)
						{
							m_asCloudWords[n] = sWord;
							// Index n in both arrays refers to the same word; a word with no
							// recorded keys gets an empty string.
							m_asCloudWordsItemKeys[n] = (m_hdCloudWordsItemKeys.Contains(sWord) ? DornenoGlobal.ConvertNullAndTrim(m_hdCloudWordsItemKeys[sWord]) : string.Empty);
							n++;
						}
					}
				}
			}
			catch(Exception e)
			{
                Trace.Write(e);
			}	

			return m_asCloudWordsItemKeys;
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Adds the words of the valid columns of the DataRow to the tag cloud data
		/// </summary>
		/// <param name="dr"></param>
		/// <param name="iWeight"></param>
		private void AddDataRowToCloudData(DataRow dr, int iWeight)
		{
			try
			{
				// Tracks the words already counted in this row, so Count becomes the number of
				// rows that contain a word, not the number of times it occurs.
				StringCollection scExisting = new StringCollection();
				
				foreach (DataColumn dc in dr.Table.Columns)
				{
					if (IsValidColumn(dc))
					{
						string sText = DornenoGlobal.ConvertNullAndTrim(dr[dc.ColumnName]).Trim(TrimChars);
	
						if (sText.Length >= m_iMinWordLength)
						{
							string[] asWords;
							if (dc.ColumnName.StartsWith("EMAIL"))
							{
								asWords = sText.Split(EmailListSeparatorChars, StringSplitOptions.RemoveEmptyEntries);
							}
							else
							{
								asWords = sText.Split(NonWordChars, StringSplitOptions.RemoveEmptyEntries);
							}
	
							
							foreach (string sWord in asWords)
							{
								
								string sTmp = sWord.Trim(WhiteSpaceChars);
								if (IsValidWord(sTmp, dc))
								{
									CloudDataItem cdi;
									string sExistingItemKeys = string.Empty;
									
									
									if (m_CloudData.Contains(sTmp))
									{
										cdi = (CloudDataItem) m_CloudData[sTmp];
									}
									else
									{
										cdi = new CloudDataItem(sTmp);
									}

									//Increase Weight for each word
									cdi.Weight += iWeight;

									//Increase Count only if this word IS NOT already in this dr
									if (!scExisting.Contains(sTmp))
									{
										scExisting.Add(sTmp);
										cdi.Count += 1;
									}

									m_CloudData[sTmp] = cdi;

									//Add DataRow ITEM_KEY to list of keys
									string sItemKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
									if (m_hdCloudWordsItemKeys.Contains(sTmp))
									{
										
										sExistingItemKeys = DornenoGlobal.ConvertNullAndTrim(m_hdCloudWordsItemKeys[sTmp]);
										// The key list is kept as "|k1|k2|", and the pipes around
										// the searched key stop key 12 from matching inside key
										// 123.
										if (!sExistingItemKeys.Contains("|" + sItemKey + "|"))
										{
											m_hdCloudWordsItemKeys[sTmp] = sExistingItemKeys + sItemKey + "|";
										}
									}
									else
									{
										m_hdCloudWordsItemKeys[sTmp] = "|" + sItemKey + "|";
									}

									
									if (cdi.Weight > m_iCloudMaxWeight)
									{
										m_iCloudMaxWeight = cdi.Weight;
									}
								}
							}
						}
					}
				}
			}
			catch(Exception e)
			{
				Trace.WriteLine(e);
			}
		}

		private bool DataRowMatchesCloudDataWord(DataRow dr, string sMatchWord)
		{
			StringCollection scExisting = new StringCollection();
				
			try
			{
				foreach (DataColumn dc in dr.Table.Columns)
				{
					if (IsValidColumn(dc))
					{
						string sText = DornenoGlobal.ConvertNullAndTrim(dr[dc.ColumnName]).Trim(TrimChars);
	
						//First match occurance of the word in the total field text
						if (sText.Length >= m_iMinWordLength && sText.IndexOf(sMatchWord) >= 0)
						{
							string[] asWords;
							if (dc.ColumnName.StartsWith("EMAIL"))
							{
								asWords = sText.Split(EmailListSeparatorChars, StringSplitOptions.RemoveEmptyEntries);
							}
							else
							{
								asWords = sText.Split(NonWordChars, StringSplitOptions.RemoveEmptyEntries);
							}
	
							foreach (string sWord in asWords)
							{
								string sTmp = sWord.Trim(WhiteSpaceChars);

								//Match only words
								if (IsValidWord(sTmp, dc) && string.Compare(sTmp, sMatchWord) == 0)
								{
									return true;
								}
							}
						}
					}
				}
			}
			catch(Exception e)
			{
				Trace.WriteLine(e);
			}

			return false;
		}

		/// <summary>
		/// Loaded once for each instance from the embedded resource. Lines are lowercased, trimmed,
		/// and dropped when empty. The list is sorted, which the BinarySearch in IsValidWord
		/// requires.
		/// </summary>
		private void LoadNoiseData()
		{
			if (m_alNoiseData == null)
			{
				m_alNoiseData = new ArrayList(2048);

				using (Stream file = Assembly.GetExecutingAssembly().GetManifestResourceStream("Dorneno.TorraDex.noisedata.txt"))
				{
					using (StreamReader sr = new StreamReader(file))
					{
						string sLine = null;
						do
						{
							sLine = sr.ReadLine();
							if (sLine != null)
							{
								sLine = sLine.ToLower().Trim();
								if (sLine.Length > 0) 
								{
									m_alNoiseData.Add(sLine);
								}
							}
						}
						while (sLine != null);

						m_alNoiseData.Sort();
					}
				}
			}
		}

		/// <summary>
		/// Checks if string consist of ONLY Hex Characters
		/// </summary>
		/// <returns>true if string is a Hex only</returns>
		private bool OnlyHexInString(string sValue)
		{
			// The \A and \Z anchors make the pattern cover the whole string, so a single non-hex
			// character makes it fail.
			return Regex.IsMatch(sValue, @"\A\b[0-9a-fA-F]+\b\Z");
		}

		/// <summary>
		/// Columns whose names mark keys, item metadata, relevance or memo are skipped, and so is
		/// any column that is not a string field.
		/// </summary>
		private bool IsValidColumn(DataColumn dc)
		{
			if (dc.ColumnName.StartsWith("ITEM") ||
				dc.ColumnName.StartsWith("IT_") ||
				dc.ColumnName.EndsWith("_KEY") ||
				dc.ColumnName.StartsWith("BOL") ||
				string.Compare(dc.ColumnName, "RELEVANCE")==0 ||
				string.Compare(dc.ColumnName, "MEMO") == 0 ||
				App.ItemFieldType(dc.ColumnName) != App.FieldType.String)
			{
				return false;
			}
			
			return true;
		}
		
		private bool IsValidWord(string sWord, DataColumn dc)
		{
			// A word qualifies only if it has at least the minimum length, is not numeric, is not
			// a string of exactly 32 hex characters, is not a noise word, and does not start with
			// "//". It must also be either an EMAIL-column value containing "@" or split into no
			// more than m_iMaxWordsInTag parts.
			return (sWord.Length >= m_iMinWordLength && !DornenoGlobal.IsNumeric(sWord) && !(sWord.Length == 32 && OnlyHexInString(sWord)) &&
				m_alNoiseData.BinarySearch(sWord.ToLower())<0
				&& ((dc.ColumnName.StartsWith("EMAIL") && sWord.Contains("@")) || sWord.Split(TrimChars, StringSplitOptions.RemoveEmptyEntries).Length <= m_iMaxWordsInTag)
			    && !sWord.StartsWith("//"));
		}

		#endregion

		#region Class Data

		private Dorneno.DornenoApp.App m_App;

		//Const data
		private static char[] TrimChars = ":,; /\\{}[](){}=|\"-.?!\t\r\n<>+'_".ToCharArray();
		/// <summary>
		/// Unlike TrimChars, this set has no space, comma, '/' or '-', so a split piece can be a
		/// short phrase; IsValidWord then limits how many parts a phrase may have.
		/// </summary>
		private static char[] NonWordChars = ":;\\{}[](){}=|\".?!\t\r\n<>+'_@".ToCharArray();
		private static char[] EmailListSeparatorChars  = ":;,<>[] \t\r\n\"'".ToCharArray();
		private static char[] WhiteSpaceChars = " \t\r\n".ToCharArray();
		
		/// <summary>
		/// Maps each word to its CloudDataItem; the second dictionary maps each word to its "|key|"
		/// list.
		/// </summary>
		private HybridDictionary m_CloudData = new HybridDictionary();
		private HybridDictionary m_hdCloudWordsItemKeys = new HybridDictionary();

		private int m_iMaxCloudWords = 20;
		private int m_iMaxWordsInTag = 5;
		private int m_iMinWordLength = 2;

		//Stored variables after pass 1
		ArrayList m_alNoiseData;
		string[] m_asCloudWords;
		string[] m_asCloudWordsItemKeys;

		int m_iCloudMaxWeight;

		#endregion
	}
}
