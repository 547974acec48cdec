using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Diagnostics;
using Dorneno.DataConn;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.BAG;
using VelviVia;
using VelviVia.Entities;
using VelviVia.Entities.Government;
using VelviVia.EDI;
using File = System.IO.File;

namespace Dorneno.Geo
{
    /// <summary>
    /// Implements access to and synchronization of DECOSGEO extended properties in Dorneno DMS.
    /// </summary>
    public class ConfigExtendedProperties : IDisposable
	{
		#region Member variables
		private App m_App;

		private string m_sDataSetClass;
		private string m_sDataSetName;
		private string m_sCsvFilePath;
		private string m_sCsvTimestamp;
		private string m_sTableName;
		private string m_sTmpTableName;
		private string m_sTableTimestamp;
		private bool m_bCsvKeysContainSpaces;
		private char m_cCsvDelim;

		private const string MAPPEDFIELDPOSTFIX = "_naam";
		#endregion

		#region Construction/Destruction
		/// <summary>
		/// Constructor, accepts connection parameters.
		/// </summary>
		public ConfigExtendedProperties(App app, string sDataSetClass, string sDataSetName)
		{
			m_App = app;
			m_sDataSetClass = ExtendedProperties.StripIllegalNameChars(sDataSetClass);
			m_sDataSetName = ExtendedProperties.StripIllegalNameChars(sDataSetName);
		}

		/// <summary>
		/// Destructor.
		/// </summary>
		public void Dispose()
		{
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Sets the useage information for a DECOSGEO table.
		/// </summary>
		/// <param name="sEntityType">Entity type as configured in Connect.</param>
		/// <param name="sEntityKeyField">ID or key field name of EDI entity.</param>
		/// <param name="bRemoveSpaces">Whether spaces need to be removed before matching or inserting records.</param>
		public void SetTableUsage(string sEntityType, string sEntityKeyField, bool bRemoveSpaces)
		{
			ExtendedPropertiesTable.SetUsage(m_App, m_sDataSetClass, sEntityType, sEntityKeyField, bRemoveSpaces, TableName);
		}
		#endregion

		#region Properties
		/// <summary>
		/// Path of the CSV file for this data set.
		/// </summary>
		public string CsvFilePath
		{
			get
			{
				if (m_sCsvFilePath == null)
					m_sCsvFilePath = DornenoGlobal.AssemblePath(m_App.Config.DotRoot, string.Format("{0}-{1}.csv", m_sDataSetClass, m_sDataSetName));
				return m_sCsvFilePath;
			}
		}

		/// <summary>
		/// Last write timestamp of the CSV file, empty if the file does not exist.
		/// </summary>
		public string CsvTimestamp
		{
			get
			{
				if (m_sCsvTimestamp == null)
				{
					m_sCsvTimestamp = string.Empty;
					if (File.Exists(CsvFilePath))
						m_sCsvTimestamp = DornenoGlobal.TimestampString(File.GetLastWriteTimeUtc(CsvFilePath));
				}
				return m_sCsvTimestamp;
			}
		}

		/// <summary>
		/// Name of the DECOSGEO table for this data set.
		/// </summary>
		public string TableName
		{
			get
			{
				if (m_sTableName == null)
					m_sTableName = ExtendedProperties.GetTableName(m_sDataSetClass, m_sDataSetName);
				return m_sTableName;
			}
		}

		/// <summary>
		/// Name of the temporary table used while importing.
		/// </summary>
		public string TmpTableName
		{
			get
			{
				if (m_sTmpTableName == null)
				{
					string sTmpClass = "TMP" + m_sDataSetClass;
					m_sTmpTableName = ExtendedProperties.TruncateDbName(string.Format("{0}_{1}", sTmpClass, m_sDataSetName)).ToUpper();
				}
				return m_sTmpTableName;
			}
		}

		/// <summary>
		/// Timestamp of the CSV file the table was last built from, empty if the table does not exist.
		/// </summary>
		public string TableTimestamp
		{
			get
			{
				if (m_sTableTimestamp == null)
				{
					m_sTableTimestamp = string.Empty;
					if (m_App.DataConn.TableExists(TableName))
						m_sTableTimestamp = m_App.Config.GetGlobalVar("TS_" + TableName);
				}
				return m_sTableTimestamp;
			}
			set
			{
				if (value != m_sTableTimestamp)
				{
					m_sTableTimestamp = value;
					m_App.Config.SetGlobalVar("TS_" + TableName, value);
				}
			}
		}

		/// <summary>
		/// Whether any key in the CSV file contains spaces.
		/// </summary>
		public bool CsvKeysContainSpaces
		{
			get { return m_bCsvKeysContainSpaces; }
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Synchronizes records from CSV file to a DECOSGEO table if necessary.
		/// </summary>
		/// <returns>True if the table was updated, false otherwise.</returns>
		public bool UpdateTableFromCsvFile()
		{
			// Timestamps are compared as strings, so both must share one fixed-width format. If
			// the CSV file is missing, CsvTimestamp is empty and never sorts above the table's
			// value, so nothing is rebuilt. If the table is missing, TableTimestamp is empty and
			// any existing file triggers a rebuild.
			if (string.Compare(CsvTimestamp, TableTimestamp) > 0)
			{
				// The current parameter-parsing setting is saved here and restored in the finally
				// block, so it is never left disabled after a failure.
				bool bSqlParamParse = m_App.Config.DisableSqlParameterParsing;
				IDornenoBulkInsert bi = null;
				try
				{
					m_App.Config.DisableSqlParameterParsing = true;
					Dictionary<string, int> dsiCsvFields = new Dictionary<string, int>();
					Dictionary<string, int> dsiPrefixFields = new Dictionary<string, int>();
					// A null result means no line had more than one value, so there is no header
					// and the whole rebuild is skipped with a false result.
					string[] asCsvFields = CollectCsvFields(dsiCsvFields, dsiPrefixFields);
					if (asCsvFields != null)
					{
						bool bCurrentTableExists = m_App.DataConn.TableExists(TableName);
						// Rows are compared with the current table only when it has exactly the
						// same F columns. Otherwise every imported row gets a fresh ROW_TIMESTAMP.
						bool bStructureMatches = bCurrentTableExists ? TableStructureMatches(asCsvFields) : false;
						// A temporary table left over from an earlier run that failed is dropped
						// first, so the CREATE TABLE below can succeed.
						if (m_App.DataConn.TableExists(TmpTableName))
							m_App.DataConn.SqlExec("DROP TABLE " + TmpTableName);

						bi = m_App.DataConn.CreateBulkInsert();
						bi.TableName = TmpTableName;
						bi.Table.Columns.Add("ROW_KEY", typeof(string));
						bi.Table.Columns.Add("ROW_TIMESTAMP", typeof(string));

						// The ROW_KEY width is the longest key seen in the file, at least 1.
						// ROW_TIMESTAMP is 14 characters, matching the Substring(0, 14) applied to
						// the import timestamps.
						StringBuilder sbCreate = new StringBuilder("CREATE TABLE " + TmpTableName + "(" + CreateKeyField("ROW_KEY", dsiCsvFields["ROW_KEY"]) + ", " + CreateKeyField("ROW_TIMESTAMP", 14));
						StringBuilder sbInsert = new StringBuilder("INSERT INTO " + TmpTableName + "(ROW_KEY,ROW_TIMESTAMP");
						// This builds a placeholder row with key ' ' that holds each field name
						// without its "F". The F columns start at the width of their own name, so
						// the name always fits. The range query in SyncExistingItems uses ROW_KEY
						// >= '!', and a space sorts before '!', so that query never returns this
						// row.
						StringBuilder sbValues = new StringBuilder(") VALUES (' ',' '");
						List<string> lsCsvKeys = new List<string>();

						// Columns are added in the same order as lsCsvKeys. The position of a
						// field in lsCsvKeys plus 2 is therefore its index in asImportRow.
						foreach (string s in dsiCsvFields.Keys)
						{
							if (s != null && s.StartsWith("F"))
							{
								bi.Table.Columns.Add(s, typeof(String));
								sbCreate.Append(CreateValueField(s, dsiCsvFields[s]));
								sbInsert.Append("," + s);
								sbValues.Append("," + m_App.DataConn.SqlEncode(s.Substring("F".Length)));
								lsCsvKeys.Add(s);
							}
						}
						// Storage clauses are specific to each provider. The CREATE statement only
						// ends with ")" after this switch.
						switch (m_App.DataConn.DbType)
						{
							case DbProvider.MySql:
								sbCreate.Append(")  ENGINE=MyISAM");
								break;
							case DbProvider.Oracle:
								sbCreate.Append(") NOLOGGING ENABLE PRIMARY KEY USING INDEX NOLOGGING");
								break;
							default:
								sbCreate.Append(")");
								break;
						}
						m_App.DataConn.SqlExec(sbCreate.ToString());
						m_App.DataConn.SqlExec(sbInsert.ToString() + sbValues.ToString() + ")");

						Encoding encFile = DornenoGlobal.GetFileEncoding(CsvFilePath);
						using (FileStream fs = new FileStream(CsvFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
						{
							using (StreamReader sr = new StreamReader(fs, encFile))
							{
								string sSql = bStructureMatches ? string.Format("SELECT * FROM {0} WHERE {1}=", TableName, "ROW_KEY") : string.Empty;
								// The first line with more than one value is the header and is
								// skipped. Lines with an empty key are also skipped, so they add no rows.
								int iLine = 0;
								string sLine;
								while ((sLine = sr.ReadLine()) != null)
								{
									string[] asValues = DornenoGlobal.GetCsvValues(sLine, sr, CsvDelim(sLine));
									if (iLine > 0)
									{
										string sCsvKey = asValues[0].Trim();
										if (sCsvKey.Length > 0)
										{
											// Every new or changed row in this run gets the same
											// import time, cut to 14 characters.
											string sTimestamp = DornenoGlobal.TimestampString().Substring(0, 14);
											// +2 for ROW_KEY and ROW_TIMESTAMP
											object[] asImportRow = new object[bi.Table.Columns.Count];
											asImportRow[0] = sCsvKey;
											asImportRow[1] = sTimestamp;
											// If the available table is up to date and has this row key already, check if all csv fields match to determine if
											// there is no reason to update the row and it may be ignored later. 
											DataRow drMatched = bStructureMatches ? m_App.DataConn.SqlFirstRow(sSql + m_App.DataConn.SqlEncode(sCsvKey)) : null;
											bool bRowDataMatches = drMatched != null;
											// A short line leaves the missing fields null. Values
											// beyond the header length are ignored.
											int iValueCount = Math.Min(asValues.Length, asCsvFields.Length);
											for (int iValue = 1; iValue < iValueCount; iValue++) // careful: the first field is ID/key, which we don't strip or compare for matching (for now)
											{
												if (asCsvFields[iValue] != null)
												{
													// The +2 skips the ROW_KEY and ROW_TIMESTAMP
													// columns. For example, the third F field in
													// lsCsvKeys (position 2) goes to slot 4.
													int iImportVal = lsCsvKeys.IndexOf(asCsvFields[iValue]) + 2;
													asImportRow[iImportVal] = StripPrefix(asCsvFields, asValues, dsiPrefixFields, iValue);

													if (bRowDataMatches)
													{
														if (!drMatched.Table.Columns.Contains(asCsvFields[iValue]) || string.Compare(asImportRow[iImportVal] as string, drMatched[asCsvFields[iValue]] as string) != 0)
														{
															bRowDataMatches = false;
															// !! Do not break! You could, but then ImportRow below could get values of different rows shifted together.
														}
													}
												}
											}
											if (bRowDataMatches) // record in table or current import is 100% the same
											{
												// An unchanged row keeps its earlier timestamp. It
												// then never looks newer than its item, and
												// SyncExistingItems leaves that item alone.
												asImportRow[1] = DornenoGlobal.ConvertNullAndTrim(drMatched["ROW_TIMESTAMP"]);
											}
											bi.AddRow(asImportRow);
										}
									}
									if (asValues.Length > 1)
										iLine++;
								}
							}
						}
						// The temporary table must be fully loaded before the current table is
						// dropped below.
						bi.Dispose();
						bi = null;

						// Between this drop and the rename there is briefly no table under
						// TableName.
						if (bCurrentTableExists)
							m_App.DataConn.SqlExec("DROP TABLE " + TableName);

						string sRename;
						switch (m_App.DataConn.DbType)
						{
							case DbProvider.MsSql:
								sRename = string.Format("sp_rename {0} , {1}", m_App.DataConn.SqlEncode(TmpTableName), m_App.DataConn.SqlEncode(TableName));
								break;
							case DbProvider.Oracle:
								sRename = string.Format("RENAME {0} TO {1}", TmpTableName, TableName);
								break;
							default:
								sRename = string.Format("RENAME TABLE {0} TO {1}", TmpTableName, TableName);
								break;
						}
						m_App.DataConn.SqlExec(sRename);
						if (m_App.DataConn.DbType == DbProvider.Oracle)
							m_App.DataConn.SqlExec("COMMIT"); // Required for DDL commands such as RENAME TABLE.

						m_App.DataConn.SqlExec(string.Format("CREATE INDEX {0}_IDX1 ON {0}({1})", TableName, "ROW_TIMESTAMP"));

						// The new timestamp is stored only after a successful rename. After an
						// exception the old value remains, so the next call tries the rebuild
						// again.
						TableTimestamp = CsvTimestamp;
						return true;
					}
				}
				catch (Exception e)
				{
					Trace.Write(e);
				}
				finally
				{
					if (bi != null)
						bi.Dispose();
					m_App.Config.DisableSqlParameterParsing = bSqlParamParse;
				}
			}
			return false;
		}

		/// <summary>
		/// Synchronizes items in Dorneno which exist and have geo information to the CSV file contents.
		/// </summary>
		/// <param name="sEDIBookKey">Book or edition key or ID.</param>
		/// <param name="sDornenoGeoSyncField">DECOSGEO key to compare.</param>
		/// <param name="sConnectSystemKey">Connect System key to get last used cobject edition settings.</param>
		/// <returns>-1 for error, otherwise an integer with the number of updates.</returns>
		public int SyncExistingItems(string sEDIBookKey, string sDornenoGeoSyncField, string sConnectSystemKey)
		{
			// The result stays -1 only if an exception occurs. A missing table, an empty book key
			// or an empty table range gives 0.
			int iUpdate = -1;
			try
			{
				if (TableTimestamp.Length > 0 && !string.IsNullOrEmpty(sEDIBookKey))
				{
					// Determine minum/maximal values first to have a starting point for the table records to render,
					// we should not query all records into our application right away.
					string sTimestamp = TableTimestamp;
					string sLastEditionTimestamp = string.Empty; // default when not found
					if (!string.IsNullOrEmpty(sConnectSystemKey))
					{
						sLastEditionTimestamp = m_App.DataConn.SqlFirstString(string.Format("SELECT ED_TIMESTAMP FROM ENTITYDEFINITION WHERE SYSTEM_KEY={0} AND ITEMTYPE_KEY='COBJECT' AND ENTITYTYPE_KEY='BAGOBJECT'",
							m_App.DataConn.SqlEncode(sConnectSystemKey)));
						if (string.Compare(sLastEditionTimestamp, sTimestamp) > 0)
							sTimestamp = sLastEditionTimestamp;
					}
					// The key >= '!' filter leaves out the ' ' placeholder row that holds the
					// field names.
					DataRow drMinMaxMU = m_App.DataConn.SqlFirstRow(string.Format("SELECT MIN({0}), MAX({0}), MAX({2}) FROM {1} WHERE {0} >= '!'", "ROW_KEY", TableName, "ROW_TIMESTAMP"));
					if (drMinMaxMU != null)
					{
						string sFirstKey = DornenoGlobal.ConvertNullAndTrim(drMinMaxMU[0]);
						string sLastKey = DornenoGlobal.ConvertNullAndTrim(drMinMaxMU[1]);
						string sLastTime = DornenoGlobal.ConvertNullAndTrim(drMinMaxMU[2]);
						if (string.Compare(sLastTime, sTimestamp) > 0)
							sTimestamp = sLastTime;
						iUpdate = 0;
						if (sFirstKey.Length > 0 && sLastKey.Length > 0)
						{
							bool bSpacesRemoved = false;
							// Keys such as "1234AB" are widened to "1234 AB" so the range bounds
							// match item values that keep the space. The item values are then
							// stripped of spaces before they are looked up in the table.
							if (string.Compare(sDornenoGeoSyncField, "ZIPCODE", true) == 0) // zip code needs to be expanded
							{
								if (ExpandZipCode(ref sFirstKey)) bSpacesRemoved = true;
								if (ExpandZipCode(ref sLastKey)) bSpacesRemoved = true;
							}
							DataSet ds = new DataSet("DECOSGEO");
							m_App.DataConn.SqlQuery(string.Format("SELECT ITEM_KEY, {0}, ITEM_TIMESTAMP, BAGID, DOT FROM {1} WHERE {0} >= {2} AND {0} <= {3} AND IT_PARENT_KEY={4} AND BAGID IS NOT NULL AND ITEM_TIMESTAMP < {5} AND GEO_TIMESTAMP < {5}",
								sDornenoGeoSyncField, "DECOSGEO", m_App.DataConn.SqlEncode(sFirstKey), m_App.DataConn.SqlEncode(sLastKey), m_App.DataConn.SqlEncode(sEDIBookKey), m_App.DataConn.SqlEncode(sTimestamp)), ds, "DECOSGEO");
							if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
							{
								Trace.WriteLine(string.Format("Found {0} row(s).", ds.Tables[0].Rows.Count));
								using (EDIService bag = new EDIService(m_App, false))
								{
									ExternalDataIntegration edi = new ExternalDataIntegration();
									edi.ValidSystem = true;
									edi.ShouldNotifyExternalSource = false;
									edi.Init(sEDIBookKey, m_App);

									string sTableSearch = string.Format("SELECT {0} FROM {1} WHERE {2}=", "ROW_TIMESTAMP", TableName, "ROW_KEY");
									foreach (DataRow dr in ds.Tables[0].Rows)
									{
										string sGeoItemKey = DornenoGlobal.ConvertNullAndTrim(dr[0]);
										string sTimeStampGeo = DornenoGlobal.ConvertNullAndTrim(dr[2]);
										// An item older than the last edition is updated without
										// consulting the CSV row. When the edition timestamp is
										// empty, this is never true.
										bool bUpdate = string.Compare(sTimeStampGeo, sLastEditionTimestamp) < 0;
										if (!bUpdate) // no need for edition check
										{
											string sDornenoGeoSyncValue = DornenoGlobal.ConvertNullAndTrim(dr[1]);
											if (bSpacesRemoved)
												sDornenoGeoSyncValue = sDornenoGeoSyncValue.Replace(" ", string.Empty);
											string sTimeStampCsv = m_App.DataConn.SqlFirstString(sTableSearch + m_App.DataConn.SqlEncode(sDornenoGeoSyncValue));
											// If the key is not found, the CSV timestamp is empty,
											// and the item counts as up to date.
											bUpdate = string.Compare(sTimeStampGeo, sTimeStampCsv) < 0;
										}
										if (bUpdate)
										{
											long lBagId = DornenoGlobal.ConvertNullToInt64(dr["BAGID"]);
											int iDataObjType = DornenoGlobal.ConvertNullToInt32(dr["DOT"]);
											string BAGId16 = GeoBAG.DecodeBAGID(lBagId);
											string sDataObjType = GeoBAG.FormatBAGDataObjectType(iDataObjType);
											// The first letter of the formatted object type is
											// appended to the decoded identifier before the query.
											if (sDataObjType.Length > 0)
												BAGId16 += sDataObjType[0];

											m_App.Config.ConfigureWebProxy();
											IGaltaNia columbusItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sGeoItemKey, m_App, "COBJECT");
											if (columbusItem != null && columbusItem.Exists)
											{
												BAGObject bagObject = bag.QueryByPostcodeHouseNumber(BAGId16, null);
												if (bagObject != null)
												{
													if (edi.UpdateEntityInDorneno(bagObject, columbusItem))
														iUpdate++;
												}
											}
											else // Remove DECOSGEO record if the item was deleted from the Dorneno system, BAGId's are not unique (don't use table size!).
											{
												m_App.DataConn.SqlExec("DELETE FROM DECOSGEO WHERE ITEM_KEY=" + m_App.DataConn.SqlEncode(sGeoItemKey));
												Trace.WriteLine("Removed DECOSGEO record for missing or deleted item " + sGeoItemKey);
											}
										}
										else // Make sure the item in DECOSGEO is not re-synchronized because it was already up to date.
										{
											// Moving GEO_TIMESTAMP up to the cut-off keeps this
											// item out of the next run's selection. The AND
											// condition ensures the value is never moved
											// backwards.
											m_App.DataConn.SqlExec(string.Format("UPDATE {0} SET GEO_TIMESTAMP={1} WHERE ITEM_KEY={2} AND GEO_TIMESTAMP < {1}",
												"DECOSGEO", m_App.DataConn.SqlEncode(sTimestamp), m_App.DataConn.SqlEncode(sGeoItemKey)));
										}
									}
								}
								Trace.WriteLine(string.Format("Synchronized {0} item(s).", iUpdate));
							}
							else
							{
								Trace.WriteLine("No items to be synchronized");
							}
						}
					}
				}
				else
				{
					iUpdate = 0;
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return iUpdate;
		}

		/// <summary>
		/// Expands zipcode value with missing space if DECOSZIPCODE / DECOSGEOZIPCODE are used.
		/// </summary>
		/// <param name="sPostcodeValue"></param>
		/// <returns></returns>
		private bool ExpandZipCode(ref string sPostcodeValue)
		{
			// Only the form of four digits followed by two letters is changed. For example,
			// "1234AB" becomes "1234 AB" and returns true, while "1234 AB" or "123ABC" is left as
			// it is.
			if (sPostcodeValue.Length == 6)
			{
				string sPostalCode = sPostcodeValue.Substring(0, 4);
				if (DornenoGlobal.IsNumeric(sPostalCode, default(DornenoGlobal.IsNumericCheck)) && char.IsLetter(sPostcodeValue[4]) && char.IsLetter(sPostcodeValue[5]))
				{
					sPostcodeValue = sPostalCode + " " + sPostcodeValue.Substring(4);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Analyzes the PND bag.xslt file and configures fields and mappings according to the CSV/CSVEXPR.
		/// </summary>
		/// <param name="asCsvFields">Optional CSV fields, collected from CSV if not specified.</param>
		public void UpdateXsltFileFromCsvFile(string[] asCsvFields = null)
		{
			// Without the CSV file there are no field names to add, so the stylesheet is left
			// untouched.
			if (CsvTimestamp.Length > 0)
			{
				try
				{
					// Splitting a trimmed line such as "<Name NL=...>" on '<' and ' ' gives an
					// empty first element, so args[1] is the element name.
					char[] cSep = new char[] { '<', ' ' };
					if (asCsvFields == null)
						asCsvFields = CollectCsvFields(null, null);

					string sXsltPath = DornenoGlobal.AssemblePath(m_App.Config.DotRoot, "bag.xslt");
					string sTempPath = sXsltPath + ".tmp";
					using (Stream sGeoXslt = Config.GeoResourceStream("bag.xslt"))
					{
						if (sGeoXslt != null)
						{
							// The stylesheet is written to a temporary file first. The existing
							// file is replaced only when the resource could be read.
							DornenoFSO.DeleteFile(sTempPath);
							bool bDone = false;
							using (StreamReader sr = new StreamReader(sGeoXslt))
							{
								using (StreamWriter sw = new StreamWriter(sTempPath))
								{
									string sLine;
									List<string> lsStringIDs = new List<string>();
									bool bInStringList = false;
									while ((sLine = sr.ReadLine()) != null)
									{
										if (!bDone)
										{
											if (!bInStringList && sLine.IndexOf("<strings>") >= 0)
											{
												bInStringList = true;
											}
											else if (bInStringList)
											{
												string[] args = sLine.Trim().Split(cSep);
												if (args.Length > 2 && args[1].Length > 1 && char.IsLetter(args[1][0]) && !lsStringIDs.Contains(args[1]))
													lsStringIDs.Add(args[1]);
											}
											// The new strings go just before the closing
											// </strings> line, which is then written unchanged.
											// Only the first string list is extended.
											if (sLine.IndexOf("</strings>") >= 0)
											{
												bDone = true;
												InsertStringsIntoXsltFile(sw, asCsvFields, lsStringIDs);
											}
										}
										sw.WriteLine(sLine);
									}
								}
							}
						}
					}
					if (File.Exists(sTempPath))
					{
						if (File.Exists(sXsltPath))
							File.Delete(sXsltPath);
						File.Move(sTempPath, sXsltPath);
						Trace.WriteLine("Created or updated " + sXsltPath);
					}
				}
				catch (Exception e)
				{
					Trace.Write(e);
				}
			}
		}
		#endregion

		#region Private methods
		/// <summary>
		/// Inserts strings from CSV fields into Xslt file, ignoring ones which are already present in the list below.
		/// </summary>
		/// <param name="sw"></param>
		/// <param name="asCsvFields"></param>
		/// <param name="lsStringIDs"></param>
		private void InsertStringsIntoXsltFile(StreamWriter sw, string[] asCsvFields, List<string> lsStringIDs)
		{
			foreach (string field in asCsvFields)
			{
				if (field != null && field.StartsWith("F"))
				{
					string sStringID = field.Substring("F".Length);
					if (!lsStringIDs.Contains(sStringID))
					{
						// Each missing field gets an element whose name and texts in all three
						// languages are the field name without its "F".
						sw.WriteLine("<{0} NL='{0}' EN='{0}' DE='{0}'/>", sStringID);
						lsStringIDs.Add(sStringID);
					}
				}
			}
		}

		/// <summary>
		/// Strips the prefix associated with a value.
		/// </summary>
		/// <param name="asCsvFields">CSV Key array, that is to say the first line in the file.</param>
		/// <param name="asValues">Raw values being written into a row.</param>
		/// <param name="dsiPrefixFields">Dictionary of mapped column index keyed by another column name with the same value.</param>
		/// <param name="iValue">Offset of value to be modified.</param>
		private object StripPrefix(string[] asCsvFields, string[] asValues, Dictionary<string, int> dsiPrefixFields, int iValue)
		{
			string sValue = asValues[iValue].Trim();
			int iPrefixSource;
			if (dsiPrefixFields.TryGetValue(asCsvFields[iValue], out iPrefixSource))
			{
				string sPrefixMatch = asValues[iPrefixSource].Trim();
				// The prefix is removed only when it is followed by whitespace and at least one
				// more character. For example, prefix "Main" with value "Main Street" gives
				// "Street", while a value of just "Main" is kept.
				if (sPrefixMatch.Length > 0 && sValue.Length > sPrefixMatch.Length + 1 && char.IsWhiteSpace(sValue[sPrefixMatch.Length])
					&& sValue.StartsWith(sPrefixMatch, StringComparison.InvariantCultureIgnoreCase))
				{
					sValue = sValue.Substring(sPrefixMatch.Length).TrimStart();
				}
			}
			return sValue;
		}

		/// <summary>
		/// Locates prefix fields, assuming the value mapped field is after the variable name in the CSV 
		/// file. 
		/// </summary>
		/// <param name="dsiPrefixFields">Dictionary of mapped column index keyed by column name with a value that the column's value(s) need to be stripped from. Note that these column names must end with the postfix value specified with the MAPPEDFIELDPOSTFIX variable.</param>
		/// <param name="asCsvFields"></param>
		private void LocatePrefixFields(string[] asCsvFields, Dictionary<string, int> dsiPrefixFields)
		{
			try
			{
				// Columns are scanned backwards, and each candidate is matched only against
				// columns before it.
				for (int iCol = asCsvFields.Length - 1; iCol >= 0; iCol--)
				{
					string sCol = asCsvFields[iCol];
					if (sCol != null && (sCol.EndsWith("n") || sCol.EndsWith("naam")))
					{
						// strip from the last n to remove following n or naam, not STATEXPRn without STATE
						string sCol1 = sCol.Substring(0, sCol.LastIndexOf("n"));
						for (int iCol1 = iCol - 1; iCol1 >= 0; iCol1--)
						{
							if (string.Compare(asCsvFields[iCol1], sCol1, true) == 0)
							{
								// When the source name ends in exactly two digits, both are cut
								// from the source name. The mapped column is then renamed to that
								// shortened name plus "_naam". For example, "FX12" becomes "FX",
								// and the mapped column becomes "FX_naam".
								if (sCol1.Length >= 3 && char.IsDigit(sCol1[sCol1.Length - 1]) && char.IsDigit(sCol1[sCol1.Length - 2]) && !char.IsDigit(sCol1[sCol1.Length - 3]))
								{
									// Convert 2-digit mapped field names to single digit, to avoid their mix-up that is resolved by Xslt stylesheet.
									sCol1 = asCsvFields[iCol1].Substring(0, asCsvFields[iCol1].Length - 2);
									asCsvFields[iCol1] = sCol1;
									sCol = sCol1 + MAPPEDFIELDPOSTFIX;
									asCsvFields[iCol] = sCol;
								}

								// Add throws on a duplicate mapped name. The catch below then ends
								// the scan, and any later prefix columns are not recorded.
								dsiPrefixFields.Add(sCol, iCol1); // This is a column with multiple values to be modified by the other column, now note which one it is.
								break;
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
		}

		/// <summary>
		/// Creates a primary key field suitable for querying specific rows describing an item (DECOSGEO rows) by ITEM_KEY.
		/// </summary>
		/// <param name="sFieldName"></param>
		/// <param name="iFieldLength"></param>
		/// <returns></returns>
		private string CreateKeyField(string sFieldName, int iFieldLength)
		{
			// ROW_KEY is the primary key. CHAR is used except on MySql, where VARCHAR is used.
			return string.Format("{0} {3}({1}) {2}", sFieldName, iFieldLength, sFieldName == "ROW_KEY" ? "PRIMARY KEY" : "NOT NULL", m_App.DataConn.DbType == DbProvider.MySql ? "VARCHAR" : "CHAR");
		}

		/// <summary>
		/// Creates a value field definition.
		/// </summary>
		/// <param name="sFieldName"></param>
		/// <param name="iFieldLength"></param>
		/// <returns></returns>
		private string CreateValueField(string sFieldName, int iFieldLength)
		{
			return string.Format(", {0} VARCHAR({1})", sFieldName, iFieldLength);
		}

		/// <summary>
		/// Checks whether the current table structure matches a CSV file's column layout.
		/// </summary>
		/// <param name="asCsvFields"></param>
		/// <returns></returns>
		private bool TableStructureMatches(string[] asCsvFields)
		{
			try
			{
				bool bMatches = true;
				DataSet ds = new DataSet();
				m_App.DataConn.SqlQuery(string.Format("SELECT * FROM {0} WHERE 1=0", TableName), ds, TableName);
				if (ds.Tables.Count > 0)
				{
					DataColumnCollection dcc = ds.Tables[0].Columns;
					// Every CSV F column must exist in the table. The table may not have more F
					// columns than the CSV, so the layouts must match exactly on F columns.
					int iFields = 0; // We cannot simply compare for Count == Length. The DECOSGEO CSV file and table may have extra fields, which is OK.
					foreach (string sField in asCsvFields)
					{
						if (sField != null && sField.StartsWith("F"))
						{
							if (dcc.Contains(sField))
								iFields++;
							else
							{
								bMatches = false;
								break;
							}
						}
					}
					if (bMatches) // Test also whether the current table does not have any fields which are not present anymore in the CSV - this would make it obsolete.
					{
						int iTableFields = 0;
						foreach (DataColumn dc in dcc)
						{
							if (dc.ColumnName.StartsWith("F"))
								iTableFields++;
						}
						if (iTableFields > iFields)
							bMatches = false;
					}
				}
				else
				{
					// An exception or a missing schema counts as a mismatch, which only makes the
					// rebuild stamp every row as new.
					bMatches = false;
				}
				return bMatches;
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return false;
		}

		/// <summary>
		/// Obtains or refreshes a list of available fields in the CSV file.
		/// </summary>
		/// <param name="dsiCsvFields">Collects CSV keys with the maximum size of columns encountered in the CSV.</param>
		/// <param name="dsiPrefixFields">Collects the prexix fields (associated columns) in the CSV.</param>
		/// <returns>Array with all field names in the CSV. Note: must be of type string[] for IndexOf(...) to work.</returns>
		private string[] CollectCsvFields(Dictionary<string, int> dsiCsvFields = null, Dictionary<string, int> dsiPrefixFields = null)
		{
			try
			{
				if (dsiCsvFields == null)
					dsiCsvFields = new Dictionary<string, int>();
				if (dsiPrefixFields == null)
					dsiPrefixFields = new Dictionary<string, int>();

				// m_bCsvKeysContainSpaces is reset on every call, so it reflects only the file
				// that was read last.
				dsiCsvFields.Clear();
				m_bCsvKeysContainSpaces = false;
				Encoding encFile = DornenoGlobal.GetFileEncoding(CsvFilePath);
				using (FileStream fs = new FileStream(CsvFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				{
					using (StreamReader sr = new StreamReader(fs, encFile))
					{
						string[] asFirstRow = null;
						string sLine;
						while ((sLine = sr.ReadLine()) != null)
						{
							string[] row = DornenoGlobal.GetCsvValues(sLine, sr, CsvDelim(sLine));
							// Lines with at most one value are ignored. The first remaining line
							// becomes the header.
							if (row.Length > 1)
							{
								if (asFirstRow == null)
								{
									asFirstRow = row;
									// The first column is always the row key, whatever its heading
									// is in the file.
									asFirstRow[0] = "ROW_KEY";
									for (int iVal = 1; iVal < asFirstRow.Length; iVal++)
									{
										asFirstRow[iVal] = "F" + ExtendedProperties.StripIllegalNameChars(asFirstRow[iVal]);
										// A heading that becomes empty after stripping is set to
										// null. Its column is then ignored everywhere.
										if (asFirstRow[iVal].Length == "F".Length) // empty?
											asFirstRow[iVal] = null;
									}
									LocatePrefixFields(asFirstRow, dsiPrefixFields);
									for (int iVal = 0; iVal < asFirstRow.Length; iVal++)
									{
										string sName = asFirstRow[iVal];
										if (sName != null && !dsiCsvFields.ContainsKey(sName))
										{
											// The key width starts at 1 for the ' ' placeholder
											// row. Other columns start at their name length, so
											// the field name stored in that row always fits.
											dsiCsvFields.Add(sName, iVal == 0 ? 1 : sName.Length);
											if (iVal == 0)
											{
												dsiCsvFields.Add("ROW_TIMESTAMP", 14);
											}
											else
											{
												string sMapped = sName + MAPPEDFIELDPOSTFIX;
												if (dsiPrefixFields.ContainsKey(sMapped))
												{
													if (dsiCsvFields.ContainsKey(sMapped))
													{
														dsiCsvFields.Remove(sMapped);
													}
													// Mapped "_naam" columns renamed by
													// LocatePrefixFields get their width entry under the
													// new name.
													dsiCsvFields.Add(sMapped, sMapped.Length);
												}
											}
										}
									}
								}
								else
								{
									for (int iValue = 0; iValue < Math.Min(row.Length, asFirstRow.Length); iValue++)
									{
										string sField = asFirstRow[iValue];
										if (sField != null)
										{
											int iMaxLength = dsiCsvFields[sField];
											string sValue = row[iValue].Trim();
											if (iValue == 0)
											{
												if (sValue.Length == 0)
													continue;
												// The check runs after Trim, so only a space inside
												// a key counts. For example, "1234 AB" sets the
												// flag, but " 1234" does not.
												if (!m_bCsvKeysContainSpaces && sValue.IndexOf(' ') > 0)
													m_bCsvKeysContainSpaces = true;
											}
											if (sValue.Length > iMaxLength)
											{
												dsiCsvFields[asFirstRow[iValue]] = sValue.Length;
											}
										}
									}
								}
							}
						}
						// After a header, this dictionary always holds ROW_KEY and ROW_TIMESTAMP,
						// so null is returned only when no header line was found.
						if (dsiCsvFields.Count > 1)
						{
							return asFirstRow;
						}
					}
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return null;
		}

		/// <summary>
		/// Returns the CSV delimiter character which is being used.
		/// </summary>
		/// <param name="sLine"></param>
		/// <returns></returns>
		private char CsvDelim(string sLine)
		{
			// The delimiter is taken from the first line read and then reused for this instance:
			// ';' if that line contains one, otherwise ','.
			if (m_cCsvDelim == '\0')
				m_cCsvDelim = sLine.IndexOf(';') >= 0 ? ';' : ',';
			return m_cCsvDelim;
		}
		#endregion
	}
}
