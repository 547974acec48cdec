/*
 * Manages a table item: a container whose child TABLECON rows are its values, which can be
 * arranged in up to nine levels whose names are stored in the container's TEXT1 to TEXT9 columns.
 * Structure edits (new table, new or renamed level, level removal) write those names on this
 * item's row, rewrite or delete child rows by SQL, then commit and reset the cache. GetTableValues
 * is the central reader: it resolves a source container for many kinds of tables, builds or reuses
 * a DataSet whose first table has DISPLAYMEMBER and VALUEMEMBER columns, and keeps it in a memory
 * cache and an XML file cache keyed by a table timestamp. The value/description converters and the
 * first-value helpers call back into these readers. Their results depend on state set beforehand
 * (ItemKey, CurrentLevel, TableLevel, CurrentTableValueStyle), and GetTableValues itself switches
 * ItemKey to the table it reads.
 */
using Dorneno.DornenoApp.Db;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.DornenoRpt;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;
using System.Diagnostics;

namespace Dorneno.GaltaNias
{
	using GaltaNia = Dorneno.GaltaNia.GaltaNia;

	/// <summary>
	/// Table item type built on OGaltaNia. Values are child rows of type TABLECON; single-level
	/// values keep the stored value in SUBJECT1 and its description in TEXT1, while values of a
	/// multi-level table are read from TEXTn, with n the level.
	/// </summary>
	public class OGaltaNiaTable : OGaltaNia, IGaltaNiaTable
	{
		/// <summary>
		/// Character placed between a value and its description inside DISPLAYMEMBER by
		/// GetTableValues and AppendDisplayMemberToTableValue; GetTableValueForDescription and
		/// GetTableDescriptionForValue split on it to get the parts back.
		/// </summary>
		public const char DisplayMemberSeparator = (char)0xA0;
		/// <summary>
		/// Highest level number. It matches the TEXT1 to TEXT9 columns used for level names and
		/// values, and it bounds the CurrentLevel setter, both NewSubItem overloads, the clearing
		/// loop in UpdateSubItem and GetLevel.
		/// </summary>
		private const int MAX_SUBLEVEL = 9;

		/// <summary>
		/// Lazily filled list of level names behind SubLevels; null means the item row has not been
		/// read yet.
		/// </summary>
		private ArrayList m_alSubLevels = null;

		public OGaltaNiaTable() { }
		/// <summary>
		/// Chains to the two-argument constructor without an application object.
		/// </summary>
		public OGaltaNiaTable(string sTableItemKey)
			: this(sTableItemKey, null) { }
		public OGaltaNiaTable(string sTableItemKey, Dorneno.DornenoApp.App app)
			: base(sTableItemKey, app) { }
		/// <summary>
		/// Returns the level names stored on this item's row, read on first use and then kept.
		/// Reading walks TEXT1 upward and stops at the first empty column. For example, TEXT1
		/// "Region", TEXT2 "Country" and TEXT3 empty give two entries, so NewSubItem(string) would
		/// next create level 3. Without a row the list stays empty.
		/// </summary>
		public ArrayList SubLevels
		{
			get
			{
				if (m_alSubLevels == null)
				{
					m_alSubLevels = new ArrayList();

					DataRow dri = ItemDataRow;
					if (dri != null)
					{
						for (int i = 1; i <= MAX_SUBLEVEL; i++)
						{
							string sField = "TEXT" + i.ToString();
							// ConvertNullAndTrim turns a DBNull column into an empty string, so a
							// missing level is detected by its length.
							string sValue = DornenoGlobal.ConvertNullAndTrim(dri[sField]);
							if (sValue.Length == 0) // If value empty then no subtable level, so the maximum length level is found.
								break;
							m_alSubLevels.Add(sValue);
						}
					}
				}
				return m_alSubLevels;
			}
		}

		/// <summary>
		/// When the enabled flag of a level row changed, CommitEnabledDisabledTableRow stores the
		/// change through direct field updates and the regular commit is skipped. In every other
		/// case, including a failure there, the base commit runs.
		/// </summary>
		public override void Commit()
		{
			if (!CommitEnabledDisabledTableRow())
				base.Commit();
		}

		/// <summary>
		/// commit a enabled/disabled value to table row
		/// </summary>
		/// <returns></returns>
		private bool CommitEnabledDisabledTableRow()
		{
			try
			{
				// Only rows of level 2 and deeper are handled. Three conditions must all hold:
				// BOL1 differs from the value originally loaded, NUM1 of the row is below
				// CurrentLevel, and a TABLECON row for the current level can be found or created.
				// Because && short-circuits, GetCurrentTableLevelRowItemKey, which inserts or
				// updates rows, runs only after the first two checks pass.
				if (CurrentLevel > 1)
				{
					// Reading DataRowVersion.Original throws for a newly added row, which has no
					// original version. The catch below turns that into false, so Commit falls
					// back to the base commit.
					bool oldValue = DornenoGlobal.ConvertNullToBool(ItemDataRow["BOL1", DataRowVersion.Original]);
					bool newValue = DornenoGlobal.ConvertNullToBool(ItemDataRow["BOL1"]);
					if ((newValue != oldValue) && DornenoGlobal.ConvertNullToInt32(ItemDataRow["NUM1"]) < CurrentLevel && !String.IsNullOrEmpty(GetCurrentTableLevelRowItemKey()))
					{
						// The current level's TEXTn of this item is then written to null directly
						// in the database. Returning true tells Commit not to run the base commit
						// as well.
						String columnName = "TEXT" + CurrentLevel.ToString();
						Application.Item.UpdateItemField(ItemKey, columnName, null);
						return true;
					}
				}
			}
			catch (Exception ex)
			{
				// Errors are only traced, and the method reports that nothing was handled.
				Trace.Write(ex);
			}
			return false;
		}

		/// <summary>
		/// Adds(copy) or returns existing of table row(table_value) to(from) current table level
		/// </summary>
		/// <returns></returns>
		private String GetCurrentTableLevelRowItemKey()
		{
			// Finds the TABLECON sibling under ParentItem that represents the current level of
			// this row, creating it when missing, and carries this row's BOL1 over to it.
			try
			{
				//Find EXISTING TABLEKEY
				StringBuilder sql = new StringBuilder(string.Format("SELECT ITEM_KEY FROM ITEM WHERE IT_PARENT_KEY={0} AND NUM1={1}", Application.DataConn.SqlEncode(ParentItem), CurrentLevel) +
				  " AND ITEMTYPE_KEY='TABLECON' AND ITEM_DELETED IS NULL");
				// Every level up to CurrentLevel must match this row's values. For CurrentLevel 2,
				// with TEXT1 "A" and TEXT2 "B", the query gets conditions comparing TEXT1 with A
				// and TEXT2 with B (each value passed through SqlEncode). These come on top of the
				// parent, NUM1 = 2, type and not-deleted conditions.
				for (int i = 1; i <= CurrentLevel; ++i)
				{
					String columnName = "TEXT" + i.ToString();
					String value = Application.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(ItemDataRow[columnName]));
					sql.Append(string.Format(" AND {0}={1}", columnName, value));
				}
				// Gives the first matching key, or an empty result when no such row exists.
				String tableKey = Application.DataConn.SqlFirstString(sql.ToString(), Index.ItemParentKey);
				// When there is no row yet, a TABLECON with a new UID is created under ParentItem,
				// stamped NUM1 = CurrentLevel, given this row's BOL1 and TEXT1..TEXTn, and
				// committed; a failed NewItem leaves the key null. When a row does exist, only its
				// BOL1 is updated in the database.
				if (String.IsNullOrEmpty(tableKey))
				{
					//ADD TABLEKEY
					tableKey = DornenoGlobal.DornenoGetUID();
					IGaltaNia table = Application.GetItemOfType("TABLECON");
					if (!table.NewItem(ParentItem, "TABLECON", tableKey))
						tableKey = null;
					else
					{
						table.ItemDataRow["NUM1"] = CurrentLevel;
						table.ItemDataRow["BOL1"] = ItemDataRow["BOL1"];
						for (int i = 1; i <= CurrentLevel; ++i)
						{
							String columnName = "TEXT" + i.ToString();
							table.ItemDataRow[columnName] = ItemDataRow[columnName];
						}
						table.Commit();
					}
				}
				else
				{
					//UPDATE TABLEKEY
					Application.Item.UpdateItemField(tableKey, "BOL1", DornenoGlobal.ConvertNullAndTrim(ItemDataRow["BOL1"]));
				}
				// The caller treats an empty or null key as "not handled".
				return tableKey;
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			// Exceptions are traced and give null.
			return null;
		}

		/// <summary>
		/// Level this object works on; 0 stands for the table as a whole. The no-argument
		/// GetTableValues and the value/description helpers pass it on.
		/// </summary>
		private int m_iCurrentLevel = 0;
		public int CurrentLevel
		{
			get
			{
				return m_iCurrentLevel;
			}
			set
			{
				// Values above MAX_SUBLEVEL are ignored and the previous level is kept, so setting
				// 12 after 3 leaves 3. No lower bound is checked.
				if (value <= OGaltaNiaTable.MAX_SUBLEVEL)
					m_iCurrentLevel = value;
			}
		}

		/// <summary>
		/// Tri-state cache for BOL8: -1 means not read yet, 0 off, 1 on.
		/// </summary>
		private int m_iAdvancedFilter = -1;		// -1 = undefined
		public bool AdvancedFilter
		{
			get
			{
				// Read from the row only on first use. The text goes through ConvertStrToNum, and
				// only a result of 1 means on.
				if (m_iAdvancedFilter == -1)
					m_iAdvancedFilter = (int)DornenoGlobal.ConvertStrToNum(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["BOL8"]));
				return (m_iAdvancedFilter == 1);
			}
			set
			{
				// The setter updates both the cache and BOL8 as "1" or "0" but does not commit.
				m_iAdvancedFilter = value ? 1 : 0;
				ItemDataRow["BOL8"] = m_iAdvancedFilter.ToString();
			}
		}

		/// <summary>
		/// Same tri-state caching, here for the description flag stored in BOL3.
		/// </summary>
		private int m_iShowTableValueDescription = -1; // -1 = undefined
		public bool ShowTableValueDescription
		{
			get
			{
				if (m_iShowTableValueDescription == -1)
				{
					string sItemKey = this.ItemKey;

					// Four fixed table keys always show descriptions and special tables never do.
					// All others follow BOL3, unless the table does not exist (for example, it is
					// only deleted), in which case the flag is off.
					if (sItemKey == "ACTPROFILES" || sItemKey == "TEMPLATETYPE" || sItemKey == "OVERVIEWLAYOUTTYPE" || sItemKey == "DOCUMENTTEMPLATE")
						m_iShowTableValueDescription = 1;
					else
						if (Application.Item.IsSpecialTable(sItemKey))
						m_iShowTableValueDescription = 0;
					else
					{
						// ItemDataRow is checked first, so a missing row yields 0 instead of an
						// exception.
						m_iShowTableValueDescription = ((ItemDataRow != null) && DornenoGlobal.ConvertNullToBool(ItemDataRow["BOL3"]) ? 1 : 0);
						// Controleer of deze tabel bestaat of alleen verwijderd is.
						if (!Exists)
							m_iShowTableValueDescription = 0;
					}
				}
				return (m_iShowTableValueDescription == 1);
			}
			set
			{
				// Writes "1" or "0" into BOL3 without committing.
				m_iShowTableValueDescription = value ? 1 : 0;
				ItemDataRow["BOL3"] = m_iShowTableValueDescription.ToString();
			}
		}
		/// <summary>
		/// Presentation style chosen by the caller. GetTableValues uses it to pick the cache file
		/// prefix, the selected fields, and how DISPLAYMEMBER and VALUEMEMBER are formed;
		/// AppendDisplayMemberToTableValue uses it to choose the separator.
		/// </summary>
		private GaltaNiaTable.TableValueStyle m_TableValueStyle;
		public GaltaNiaTable.TableValueStyle CurrentTableValueStyle
		{
			set
			{
				m_TableValueStyle = value;
			}
			get
			{
				return m_TableValueStyle;
			}
		}

		/// <summary>
		/// this method creates a new table item
		/// </summary>
		/// <param name="sItemKey">the key of the new table</param>
		/// <param name="sTableName">the name of the new table</param>
		/// <returns>true if the table has been created or already existing otherwise false</returns>
		public override bool NewItem(string sItemKey, string sTableName)
		{
			try
			{
				// bOk first records whether an item with the given key already exists or is
				// deleted. A blank key gets a new UID and always leads to creation.
				bool bOk = false;
				if (sItemKey.TrimEnd().Length == 0)
					sItemKey = DornenoGlobal.DornenoGetUID();
				else
					bOk = Application.Item.ItemExistsOrDeleted(sItemKey);

				// An existing or deleted item is taken over: this object points at the key and the
				// item is undeleted. Calling NewItem with an existing key therefore succeeds and
				// resets its name and flags.
				if (bOk)
				{
					this.ItemKey = sItemKey;
					UndeleteItem(true);
				}
				else
				{
					// Otherwise a CONTAINER is created under TABLEMENU with the requested key.
					bOk = NewItem("TABLEMENU", "CONTAINER", sItemKey, true); // create container for the table
				}

				// Both paths end with the name in TEXT1, the advanced filter off and ITEMTYPE_KEY2
				// set. Commit here is this class's override, which with CurrentLevel 0 goes
				// straight to the base commit.
				if (bOk)
				{
					ItemDataRow["TEXT1"] = sTableName; // set the table name
					ItemDataRow["BOL8"] = "0"; // set advanced filter off
					ItemDataRow["ITEMTYPE_KEY2"] = "TABLECON"; // the new type is stored in the description field of the table, this is diplayed.
					//also the real type is stored in the profile key, to distinguish between different ItemTypes. 
					Commit();
				}
				return bOk;
			}
			catch (Exception ex)
			{
				// Any exception is traced and reported as false.
				Trace.WriteLine(ex);
				return false;
			}
		}

		/// <summary>
		/// An empty key makes NewItem generate a new UID.
		/// </summary>
		public bool NewItem(string sTableName)
		{
			return NewItem("", sTableName);
		}

		public bool NewSubItem(string sSubTableName, int iSubLevel)
		{
			// The level must be 1 to 9 and the table must already have a key; otherwise nothing
			// changes and false is returned.
			if ((iSubLevel < 1) || (iSubLevel > OGaltaNiaTable.MAX_SUBLEVEL))
				return false;

			if (ItemKey.TrimEnd().Length == 0)
				return false;

			string sField = "TEXT" + iSubLevel.ToString();
			// Only the name at this level is written; names at other levels are left as they are.
			ItemDataRow[sField] = sSubTableName;
			// Adding level 2 turns a single-level table into a multi-level one, so existing values
			// are first rewritten by CorrectFirstLevelValues(false) into level 1 values.
			if (iSubLevel == 2)
			{
				CorrectFirstLevelValues(false);
			}
			// Commit saves the new level name, and CacheReset drops the cached item so later reads
			// see the new structure.
			Commit();
			CacheReset(ItemKey, ItemType);

			return true;
		}

		/// <summary>
		/// Swaps TEXT1 and SUBJECT1 of every non-deleted value that has no TEXT2. This is needed
		/// because single-level values hold their value in SUBJECT1 and description in TEXT1, while
		/// multi-level values are read from TEXTn. Example: SUBJECT1 "NL", TEXT1 "Netherlands"
		/// becomes TEXT1 "NL", SUBJECT1 "Netherlands". NUM1 becomes 1 when a second level is added,
		/// and NULL when bFromDelete undoes the conversion.
		/// </summary>
		private bool CorrectFirstLevelValues(bool bFromDelete)
		{
			bool bOk = false;
			try
			{
				string sSql = string.Empty;
				string sSubject1 = string.Empty;
				string sText1 = string.Empty;

				sSql = "SELECT ITEM_KEY, TEXT1, SUBJECT1 FROM ITEM WHERE IT_PARENT_KEY = " + Application.DataConn.SqlEncode(ItemKey) +
					" AND ITEMTYPE_KEY='TABLECON' AND TEXT2 IS NULL AND ITEM_DELETED IS NULL";
				DataSet ds = new DataSet();
				// The candidate rows are read first; each then gets its own UPDATE statement.
				Application.DataConn.SqlQuery(sSql, ds, "TABLEVALUES", Index.ItemParentKey);
				if ((ds != null) && (ds.Tables.Count > 0))
				{
					foreach (DataRow dr in ds.Tables[0].Rows)
					{
						sSubject1 = DornenoGlobal.ConvertNullAndTrim(dr["SUBJECT1"]);
						sText1 = DornenoGlobal.ConvertNullAndTrim(dr["TEXT1"]);

						sSql = "UPDATE ITEM SET TEXT1 = " + Application.DataConn.SqlEncode(sSubject1) + ", SUBJECT1 = " +
							Application.DataConn.SqlEncode(sText1);
						if (bFromDelete)
							sSql = sSql + ", NUM1=NULL";
						else
							sSql = sSql + ", NUM1=1";
						sSql = sSql + " WHERE ITEM_KEY = " + Application.DataConn.SqlEncode(dr["ITEM_KEY"]);
						Application.DataConn.SqlExec(sSql);
					}
				}
				// True once all rows are processed, also when there were none. An exception leaves
				// it false, with the rows handled before it already updated.
				bOk = true;
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return bOk;
		}

		/// <summary>
		/// Imports a table from the element produced by ToXml. The ITEM_KEY and TEXT1 attributes
		/// create or revive the table through NewItem, remaining attributes fill matching columns,
		/// and the first child element's children are imported as values. A missing ITEM_KEY or
		/// TEXT1 attribute ends in an exception that is only traced.
		/// </summary>
		public void FromXML(XmlNode oNode)
		{
			try
			{
				string sTableValueKey = DornenoGlobal.XmlDecode(oNode.Attributes["ITEM_KEY"].Value);
				if (NewItem(sTableValueKey, DornenoGlobal.XmlDecode(oNode.Attributes["TEXT1"].Value)))
				{
					for (int i = 0; i <= oNode.Attributes.Count - 1; i++)
					{
						// Columns.IndexOf returns -1 for unknown names, so unknown attributes are
						// skipped. Because the test is > 0, the column at position 0 is not set
						// from XML either.
						if (ItemDataRow.Table.Columns.IndexOf(oNode.Attributes[i].Name) > 0)
							ItemDataRow[oNode.Attributes[i].Name] = DornenoGlobal.XmlDecode(oNode.Attributes[i].Value);
					}
					// The table row is committed before its values are imported.
					Commit();

					if (oNode.ChildNodes.Count > 0)
					{
						// Only the first child is read; in ToXml output this is the TABLEVALUES
						// element, holding one TABLEVALUE per value.
						for (int j = 0; j <= oNode.ChildNodes[0].ChildNodes.Count - 1; j++)
						{
							TableValuesFromXML(oNode.ChildNodes[0].ChildNodes[j], sTableValueKey);
						}
					}
				}

			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
		}

		/// <summary>
		/// Creates, revives or updates one value under sParentKey from its XML element, and commits
		/// only when something changed.
		/// </summary>
		private void TableValuesFromXML(XmlNode node, string sParentKey)
		{
			string sValue = string.Empty;
			try
			{
				string sTableValueKey = DornenoGlobal.XmlDecode(node.Attributes["ITEM_KEY"].Value);

				IGaltaNia dTableValue = GaltaNia.GetIGaltaNiaFromKey(sTableValueKey, Application, "TABLECON");

				bool changed = false;
				// A value that exists or is deleted is reused and undeleted if needed. Otherwise a
				// new TABLECON is created with the key from the XML, and a failed creation ends
				// the import of this value.
				if ((dTableValue != null) && dTableValue.ExistsOrDeleted)
				{
					if (!dTableValue.Exists)
						dTableValue.UndeleteItem();
				}
				else
				{
					// A freshly built object counts as changed, so it is committed even if no
					// attribute differs.
					if (dTableValue == null)
					{
						dTableValue = GaltaNia.GetIGaltaNiaFromType("TABLECON");
						dTableValue.Application = this.Application;
						changed = true;
					}

					if (!dTableValue.NewItem(sParentKey, "TABLECON", sTableValueKey))
						return;
				}

				// Only non-empty attributes naming a column after position 0 are applied, so XML
				// cannot blank out a field.
				for (int j = 0; j <= node.Attributes.Count - 1; j++)
				{
					if (dTableValue.ItemDataRow.Table.Columns.IndexOf(node.Attributes[j].Name) > 0)
					{
						try
						{
							sValue = DornenoGlobal.ConvertNullAndTrim(node.Attributes[j].Value);
							if (sValue.Length > 0)
							{
								string sNewValue = DornenoGlobal.XmlDecode(sValue);
								string sFieldName = node.Attributes[j].Name;
								// changed accumulates with |=: until the first difference, only
								// differing fields are written; after it, every later non-empty
								// attribute is assigned.
								changed |= (DornenoGlobal.ConvertNullAndTrim(dTableValue.ItemDataRow[sFieldName]) != sNewValue);
								if (changed)
									dTableValue.ItemDataRow[sFieldName] = sNewValue;
							}
						}
						catch { }
					}
				}

				// Math macro processing is switched off on the value before its commit.
				if (changed)
				{
					dTableValue.DisableMathMacros = true;
					dTableValue.DisableUpdateLinkedMathMacros = true;
					dTableValue.Commit();
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
		}

		/// <summary>
		/// Serialises this table's own row into a TABLE element, one XmlEncoded attribute per
		/// selected column, and appends the values from TableValuesToXml. A deleted or missing
		/// table yields an empty TABLE element; an exception yields null.
		/// </summary>
		public XmlElement ToXml()
		{
			string sSql;
			string sField;
			string sValue;

			XmlDocument oXmlDoc = new XmlDocument();
			// The element belongs to a private XmlDocument and is not appended to it, so a caller
			// has to import it into its own document.
			XmlElement oXmlElement = oXmlDoc.CreateElement("TABLE");

			DataSet ds = new DataSet();
			try
			{
				sSql = "SELECT ITEM_KEY, IT_SEQUENCE, SUBJECT1, TEXT1, TEXT2, TEXT3, TEXT4, TEXT5, TEXT6, TEXT7, TEXT8, TEXT9, BOL1 FROM ITEM WHERE ITEM_KEY = " + Application.DataConn.SqlEncode(ItemKey) + " AND ITEM_DELETED IS NULL";
				Application.DataConn.SqlQuery(sSql, ds, "TABLES");

				if (ds.Tables.Count > 0)
				{
					DataTable dt = ds.Tables[0];

					if (dt.Rows.Count > 0)
					{
						for (int i = 0; i < dt.Columns.Count; i++)
						{
							sField = dt.Columns[i].ColumnName.ToString();
							sValue = DornenoGlobal.XmlEncode(DornenoGlobal.ConvertNullAndTrim(dt.Rows[0][i]));
							oXmlElement.SetAttribute(sField, sValue);
						}
						// ImportNode copies the values element into this document.
						// TableValuesToXml builds it in another XmlDocument, and appending a node
						// from a different document throws.
						oXmlElement.AppendChild(oXmlDoc.ImportNode(TableValuesToXml(), true));
					}
				}
				return oXmlElement;
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return null;
		}

		/// <summary>
		/// Lists every non-deleted child of this table, without a type filter, as TABLEVALUE
		/// elements. NUM1 is included, so the level is kept through a round trip with FromXML.
		/// </summary>
		private XmlElement TableValuesToXml()
		{
			string sSql;
			string sField;
			string sValue;

			DataSet ods = new DataSet();
			DataTable dt;

			XmlDocument oXmlDoc = new XmlDocument();
			XmlElement oXmlElement = oXmlDoc.CreateElement("TABLEVALUES");
			try
			{
				sSql = "SELECT ITEM_KEY, IT_SEQUENCE, SUBJECT1,TEXT1, TEXT2, TEXT3, TEXT4, TEXT5, TEXT6, TEXT7, TEXT8, TEXT9, NUM1, BOL1 FROM ITEM WHERE IT_PARENT_KEY = " +
					Application.DataConn.SqlEncode(ItemKey) + " AND ITEM_DELETED IS NULL";
				Application.DataConn.SqlQuery(sSql, ods, "TABLEVALUES", Index.ItemParentKey);

				if (ods.Tables.Count > 0)
				{
					dt = ods.Tables[0];
					foreach (DataRow dr in dt.Rows)
					{
						XmlElement xmlElementTableValue = oXmlDoc.CreateElement("TABLEVALUE");

						for (int i = 0; i < dt.Columns.Count; i++)
						{
							sField = dt.Columns[i].ColumnName.ToString();
							sValue = DornenoGlobal.XmlEncode(DornenoGlobal.ConvertNullAndTrim(dr[i]));
							xmlElementTableValue.SetAttribute(sField, sValue);
						}
						oXmlElement.AppendChild(xmlElementTableValue);
					}
				}
			}
			catch (Exception ex)
			{
				// On error, the elements built so far are still returned.
				Trace.WriteLine(ex);
			}
			return oXmlElement;
		}

		/// <summary>
		/// this method create a new subtable of an already created table
		/// 
		/// The subtable is stored as a TABLECON type item with the text value of the subtable name stored in one of the TEXTn fields
		/// the general level of TableMenu is always 0
		/// the displayed content of the table is stored in fields TEXT1 to TEXTn
		/// </summary>
		/// <param name="sSubTableName">the name of the subtable</param>
		/// <returns>true if succeeditem otherwise false</returns>
		public bool NewSubItem(string sSubTableName)
		{
			// The new sublevel's number is one more than the current count; with two levels it
			// becomes 3.
			int iLevel = SubLevels.Count; // Eerst kijken of de tabel wel zinnig kan worden uitgebreid. Lees daarvoor eerst de bestaande tabelstructuur, door de subLevels te lezen.
			iLevel++; // een subtabel van de getoonde tabel aanmaken, dus verhoog het tabelniveau met 1.

			// Beyond level 9 there is no TEXTn column left.
			if (iLevel > OGaltaNiaTable.MAX_SUBLEVEL)
				// restricted by the number of column TEXTn in the schema
				return false;

			return NewSubItem(sSubTableName, iLevel);
		}

		/// <summary>
		/// Method to delete the current table
		/// </summary>
		public virtual void DeleteItem()
		{
			// A table mapped in ZTC data is not deleted; the refusal is only traced.
			if (Locked())
			{
				Trace.WriteLine("Ztc Table " + ItemKey + " can not be deleted");
				return;
			}

			// delete TableValues
			string sDate = Application.DataConn.DateToSql(DateTime.Now, true);
			// With a current level set, DeleteSubLevelValues is first called with this table's own
			// key. It reads this row's TEXTn and deletes the values whose TEXTn equals it.
			if (CurrentLevel > 0)
				DeleteSubLevelValues(ItemKey, CurrentLevel);

			// Base delete, using the timestamp string created above.
			DeleteItem(sDate);
			// Afterwards, workflows and workflow links that refer to this table through TITLE or
			// DEPARTMENT lose that reference.
			ClearWorkflowStatusKeys("TITLE");
			ClearWorkflowStatusKeys("DEPARTMENT");
		}

		/// <summary>
		/// Function to check if table is mapped in ZTC and other system tables. If the table is mapped the function returns true
		/// </summary>
		/// <returns>Boolean</returns>
		public override bool Locked()
		{
			// True when any of four ZTC mappings refers to this table. An exception is traced and
			// counts as not locked. Every delete path in this class checks this first.
			try
			{
				Dorneno.DornenoApp.Item oItem = Application.Item;
				return oItem.MappedInZtcDataSet("tables", "itemkey", ItemKey, null, true)
					|| oItem.MappedInZtcDataSet("Statustable", "itemkey", ItemKey, null, true)
					|| oItem.MappedInZtcDataSet("Resulttable", "itemkey", ItemKey, null, true)
					|| oItem.MappedInZtcDataSet("CONFIDENTIALITYTABLE_CASE", "itemkey", ItemKey, null, true);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return false;
		}

		/// <summary>
		/// this method removes the workflow status link
		/// Also empty the department field on workflow
		/// </summary>
		private void ClearWorkflowStatusKeys(string sTableField)
		{
			// sTableField is placed in the SQL as a column name, so it must be an ITEM column;
			// this class passes TITLE and DEPARTMENT.
			try
			{
				string sSql, sChildKeys;
				sSql = sChildKeys = string.Empty;

				DataSet ds = new DataSet();
				// Step one collects the keys of WORKFLOW items whose column points at this table.
				sSql = "SELECT ITEM_KEY FROM ITEM WHERE ITEMTYPE_KEY = 'WORKFLOW' AND " + sTableField + "=" +
					   Application.DataConn.SqlEncode(ItemKey) + " AND " + sTableField + " IS NOT NULL AND ITEM_DELETED IS NULL";
				Application.DataConn.SqlQuery(sSql, ds, "RESULT", Index.RTypeKey);

				if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
				{
					// Each key is encoded and followed by a comma, and the last comma is cut off
					// below, so K1,K2, becomes K1,K2 for the IN lists.
					foreach (DataRow dr in ds.Tables[0].Rows)
						sChildKeys += (Application.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]))) + ",";

					if (sChildKeys.Length > 0)
					{
						sChildKeys = sChildKeys.Substring(0, sChildKeys.Length - 1);
						// Links under those workflows, and then the workflows themselves, get the
						// column set to NULL, each through its own statement and index hint.
						sSql = "UPDATE ITEM SET " + sTableField + " = NULL WHERE IT_PARENT_KEY IN(" + sChildKeys + ")" +
							" AND " + sTableField + " IS NOT NULL AND ITEM_DELETED IS NULL AND ITEMTYPE_KEY = 'WORKFLOWLINK'";
						Application.DataConn.SqlExec(sSql, Index.ItemParentKey);

						sSql = "UPDATE ITEM SET " + sTableField + " = NULL WHERE ITEM_KEY IN(" + sChildKeys + ")" +
							" AND " + sTableField + " IS NOT NULL AND ITEM_DELETED IS NULL AND ITEMTYPE_KEY = 'WORKFLOW'";
						Application.DataConn.SqlExec(sSql, Index.ItemKey);
					}
				}
			}
			catch (Exception ex)
			{
				// Failures are traced only; the table delete has already happened by then.
				Trace.WriteLine("Error in GaltaNiaTable.ClearWorkflowStatusKeys" + ex);
			}
		}

		/// <summary>
		/// function to delete a sub table level
		/// </summary>
		/// <param name="iTableLevel">level of the sub table to delete</param>
		public void DeleteSubItem(int iTableLevel)
		{
			// Deleting a level by number goes through UpdateSubItem with an empty value, which
			// clears that level and every deeper one.
			if (Locked())
			{
				Trace.WriteLine("Ztc TableLevel " + ItemKey + " can not be deleted");
				return;
			}

			UpdateSubItem("", iTableLevel);
		}

		/// <summary>
		/// function to delete a sub table by its name
		/// </summary>
		/// <param name="sTableName">name of the table to delete</param>
		public void DeleteSubItem(string sTableName)
		{
			if (Locked())
			{
				Trace.WriteLine("Ztc TableSubItem " + ItemKey + " can not be deleted");
				return;
			}
			// Find column TEXT containing the sTableName
			int iLevel = GetLevel(sTableName);
			if (iLevel < 0)
				return;

			UpdateSubItem("", iLevel);
		}

		/// <summary>
		/// A non-empty sNewValue renames level iLevelToUpdate. An empty one removes that level and
		/// all deeper ones: TEXTn..TEXT9 on this row are cleared and values with NUM1 &gt;= n are
		/// deleted. Level 0 is treated as 1. Example: with levels 1..3 and n = 2, TEXT2 and TEXT3
		/// are cleared, values with NUM1 2 or 3 are deleted, and level 1 values become single-level
		/// values again.
		/// </summary>
		public void UpdateSubItem(string sNewValue, int iLevelToUpdate)
		{
			string sSql = string.Empty;
			string sField = string.Empty;
			// void all values stored starting with the level to be deleted, clear all values stored in the text fields
			if (iLevelToUpdate == 0)
				iLevelToUpdate = 1;

			if (sNewValue.TrimEnd().Length > 0)
			{
				sField = "TEXT" + iLevelToUpdate.ToString();
				ItemDataRow[sField] = sNewValue;
			}
			else // Kijken of de huidige tabel kan worden aangepast. Lees daarvoor eerst de tabelstructuur in door de subLevels te lezen.
			{
				// Removing level 2 leaves a single-level table, so the remaining level 1 values
				// are swapped back before anything else.
				if (iLevelToUpdate == 2)
				{
					CorrectFirstLevelValues(true);
				}

				// We now delete this tabel and all subsequent tabellen.
				for (int i = iLevelToUpdate; i <= OGaltaNiaTable.MAX_SUBLEVEL; i++)
				{
					sField = "TEXT" + i.ToString();
					ItemDataRow[sField] = string.Empty; // delete subtable value
				}

				// Look up all table values in the table and delete them
				sSql = "SELECT ITEM_KEY FROM ITEM WHERE IT_PARENT_KEY = " +
					Application.DataConn.SqlEncode(ItemKey) + " AND ITEM_DELETED IS NULL AND NUM1 >= " + iLevelToUpdate.ToString();
				// In SQL a NULL NUM1 never satisfies NUM1 >= n, so values without a level are not
				// deleted here.
				DataSet ds = new DataSet();
				Application.DataConn.SqlQuery(sSql, ds, "ITEM");
				DeleteTableValue(ds);
			}
			// Both branches end with commit and cache reset, so the new structure is visible to
			// later reads.
			Commit();
			CacheReset(ItemKey, ItemType);
		}

		/// <summary>
		/// Function to identify the subtable when the subtable has multiple headings
		/// Basically select all child tables of the parent table based on one of the values selected
		/// at SubLevels 1 to n
		/// </summary>
		/// <param name="sTableValueKey">Table value of which the value at this level is used</param>
		/// <param name="iCurrentLevel">The sublevel number</param>
		/// <returns>true (if successful)</returns>
		public bool DeleteSubLevelValues(string sTableValueKey, int iCurrentLevel)
		{
			// Deletes the values that share, at iCurrentLevel, the value held by sTableValueKey,
			// at that level or deeper. Example: a level 1 value with TEXT1 "EU" removes every
			// child with TEXT1 "EU" and NUM1 >= 1. It returns false only when locked; other errors
			// are traced.
			bool bOk = true;

			try
			{
				if (Locked())
				{
					Trace.WriteLine("Ztc TableSubLevelValues " + ItemKey + " can not be deleted");
					return false;
				}

				// Is it possible to delete subvalues (other levels of table) at this point?
				// Find the value at this level
				string sSql = string.Empty;

				// First the value at this level is read from the given item.
				sSql = " SELECT TEXT" + iCurrentLevel.ToString() + " FROM ITEM WHERE ITEM_KEY=" +
					Application.DataConn.SqlEncode(sTableValueKey) + " AND ITEM_DELETED IS NULL";
				string sLevelValue = Application.DataConn.SqlFirstString(sSql, Index.ItemKey);

				// Matching is done by value, not by key, so every row carrying the same value at
				// this level is removed together.
				sSql = "SELECT ITEM_KEY FROM ITEM WHERE IT_PARENT_KEY = " + Application.DataConn.SqlEncode(ItemKey) + " AND TEXT" + iCurrentLevel.ToString() +
					" = " + Application.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(sLevelValue)) +
					" AND ITEM_DELETED IS NULL AND NUM1 >= " + iCurrentLevel.ToString();
				DataSet ds = new DataSet();
				Application.DataConn.SqlQuery(sSql, ds, "ITEM");
				DeleteTableValue(ds);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return bOk;
		}

		/// <summary>
		/// Function to delete the sublevel of the sub table when subtable has sublevels
		/// </summary>
		/// <param name="dsTableValues">A dataset collection of the table values identified for the parent table</param>
		/// <returns>true (if successful)</returns>
		private bool DeleteTableValue(DataSet dsTableValues)
		{
			// Deletes each item listed in the first table of the DataSet through one TABLECON
			// object whose ItemKey is reassigned per row. A lock stops everything. An exception
			// returns false, with the rows before the failing one already deleted.
			bool bOk = true;
			try
			{
				if (Locked())
				{
					Trace.WriteLine("Ztc TableSubLevelValue " + ItemKey + " can not be deleted");
					return false;
				}

				if (dsTableValues != null)
				{
					if ((dsTableValues.Tables.Count > 0) && (dsTableValues.Tables[0].Rows.Count > 0))
					{
						GaltaNia diTableValue = GaltaNia.GetItemFromType("TABLECON");
						diTableValue.Application = Application;
						foreach (DataRow dr in dsTableValues.Tables[0].Rows)
						{
							diTableValue.ItemKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
							diTableValue.DeleteItem();
						}
					}
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
				bOk = false;
			}
			return bOk;
		}

		/// <summary>
		/// Method to get the sublevel number of a particular table
		/// </summary>
		/// <param name="sTableName">name of the table for which the sublevel needs to be identified</param>
		/// <returns>sublevel number</returns>
		public int GetLevel(string sTableName)
		{
			// Returns the first level whose name matches exactly (ordinal, case-sensitive), or -1.
			// The item row has to be loaded.
			int iLevel = -1;
			DataRow dri = ItemDataRow;

			for (int i = 1; i <= OGaltaNiaTable.MAX_SUBLEVEL; i++)
			{
				// DBNull.ToString() gives an empty string, so unset levels compare as empty.
				if (dri["TEXT" + i.ToString()].ToString().Equals(sTableName))
				{
					iLevel = i;
					break;
				}
			}

			return iLevel;
		}

		/// <summary>
		/// Get tablevalues of the currentTable 
		/// </summary>
		/// <returns></returns>
		public DataSet GetTableValues()
		{
			// Uses this table's key and the level in m_iCurrentLevel; through the overload chain,
			// validation is on and no prefix filter is applied.
			return GetTableValues(ItemKey, "TABLECON", string.Empty, false, m_iCurrentLevel, null);
		}

		/// <summary>
		/// Get's the tablevalues of another table from the Ztc.
		/// </summary>
		/// <param name="sTableKey">Tablekey of the table of which you want the tablevalues</param>
		/// <param name="sChildType">ChildType of the tablevalues (normally TABLECON or ADDRESS)</param>
		/// <param name="sValueStartsWith">Equal to all the values that the gesttalt call filter</param>
		/// <param name="bUseLargeTable">Specifies if the value is looked up in a large table</param>
		/// <param name="iTableLevel">TableLevel</param>
		/// <param name="oUpperLevelValues">Dictionary of the tablevalues that are selected in parent tables</param>
		/// <returns></returns>
		public DataSet GetTableValues(string sTableKey, string sChildType, string sValueStartsWith, bool bUseLargeTable, int iTableLevel, object oUpperLevelValues)
		{
			// Adds an empty book key.
			return GetTableValues(sTableKey, sChildType, sValueStartsWith, bUseLargeTable, iTableLevel, oUpperLevelValues, string.Empty);
		}

		/// <summary>
		/// Get's the tablevalues of another table from the Ztc.
		/// </summary>
		/// <param name="sTableKey">Tablekey of the table of which you want the tablevalues</param>
		/// <param name="sChildType">ChildType of the tablevalues (normally TABLECON or ADDRESS)</param>
		/// <param name="sValueStartsWith">Equal to all the values that the gesttalt call filter</param>
		/// <param name="bUseLargeTable">Specifies if the value is looked up in a large table</param>
		/// <param name="iTableLevel">TableLevel</param>
		/// <param name="oUpperLevelValues">Dictionary of the tablevalues that are selected in parent tables</param>
		/// <param name="sBookKey">BookKey</param>
		/// <returns></returns>
		public DataSet GetTableValues(string sTableKey, string sChildType, string sValueStartsWith, bool bUseLargeTable, int iTableLevel, object oUpperLevelValues, string sBookKey)
		{
			// Validation is on for this overload.
			return GetTableValues(sTableKey, sChildType, sValueStartsWith, bUseLargeTable, iTableLevel, oUpperLevelValues, sBookKey, true);
		}

		/// <summary>
		/// Get's the tablevalues of another table from the Ztc.
		/// </summary>
		/// <param name="sTableKey">Tablekey of the table of which you want the tablevalues</param>
		/// <param name="sChildType">ChildType of the tablevalues (normally TABLECON or ADDRESS)</param>
		/// <param name="sValueStartsWith">Equal to all the values that the gesttalt call filter</param>
		/// <param name="bUseLargeTable">Specifies if the value is looked up in a large table</param>
		/// <param name="iTableLevel">TableLevel</param>
		/// <param name="oUpperLevelValues">Dictionary of the tablevalues that are selected in parent tables</param>
		/// <param name="sBookKey">BookKey</param>
		/// <param name="bUseForValidate">a flag to tell if the function is called for validation (true) or for listing values (false)</param>
		/// <param name="bFindFromHierarchy">a flag to tell if the function is called for hiearcy data source finding</param>
		/// <returns></returns>
		public DataSet GetTableValues(string sTableKey, string sChildType, string sValueStartsWith, bool bUseLargeTable, int iTableLevel, object oUpperLevelValues, string sBookKey, bool bUseForValidate, bool bFindFromHierarchy)
		{
			// Substring matching is off and no explicit order is used.
			return GetTableValues(sTableKey, sChildType, sValueStartsWith, bUseLargeTable, iTableLevel, oUpperLevelValues, sBookKey, bUseForValidate, bFindFromHierarchy, false, "");
		}


		/// <summary>
		/// Gets the tablevalues of another table from the Ztc.
		/// </summary>
		/// <param name="sTableKey">Tablekey of the table of which you want the tablevalues</param>
		/// <param name="sChildType">ChildType of the tablevalues (normally TABLECON or ADDRESS)</param>
		/// <param name="sValueStartsWith">Equal to all the values that the gesttalt call filter</param>
		/// <param name="bUseLargeTable">Specifies if the value is looked up in a large table</param>
		/// <param name="iTableLevel">TableLevel</param>
		/// <param name="oUpperLevelValues">Dictionary of the tablevalues that are selected in parent tables</param>
		/// <param name="sBookKey">BookKey</param>
		/// <param name="bUseForValidate">a flag to tell if the function is called for validation (true) or for listing values (false)</param>
		/// <param name="bFindFromHierarchy">a flag to tell if the function is called for hiearcy data source finding</param>
		/// <param name="bDescriptionStartsWith">value shown is somewhere in the middle of the string (LIKE '%mystring%' searching</param>
		/// <returns></returns>
		public DataSet GetTableValues(string sTableKey, string sChildType, string sValueStartsWith, bool bUseLargeTable, int iTableLevel, object oUpperLevelValues, string sBookKey, bool bUseForValidate, bool bFindFromHierarchy, bool bDescriptionStartsWith, string sOrderBy = "")
		{
			// Builds the list of values for a table as a DataSet. It reads the caller context,
			// normalises level and key, picks the source container iDi and a timestamp, and
			// derives a cache file name. It then tries the memory cache and the file cache;
			// otherwise it builds the rows from a special source or from iDi with a generated
			// filter, maps each row to DISPLAYMEMBER and VALUEMEMBER, and writes the file cache.
			// Plugin tables and errors return null.
			IGaltaNia iDi = null;
			string sSql = string.Empty;
			// Exact, case-sensitive comparison with TABLECON.
			bool bIsTable = (string.Compare(sChildType, "TABLECON") == 0);

			try
			{
				// sOrderBy is kept only when, after SequenceToItSequence and upper-casing, each
				// comma-separated part is an item field; otherwise it is dropped. This matters
				// because it later goes into the ORDER BY, the selected fields and the cache file
				// name.
				if (!string.IsNullOrEmpty(sOrderBy) && !IsItemFieldList(SequenceToItSequence(DornenoGlobal.ConvertNullAndTrim(sOrderBy).ToUpper())))
					sOrderBy = string.Empty;

				// Caller context from DisplayContext shapes user lists, contact filtering and
				// cache naming.
				string sUserRoleKey = DornenoGlobal.ConvertNullAndTrim(this.DisplayContext["USERROLEKEY"]);
				Dorneno.DornenoApp.WorkFlow.ForwardType ftForwardType = (Dorneno.DornenoApp.WorkFlow.ForwardType)DornenoGlobal.ConvertNullToInt32(this.DisplayContext["FORWARDTYPE"]);
				bool bAssignedToUser = DornenoGlobal.ConvertNullToBool(this.DisplayContext["ASSIGNEDTOUSER"]);

				string sItemType = DornenoGlobal.ConvertNullAndTrim(this.DisplayContext["ITEMTYPE"]);
				string sContactItemKey = DornenoGlobal.ConvertNullAndTrim(this.DisplayContext["CONTACTITEMKEY"]);
				bool bValidateEDITableValue = DornenoGlobal.ConvertNullToBool(this.DisplayContext["ValidateEDITableValue"]);
				bool bIsDecisionMakingFolder = DornenoGlobal.ConvertNullToBool(this.DisplayContext["ISDECISIONMAKINGFOLDER"]);

				// True only when the context has the key and its value is false. In that case
				// action sub-items are included and the cache name gets _ALL.
				bool bGetAllActionSubItems = this.DisplayContext.Contains("IsManualWorkflowLinkInstance") && !DornenoGlobal.ConvertNullToBool(this.DisplayContext["IsManualWorkflowLinkInstance"]);

				IGaltaNia diMainItem = null;
				if (DisplayContext.Contains("MAINITEM_OBJECT"))
					diMainItem = DisplayContext["MAINITEM_OBJECT"] as IGaltaNia;

				// A request for level 0 of a multi-level TABLECON table is turned into level 1.
				if ((iTableLevel == 0) && (string.Compare(sChildType, "TABLECON") == 0) && IsMultiLevelTable(sTableKey))
					iTableLevel = 1;

				if (string.Compare(sTableKey, "APPLIES_TO", true) == 0)
					sTableKey = "ITEM_APPLIES_TO";

				// This object is switched to the requested table here, so the Timestamp, ItemType2
				// and ItemDataRow read below belong to that table. The key stays changed after the
				// call.
				if (string.Compare(this.ItemKey, sTableKey, true) != 0)
					this.ItemKey = sTableKey;

				// The timestamp is part of the cache key: memory entries are stored under file
				// name plus timestamp, and a file counts only when its write time equals it.
				string sTableTimestamp = "";
				if (string.Compare(sTableKey, "ITEM_APPLIES_TO", true) == 0)
				{
					sTableTimestamp = Application.Item.QueryField("ITEM_TIMESTAMP", "USERMENU");
				}
				else if (string.Compare(sTableKey, "ORGANIZATIONALUNIT", true) == 0)
				{
					sTableTimestamp = this.Application.Cache.ExpiringCache["OU_TABLE_TIMESTAMP"] as string;
					if (sTableTimestamp == null) sTableTimestamp = DornenoGlobal.TimestampString();
				}
				else
				{
					sTableTimestamp = this.Timestamp;
				}

				string sTableItemType = ItemType2;
				// Without ITEMTYPE_KEY2, or for API-style ADDRESS lists of root-type tables, the
				// requested child type is used instead.
				if ((sTableItemType.Length == 0) || (this.CurrentTableValueStyle == GaltaNiaTable.TableValueStyle.ApiStyle && string.Compare(sChildType, "ADDRESS", true) == 0 && Application.Item.RootItemTypes.IndexOf("|" + sTableItemType + "|") >= 0))
					sTableItemType = sChildType; // Als map leeg, dan waarschijnlijk een oude kas met adressen. Kijk dan of het ADDRESS type is.

				// Alleen bij CONTACT en ADDRESS is dit zinnig.
				bool bReturnKeysOnly = (this.CurrentTableValueStyle != GaltaNiaTable.TableValueStyle.ApiStyle && string.Compare(sChildType, "TABLECON") != 0);
				// This flag is set below when the values come from a contact book container.
				// bReturnKeysOnly, set just above, makes root item rows of non-API styles return
				// ITEM_KEY as VALUEMEMBER unless the child type is TABLECON.
				bool bUseContactBookFilter = false;

				// Source containers are resolved only for main item types plus a few extra types.
				// Users come from USERMENU, roles from ROLES, and other keys from an object
				// manager instance, from the table item itself or from one built for ParentItem.
				if ((Application.MainItemTypes + "USRINFO|TABLECON|BLOB|ACTION|USERROLE|").IndexOf("|" + sTableItemType + "|") > -1)
				{
					if ("|USERS|USRINFO|".IndexOf("|" + sTableKey + "|") >= 0)
						iDi = GaltaNia.GetIGaltaNiaFromKey("USERMENU", Application, "CONTAINER");
					else if (string.Compare(sTableKey, "USERROLE", true) == 0)
					{
						iDi = GaltaNia.GetIGaltaNiaFromKey("ROLES", Application, "CONTAINER");
						sTableTimestamp = iDi.Timestamp;
					}
					else
					{
						// Plugin tables return null here unless EDI table value validation was
						// requested.
						if (Application.UsePluginType(sTableKey) && (!bValidateEDITableValue))
							return null;

						iDi = DornenoObjectManager.CreateObjectInstanceUsingGlobalVar(sTableKey, typeof(IGaltaNiaContainer), Application) as IGaltaNiaContainer;
						if (iDi == null)
						{
							if (string.Compare(sChildType, "TABLECON", true) != 0 && Application.Item.DefaultContactBookIsLocal(sTableKey))
								iDi = GaltaNia.GetIGaltaNiaFromKey(sTableKey, Application);
							else
							{
								// When an instance can be built for ParentItem, the values are
								// treated as contacts of a contact book and filtered by that book
								// later.
								iDi = DornenoObjectManager.CreateObjectInstanceUsingGlobalVar(ParentItem, typeof(IGaltaNiaContainer), Application) as IGaltaNiaContainer;
								if (iDi == null)
									iDi = GaltaNia.GetIGaltaNiaFromKey(sTableKey, Application);
								else
								{
									sTableItemType = "CONTACT";
									bUseContactBookFilter = true;
								}
							}
						}
					}

					// For non-special tables the container's timestamp is used, and a container
					// that does not exist gives null.
					if (!Application.Item.IsSpecialTable(sTableKey))
					{
						sTableTimestamp = iDi.Timestamp;
						if (!iDi.Exists)
							return null;
					}
				}

				// Timestamps are compared as strings; anything before DEFAULT_TIMESTAMP is raised
				// to it.
				if (sTableTimestamp.CompareTo(DornenoDate.DEFAULT_TIMESTAMP) < 0)
					sTableTimestamp = DornenoDate.DEFAULT_TIMESTAMP;

				DataSet ds = new DataSet();
				// oUpperLevelValues must be a Hashtable (level number to value) or null. Another
				// type throws, and the method then returns null.
				Hashtable htCurrentLevel = (Hashtable)oUpperLevelValues;
				if (iDi != null)
				{
					// AutoComplete is passed on to the source container.
					if (this.DisplayContext.Contains("AutoComplete"))
						iDi.DisplayContext["AutoComplete"] = this.DisplayContext["AutoComplete"];
				}

				bool bUseCachedValues = false;

				string sTableType = "DD";
				string sCacheFileName = string.Empty;

				// In the admin app without a book, the file is "DA_" + key + "_" + user item key +
				// ".xml" in the temp path. Otherwise the name is a prefix per style plus the child
				// type, followed by parts for role, forward type or assigned-to-user, order and
				// language. Example: Normal style, TABLECON, no role, no order, table COLORS, no
				// book gives "DD_TABLECON_<user>_COLORS__<language>.xml"; the double underscore
				// comes from the empty book key.
				if ((sBookKey.Length == 0) && Application.IsAdminApp)
					sCacheFileName = Path.Combine(Application.Config.TempPath, "DA_" + sTableKey + "_" + Application.User.UserItemKey + ".xml");
				else
				{
					switch (this.CurrentTableValueStyle)
					{
						case GaltaNiaTable.TableValueStyle.Normal: sTableType = "DD_"; break;
						case GaltaNiaTable.TableValueStyle.ApiStyle: sTableType = "DWL_"; break;
						case GaltaNiaTable.TableValueStyle.WorkFlowStyle: sTableType = "API_"; break;
						default: sTableType = "DW_"; break; // Standard WorkFlow or Notification Style
					}

					sTableType += sChildType;

					if (bGetAllActionSubItems)
						sTableType += "_ALL";

					if (sUserRoleKey.Length > 0 & bAssignedToUser)
					{
						// With SetBookHandlersFromUserRights the book key becomes part of the role
						// key, since the allowed handlers depend on the book.
						string sCacheRoleKey = ((sBookKey.Length > 0) && Application.Config.SetBookHandlersFromUserRights) ? (sUserRoleKey + "_" + sBookKey) : sUserRoleKey;
						sCacheFileName = Path.Combine(Application.Config.TempPath, sTableType + "_" + Application.User.UserName + "_" + sCacheRoleKey + "_ASSIGNEDTOUSER_" + Application.User.Language + ".xml");
					}
					else if (sUserRoleKey.Length > 0)
					{
						sCacheFileName = Path.Combine(Application.Config.TempPath, sTableType + "_" + Application.User.UserName + "_" + sUserRoleKey + "_" + (int)ftForwardType + "_" + Application.User.Language + ".xml");
					}
					else if (!string.IsNullOrEmpty(sOrderBy))
					{
						sCacheFileName = Path.Combine(Application.Config.TempPath, sTableType + "_" + Application.User.UserName + "_" + sTableKey + "_" +
							sBookKey + "_" + (sOrderBy) + "_" + Application.User.Language + ".xml");
					}
					else
						sCacheFileName = Path.Combine(Application.Config.TempPath, sTableType + "_" + Application.User.UserName + "_" + sTableKey + "_" + sBookKey + "_" + Application.User.Language + ".xml");
				}

				string sExcludedItemKeys = string.Empty;

				// Value should only be shown by complete match (This is to improve performance of DLW Apps)
				if (bDescriptionStartsWith && "|OVERVIEWLAYOUTTYPE|TEMPLATETYPE|ACTPROFILES|FOLDERTAB|ITEM_APPLIES_TO|USERS|".IndexOf(sTableKey) != -1)
					sValueStartsWith = ""; // Always get all tablevalues

				// COBJECT tables with more children than CharRange are treated as large, which
				// skips the cache read.
				if (!bUseLargeTable && sChildType == "COBJECT" && Application.Item.CountChildren(sTableKey, sChildType, true) > Application.Config.CharRange)
					bUseLargeTable = true;

				// Caches are consulted only for complete lists: not large, no prefix and level 0.
				if (!bUseLargeTable && sValueStartsWith.Length == 0 && iTableLevel == 0)
				{
					// Overview layout lists depend on the main item's NUM2, so that value is added
					// to the file name. For NUM2 3, a name ending in _<language>.xml becomes
					// _<language>_3.xml.
					if (string.Compare(sTableKey, "OVERVIEWLAYOUTTYPE", true) == 0)
					{
						if (diMainItem != null && diMainItem.ItemDataRow != null)
						{
							string sFileNameBase = Path.GetFileNameWithoutExtension(sCacheFileName);
							string sSeperatorFilename = "_";
							int iLayoutType = DornenoGlobal.ConvertNullToInt32(diMainItem.ItemDataRow["NUM2"]);
							sCacheFileName = Path.Combine(Path.GetDirectoryName(sCacheFileName), sFileNameBase + sSeperatorFilename + iLayoutType + Path.GetExtension(sCacheFileName));
						}
					}

					// Cache lookup
					DataSet dsInMemoryCache = Application.Cache.InMemoryCache[sCacheFileName + sTableTimestamp] as DataSet;
					// A hit returns the cached DataSet instance itself, so all callers share that
					// object.
					if (dsInMemoryCache != null)
					{
						ds = dsInMemoryCache;
						bUseCachedValues = true; // Niks aanpassen. Gebruik de in memory cached values.

						if (ds != null && ds.Tables.IndexOf("ITEM") >= 0 && ds.Tables["ITEM"].Rows.Count == 0)
							System.Diagnostics.Trace.WriteLine("Empty table found in memory cache: " + sCacheFileName, "WARNING");

					}
					else if (File.Exists(sCacheFileName) && new DornenoDate(File.GetLastWriteTime(sCacheFileName)).yyyymmddhhmmss().Equals(sTableTimestamp))
					{
						try
						{
							// A file is read only if its last write time, formatted as
							// yyyymmddhhmmss, equals the table timestamp; the write step at the
							// end sets that time, so the file stays valid until the timestamp
							// changes. The ITEM table with DISPLAYMEMBER and VALUEMEMBER is
							// created before ReadXml because XmlReadMode.IgnoreSchema loads data
							// only into the existing schema, and other columns in the file are
							// dropped.
							DataTable dtEmpty = ds.Tables.Add("ITEM");
							dtEmpty.Columns.Add("DISPLAYMEMBER");
							dtEmpty.Columns.Add("VALUEMEMBER");
							dtEmpty.BeginLoadData();
							ds.ReadXml(sCacheFileName, XmlReadMode.IgnoreSchema);
							dtEmpty.EndLoadData();
							// Lists read from a file are also kept in memory when they have fewer
							// than 20 rows.
							bUseCachedValues = true; // Niks aanpassen. Gebruik de cached values.

							// Store the result in the memory cache.
							if (ds.Tables[0].Rows.Count < 20)
								Application.Cache.InMemoryCache[sCacheFileName + sTableTimestamp] = ds;

							if (ds.Tables[0].Rows.Count == 0)
								System.Diagnostics.Trace.WriteLine("Empty table found on disk: " + sCacheFileName, "WARNING");
						}
						catch
						{
							// A file that cannot be read is ignored, and the list is rebuilt.
							bUseCachedValues = false;
						}
					}
				}

				if (!bUseCachedValues)
				{
					// Clear removes rows possibly loaded by a failed file read.
					ds.Clear();

					if (string.Compare(sTableKey, "OVERVIEWLAYOUTTYPE", true) == 0)
					{
						// For validation a null check value is passed, so all layout types are
						// listed.
						GetOverviewTypeValues(ds, bUseForValidate ? null : sValueStartsWith, diMainItem);
					}
					else if (string.Compare(sTableKey, "TEMPLATETYPE", true) == 0)
					{
						// Template types, filtered by prefix unless validating.
						DataTable dtTemplateTypes = Application.Item.GetTemplateTypesAsTable(bUseForValidate ? null : sValueStartsWith);
						ds.Tables.Add(dtTemplateTypes);
					}
					else if (string.Compare(sTableKey, "ACTPROFILES", true) == 0)
					{
						GetActionProfiles(ds, sValueStartsWith, bUseForValidate);
					}
					else if (string.Compare(sChildType, "FOLDERTAB", true) == 0)
					{
						// ref lets GetFolderTabs replace the DataSet held in ds.
						GetFolderTabs(ref ds, sTableKey, sValueStartsWith);
					}
					else if (string.Compare(sChildType, "ROLE", true) == 0)
					{
						// The role table is renamed ITEM to match the other sources.
						ds = Dorneno.DornenoApp.ItemRole.GetRoles(Application, false, true);
						if (ds != null && ds.Tables.Count > 0)
							ds.Tables[0].TableName = "ITEM";
					}
					else if (string.Compare(sTableKey, "ORGANIZATIONALUNIT", true) == 0)
					{
						// Organizational units: the unit table is detached from its own DataSet,
						// since a DataTable can belong to only one DataSet, and moved to dsOu. A
						// fresh ITEM table is then filled with OU_NAME as display and OU_CODE as
						// value.
						DataSet dsOu = new DataSet();
						ds = new DataSet();
						DataTable _dt = Application.Item.GetOrganizationalUnitTable(false, bIsDecisionMakingFolder);
						_dt.TableName = "ITEM";
						ds = _dt.DataSet;
						if (ds != null && ds.Tables.Count > 0)
							ds.Tables.Remove(_dt.TableName);
						ds.DataSetName = "ITEMS";

						dsOu.Tables.Add(_dt);
						if (dsOu.Tables.Count > 0) //Als Ou een root tabel is
						{
							ds.Tables.Add(new DataTable("ITEM"));
							try
							{
								if (!ds.Tables[0].Columns.Contains("DISPLAYMEMBER"))
								{
									ds.Tables[0].Columns.Add("DISPLAYMEMBER", typeof(string));
									ds.Tables[0].Columns.Add("VALUEMEMBER", typeof(string));
								}
							}
							catch (Exception ex)
							{
								Trace.WriteLine(ex);
							}

							DataRow dr;
							foreach (DataRow radr in dsOu.Tables[0].Rows)
							{
								dr = ds.Tables[0].NewRow();
								dr["DISPLAYMEMBER"] = DornenoGlobal.ConvertNullAndTrim(radr["OU_NAME"]);
								dr["VALUEMEMBER"] = DornenoGlobal.ConvertNullAndTrim(radr["OU_CODE"]);
								// Each row is inserted at position 0, so the list ends up
								// reversed: A, B, C become C, B, A.
								ds.Tables[0].Rows.InsertAt(dr, 0);
							}
						}
					}
					else if (string.Compare(sTableKey, "ITEM_APPLIES_TO", true) != 0)
					{
						string sTableValueType = "";
						string sTableValueFields = "";
						string sSortField = "";
						string sExtraFilter = "";
						Index idxHint;
						// ACTSTATUSTBL, ACTDUEDATETBL and ACTWORKFLOWTBL get fixed SQL with
						// translated descriptions. For other tables sSql is empty, and the generic
						// path below builds the query through iDi.
						sSql = GetLanguageSpecificSql(sTableKey, out idxHint, out sTableValueType, out sExtraFilter);

						// When this item is not a CONTAINER or TABLE, values are loaded through
						// relations and ITEM columns get the prefix I.
						bool bUseItemRelTable = "|CONTAINER|TABLE|".IndexOf("|" + ItemType + "|", StringComparison.OrdinalIgnoreCase) < 0;
						bool bSortColIncludedInSelect = false;

						if (sSql.Length == 0)
						{
							// Maps special table keys to their value type and child type.
							GetTableType(sTableKey, ref sChildType, sTableItemType, ref sTableValueType);

							// At level 0 the selected fields depend on the value type. At deeper
							// levels only TEXTn is needed, because it is both value and
							// description.
							if (iTableLevel == 0)
							{
								switch (sTableValueType)
								{
									case "ADDRESS":
										if (Application.Config.AllowMultiConBook && string.Compare(sTableItemType, "CONTACT") == 0)
											sTableValueFields = "ITEM_KEY, FIRSTNAME, PREFIX, SURNAME";
										// Steeds het SURNAME veld nodig tbv SORTFIELD
										else if (this.CurrentTableValueStyle == GaltaNiaTable.TableValueStyle.ApiStyle)
											sTableValueFields = "COMPANY";
										else
											sTableValueFields = "ITEM_KEY, COMPANY, MAILADDRESS, CITY, ZIPCODE";
										break;
									case "FOLDER":
									case "COBJECT":
										sTableValueFields = "ITEM_KEY, MARK, SUBJECT1";
										break;
									case "USRINFO":
										sTableValueFields = "ITEM_KEY, FIRSTNAME, PREFIX, SURNAME,TEXT7,TEXT6,BOL1";
										break;
									case "CONTACT":
										if (this.CurrentTableValueStyle == GaltaNiaTable.TableValueStyle.ApiStyle)
											sTableValueFields = "SURNAME";
										else
											sTableValueFields = "ITEM_KEY, FIRSTNAME, PREFIX, SURNAME, INITIALS";
										break;
									case "TABLECON":
										if (!string.IsNullOrEmpty(sBookKey) && sItemType == "FETCHURL")
											sTableValueFields = "TEXT1,SUBJECT1,URL";
										else
											sTableValueFields = "TEXT1, SUBJECT1"; // Steeds het SUBJECT1 veld nodig tbv SORTFIELD, maar hoeft niet meer worden terug gegeven, daarvoor is het veld TEXT1 toegevoegd.
										break;
									case "ACTION":
										sTableValueFields = "SUBJECT1"; // == DESCRIPTION: ACT_TITLE
										break;
									case "BLOB":
										sTableValueFields = "ITEM_KEY, TEXT1";
										break;
									case "USRROLE":
										sTableValueFields = "ITEM_KEY, SUBJECT1";
										break;
								}

								// Root item types without an explicit field list fall back to
								// ITEM_KEY, MARK and SUBJECT1.
								if (sTableValueFields.Length == 0 && Application.Item.RootItemTypes.IndexOf("|" + sTableValueType + "|") >= 0)
								{
									// Bij items ITEM_KEY, MARK, SUBJECT1 ophalen
									DornenoGlobal.AddFieldToFieldList(ref sTableValueFields, (bUseItemRelTable ? "I." : String.Empty) + "ITEM_KEY");
									DornenoGlobal.AddFieldToFieldList(ref sTableValueFields, "MARK");
									DornenoGlobal.AddFieldToFieldList(ref sTableValueFields, "SUBJECT1");
								}
							}
							else
							{
								sTableValueFields = "TEXT" + iTableLevel.ToString();
							}

							// An explicit order wins; otherwise the sort field follows the value
							// type.
							if (!String.IsNullOrEmpty(sOrderBy))
							{
								sSortField = SequenceToItSequence(DornenoGlobal.ConvertNullAndTrim(sOrderBy).ToUpper());
							}
							else
							{
								switch (sTableValueType)
								{
									case "USRINFO":
										if (string.Compare(sTableKey, "USERS") == 0)
											sSortField = "TEXT7";
										else
										{
											sSortField = Application.Config.UserSortOrder;
											if (string.Compare(sSortField, "FIRSTNAME") == 0)
												sSortField = "FIRSTNAME, PREFIX, SURNAME";
											else
												sSortField = "SURNAME, FIRSTNAME, PREFIX";
										}
										break;
									case "CONTACT":
										sSortField = "SURNAME";
										break;
									case "TABLECON":
										if (iTableLevel == 0)
										{
											// Level 0 TABLECON values sort on the description
											// TEXT1 when BOL3 shows descriptions and there is no
											// prefix, or when searching inside descriptions.
											// Otherwise they sort on SUBJECT1, which is also
											// marked for the disabled-last ordering below.
											if (sValueStartsWith.Length == 0 && ItemDataRow != null && DornenoGlobal.ConvertNullToBool(ItemDataRow["BOL3"]))
												// show table value description (descriptions are stored in TEXT1 field, this is the value that needs to be returned, return the value to store too)
												sSortField = "TEXT1"; // Eigenlijk SUBJECT1, maar daarop zal er nooit mee gefilterd worden, dus dan kan ook op updatetijdstip worden gesorteerd
											else if (sValueStartsWith.Length > 0 & bDescriptionStartsWith)
												sSortField = "TEXT1";
											else
											{
												sSortField = "SUBJECT1"; // SUBJECT1 will be sorted in the DataSet because we show a double field (SUBJECT1 and TEXT1)
												bSortColIncludedInSelect = true;
											}
										}
										else
											sSortField = "TEXT" + iTableLevel.ToString();
										break;
									case "ADDRESS":
										if (Application.Config.AllowMultiConBook && string.Compare(sTableItemType, "CONTACT") == 0)
											sSortField = "SURNAME";
										else
											sSortField = "COMPANY";
										break;
									case "FOLDER":
										// FOLDER sorting switches between MARK and SUBJECT1
										// depending on SortOnDesc and on whether a description
										// search is made.
										if (sValueStartsWith.Length > 0 & bDescriptionStartsWith)
										{
											if (Application.Config.SortOnDesc)
												sSortField = "MARK";
											else
												sSortField = "SUBJECT1";
										}
										else
										{
											if (Application.Config.SortOnDesc)
												sSortField = "SUBJECT1";
											else
												sSortField = "MARK";
										}
										break;
									case "BLOB":
										sSortField = "TEXT1";
										break;
									case "COBJECT":
										sSortField = "MARK"; // MARK wordt aangwezen als de te tonene string (ter vervanging van udf-key)
										break;
									default:
										sSortField = "SUBJECT1"; // de te tonen string (true description, zeg maar) wordt aangewezen door SUBJECT1
										break;
								}
							}

							if (iDi != null)
							{
								// The filter column starts as the sort column. Most root types
								// filter on MARK instead, BLOB filters on ITEM_KEY when
								// validating, and ADDRESS, CONTACT and FOLDER keep the sort
								// column.
								string sFilterField = (bUseItemRelTable ? "I." : String.Empty) + sSortField.ToUpper();

								// Bij items wordt MARK gebruikt ter vervanging van de UDF-key.
								if (((Application.Item.RootItemTypes + "BLOB|").IndexOf("|" + sTableValueType.ToUpper() + "|")) >= 0)
								{
									switch (sTableValueType.ToUpper())
									{
										case "ADDRESS":
										case "CONTACT":
										case "FOLDER":
											break;
										case "BLOB":
											if (bUseForValidate)
												sFilterField = "ITEM_KEY";
											break;
										default:
											sFilterField = "MARK";
											break;
									}
								}

								// For non-plugin tables a SQL filter is built from parts that each
								// start with " AND". Plugin tables only get a field filter with
								// the raw prefix.
								if (!Application.UsePluginType(sTableKey) && !Application.UsePluginType(Application.Item.GetItemParent(sTableKey)))
								{
									string sPlusSql = String.Empty;
									string sIsNotNullSql = String.Empty;
									// FOLDER, COBJECT and ADDRESS skip rows with an empty display
									// column when reading directly. TABLECON and USRINFO listings
									// hide disabled values and users, while validation still sees
									// them, so stored values keep resolving.
									switch (sTableValueType)
									{
										case "FOLDER":
										case "COBJECT":
											if (!bUseItemRelTable)
											{
												sPlusSql = " AND MARK IS NOT NULL ";
												sIsNotNullSql += " IS NOT NULL";
											}
											break;
										case "ADDRESS":
											if (!bUseItemRelTable)
											{
												sPlusSql = " AND COMPANY IS NOT NULL ";
												sIsNotNullSql += " IS NOT NULL";
											}
											break;
										case "TABLECON":
											//doe niets als bUseForValidate == true
											if (!bUseForValidate)
												sPlusSql = " AND (BOL1 IS NULL OR BOL1='0') ";
											break;
										case "USRINFO":
											if (!bUseForValidate)
												sPlusSql = " AND (BOL6<>'1' OR BOL6 IS NULL) "; // Skip disabled users
											if (sBookKey.Length > 0 && !Application.Config.SetBookHandlersFromUserRights)
												sPlusSql = sPlusSql + Application.Item.BookHandlerFilterSql(sBookKey);
											break;
									}

									// Users not allowed to edit processed items see only
									// unprocessed root items in lists, when the book or contact
									// book makes handled items read-only.
									if (Application.Item.RootItemTypes.IndexOf("|" + sTableValueType + "|") >= 0 && !Application.User.MayEditProcessedItem)
									{
										if (!bUseForValidate)
										{
											bool bReadOnly = false;
											if (sTableValueType == "CONTACT")
											{
												if (iDi != null && iDi is IGaltaNiaAddress && iDi.Container != null)
												{
													string sUsedContactBook = string.Empty;
													if (Application.Config.AllowMultiConBook)
														sUsedContactBook = iDi.Container.DefaultContactBook;
													if (sUsedContactBook.Length == 0)
														sUsedContactBook = "CONFILEUNDEF";
													bReadOnly = AreHandledItemsReadOnly(Application.Item.BookProperties(sUsedContactBook));
												}
												else
													bReadOnly = AreHandledItemsReadOnly();
											}
											else
												bReadOnly = AreHandledItemsReadOnly();
											if (bReadOnly)
												sPlusSql = sPlusSql + " AND (PROCESSED='N' OR  PROCESSED IS NULL OR PROCESSED='0') ";
										}
									}

									// Prefix search: the upper-cased prefix is LIKE-encoded and
									// followed by %, so "ab" matches values starting with AB. With
									// an external search engine no % is appended.
									if (sValueStartsWith.Length > 0)
									{
										if (!String.Equals(sTableKey, "USERMENU", StringComparison.OrdinalIgnoreCase))
										{
											bool bUseExternalSearchEngine = (iDi != null && iDi.Filter.UseExternalSearchEngine && Application.Item.RootItemTypes.IndexOf("|" + sTableValueType.ToUpper() + "|") >= 0 && (string.Compare(sFilterField, "SURNAME", true) != 0));
											string sFilterValue = Application.DataConn.SqlEncode(Application.DataConn.EncodeLikeCondition(sValueStartsWith.ToUpper()) + (bUseExternalSearchEngine ? string.Empty : "%"), true);

											sPlusSql = sPlusSql + " AND " + Application.DataConn.UpperWhenNeeded(sFilterField) + " LIKE " + sFilterValue;
											sIsNotNullSql = sIsNotNullSql + " AND LIKE " + sFilterValue;

											// When validating a SUBJECT1-sorted list with a
											// prefix, ordering starts with BOL1, so enabled values
											// come before disabled ones. Oracle uses "BOL1 NULLS
											// FIRST, SUBJECT1"; other databases sort on
											// IsNull(BOL1, 0). BOL1 is added to the selected
											// fields when missing.
											if (bSortColIncludedInSelect && bUseForValidate) // Niet doen bij geneste grids
											{
												bool bAddNullHandlingToQuery = (sTableValueFields.Length > 0 && sTableValueFields.IndexOf("BOL1") < 0);
												string sBOL1Select = string.Empty;
												if (Application.DataConn.DbType == DbProvider.Oracle)
												{
													sBOL1Select = "BOL1 NULLS FIRST";
													if (bAddNullHandlingToQuery)
														sTableValueFields += ", BOL1";
												}
												else
												{
													sBOL1Select = DornenoGlobal.ConvertNullAndTrim(Application.DataConn.IsNull("BOL1", 0, false));
													if (bAddNullHandlingToQuery)
														sTableValueFields = sTableValueFields + ", " + sBOL1Select + " AS BOL1";
												}
												if (sBOL1Select.Length > 0)
													sSortField = sBOL1Select + ", " + sSortField; // eerst non-disabled values tonen, daarachter de disabled values
											}
										}
										else
										{
											// For USERMENU the prefix is matched against the full
											// name in the configured name order, built by
											// concatenation in the syntax of the database type.
											string sFilterFieldWithConcatenate = sFilterField;
											if (Application.DataConn.DbType == DbProvider.MySql)
											{
												if (String.Equals(Application.Config.UserSortOrder, "SURNAME", StringComparison.InvariantCultureIgnoreCase))
													sFilterFieldWithConcatenate = "REPLACE(CONCAT_WS(' ', SURNAME,',',FIRSTNAME,PREFIX), ', ', '')";
												else
													sFilterFieldWithConcatenate = "REPLACE(CONCAT_WS(' ', FIRSTNAME, PREFIX, SURNAME), '  ', ' ')";
											}
											else if (String.Equals(Application.Config.UserSortOrder, "SURNAME", StringComparison.InvariantCultureIgnoreCase))
												sFilterFieldWithConcatenate = "REPLACE(" + Application.DataConn.IsNull(Application.DataConn.UpperWhenNeeded("SURNAME"), "", true) + Application.DataConn.SqlConcat +
													"', '" + Application.DataConn.SqlConcat + Application.DataConn.IsNull(Application.DataConn.UpperWhenNeeded("FIRSTNAME"), "", true) + Application.DataConn.SqlConcat +
													"' '" + Application.DataConn.SqlConcat + Application.DataConn.IsNull(Application.DataConn.UpperWhenNeeded("PREFIX"), "", true) + ", ', ', '')";
											else
												sFilterFieldWithConcatenate = "REPLACE(LTRIM(" + Application.DataConn.IsNull(Application.DataConn.UpperWhenNeeded("FIRSTNAME"), "", true) + Application.DataConn.SqlConcat +
													"' '" + Application.DataConn.SqlConcat + Application.DataConn.IsNull(Application.DataConn.UpperWhenNeeded("PREFIX"), "", true) + Application.DataConn.SqlConcat +
													"' '" + Application.DataConn.SqlConcat + Application.DataConn.IsNull(Application.DataConn.UpperWhenNeeded("SURNAME"), "", true) + "), '  ', ' ')";

											sPlusSql = sPlusSql + " AND " + sFilterFieldWithConcatenate + " LIKE " + Application.DataConn.SqlEncode(Application.DataConn.EncodeLikeCondition(sValueStartsWith.ToUpper()) + "%", true);
										}
									}

									if (!string.IsNullOrEmpty(sOrderBy))
									{
										// With SELECT DISTINCT, several databases require ORDER BY
										// columns in the select list, so the sort column is added.
										if (!sTableValueFields.Contains(sSortField))
										{
											sTableValueFields = sTableValueFields + "," + sSortField;
										}
									}

									iDi.FieldList = "DISTINCT " + sTableValueFields;

									// Deeper levels are narrowed by the values chosen at the upper
									// levels. Example: level 3 with {1: "eu", 2: "nl"} adds TEXT1
									// = EU and TEXT2 = NL comparisons, both sides upper-cased
									// where the database needs it.
									if (iTableLevel > 0 && htCurrentLevel != null)
									{
										string sValueOfCurrentLevel = string.Empty;
										for (int i = 1; i < iTableLevel; i++)
										{
											if (htCurrentLevel.ContainsKey(i))
												sValueOfCurrentLevel = sValueOfCurrentLevel + " AND " + Application.DataConn.UpperWhenNeeded("TEXT" + i.ToString()) + "=" + Application.DataConn.SqlEncode((DornenoGlobal.ConvertNullAndTrim(htCurrentLevel[i]).ToUpper()));
										}
										sPlusSql = sPlusSql + sValueOfCurrentLevel;
									}

									if (string.Compare(sChildType, "ACTION", true) == 0 && (!bGetAllActionSubItems))
										sPlusSql += " AND (BOL6 IS NULL OR BOL6 = '0')"; // Skip subitems

									iDi.TableLevel = iTableLevel;
									if (iDi.Filter.UseExternalSearchEngine && Application.Item.RootItemTypes.IndexOf("|" + sTableValueType.ToUpper() + "|") >= 0 && !string.IsNullOrEmpty(sIsNotNullSql) && (string.Compare(sFilterField, "SURNAME", true) != 0))
										iDi.Filter.AddFilter(sFilterField, sIsNotNullSql);
									else
									{
										// The leading " AND" is stripped and the rest
										// parenthesised. A FilterSql already set on this object
										// replaces the built filter entirely.
										if (sPlusSql.StartsWith(" AND"))
											sPlusSql = "(" + sPlusSql.Substring(4) + ")";
										if (this.Filter.FilterSql.Length > 0)
											iDi.Filter.FilterSql = this.Filter.FilterSql;
										else
											iDi.Filter.FilterSql = sPlusSql;
									}
								}
								else
									iDi.Filter.AddFilter(sFilterField, sValueStartsWith);

								if (!string.IsNullOrEmpty(sContactItemKey) && iDi.Filter.FilterSql.Length > 0)
									iDi.Filter.FilterSql += "AND ITEM_KEY = " + Application.DataConn.SqlEncode(sContactItemKey);
								// Sort order handed to the source container.
								iDi.OrderBy = sSortField;

								// Loading depends on value type and table: contacts come from the
								// contact book, relation-based items through relation info, user
								// lists through roles, and all others from their parent.
								if (string.Compare(sTableValueType, "CONTACT") == 0)
								{
									string sIType = iDi.ItemType;
									if (Application.Config.AllowMultiConBook && string.Compare(sIType, "CONTACT") == 0) // Overzichtslijst adressen multi-conbook
									{
										OGaltaNiaContact diCon = new OGaltaNiaContact(sTableKey, Application);
										IGaltaNia idi = diCon;
										iDi.ItemDataSet = idi.ItemDataRow.Table.DataSet;
									}
									else if (string.Compare(sIType, "CONTAINER") == 0 && string.Compare(iDi.ItemType2, "CONTACT") == 0) // Overzichtslijst adressen mono-conbook
									{
										// Voor de Personen vanuit edit table-value situatie.
										if (string.Compare(sTableKey, "CONFILEUNDEF") == 0 && !Application.Config.AllowMultiConBook)
											iDi.SetItemFromParent("CONTACT", "BCONTACT");
										else
											iDi.SetItemFromParent("CONTACT");
									}
									else if (bUseContactBookFilter)
										(iDi as IGaltaNiaContainer).SetRelatedItems(sTableKey);
									else
										iDi.SetItemFromRel(sTableItemType, "ADRCON1", true, -1, -1);
								}
								else if (bUseItemRelTable)
								{
									// If the container has no relation type for this value type,
									// the parent's relation is used.
									GaltaNia.RelTypeInfo relTypeInfo = GetRelTypeInfo(iDi.ItemKey, sTableValueType);
									if (relTypeInfo.RelTypeKey.Length == 0)
										relTypeInfo = GetParentRelTypeInfo(sTableValueType);
									iDi.SetItemFromRel(sTableValueType, relTypeInfo.RelTypeKey, (string.Compare(relTypeInfo.ParentType, iDi.ItemType) == 0), -1, -1);
								}
								else if ((string.Compare(this.ItemKey, "USERMENU", true) == 0) && (sUserRoleKey.Length > 0) & bAssignedToUser == true)
								{
									DornenoUserRole oUserRole = new DornenoUserRole(Application, sUserRoleKey);
									iDi.ItemDataSet = oUserRole.GetUsersWithinRole(iDi.Filter.FilterSql);
								}
								else if ((string.Compare(this.ItemKey, "USERMENU", true) == 0) && (ftForwardType == Dorneno.DornenoApp.WorkFlow.ForwardType.Role))
								{
									iDi.SetItemFromParent(iDi.ItemType2, iDi.RelType);
									// Role forwarding lists the users and then appends roles
									// flagged ISUSERROLE.
									AllUserRoleList(sValueStartsWith, iDi.ItemDataSet);
								}
								else if ((string.Compare(this.ItemKey, "USERMENU", true) == 0) && (sUserRoleKey.Length > 0))
								{
									if (ftForwardType == Dorneno.DornenoApp.WorkFlow.ForwardType.UserInRole)
									{
										DornenoUserRole oUserRole = new DornenoUserRole(Application, sUserRoleKey);
										iDi.ItemDataSet = oUserRole.GetUsersWithinRole(iDi.Filter.FilterSql);
									}
								}
								else if (string.Compare(sTableKey, "USERROLE", true) == 0 && string.Compare(sTableValueType, "USRROLE", true) == 0)
								{
									if (bIsTable)
										iDi.SetItemFromParent(sChildType);
									else
									{
										DataSet ods = DornenoUserRole.GetUserRolesWithUsers(Application);
										iDi.ItemDataSet = FilterUserRoles(ods, sValueStartsWith);
									}
								}
								else
								{
									if (string.Compare(this.ItemKey, "DOCUMENTTEMPLATE", true) == 0 && string.Compare(sTableValueType, "BLOB", true) == 0 && string.Compare(sItemType, "REPORT", true) == 0)
										iDi.DisplayContext["ITEMTYPE"] = sItemType;

									iDi.SetItemFromParent(iDi.ItemType2, iDi.RelType);
								}
								// The container's DataSet becomes the result.
								ds = iDi.ItemDataSet;
							}
						}
						else // Er is speciaal sql gedefineerd om deze tabel te vullen
						{
							// The special SQL is run with the index hint and alias returned by
							// GetLanguageSpecificSql.
							Application.DataConn.SqlQuery(sSql, ds, "ITEM", idxHint, sExtraFilter);
						}

						if (ds != null && ds.Tables.Count > 0)
						{
							// Reports choosing a document template get an extra HTML entry at the
							// top when there is no prefix or the prefix is HTML.
							if (string.Compare(sTableKey, "DOCUMENTTEMPLATE", true) == 0 && string.Compare(sItemType, "REPORT", true) == 0)
							{
								if (sValueStartsWith.Length == 0 || string.Compare(sValueStartsWith, "HTML", true) == 0)
								{
									DataRow dr = ds.Tables[0].NewRow();
									dr["ITEM_KEY"] = "HTML";
									dr["TEXT1"] = "HTML";
									ds.Tables[0].Rows.InsertAt(dr, 0);
								}
							}
							if (ds.Tables[0].Rows.Count > 0)
							{
								ds.DataSetName = "ITEMS";

								try
								{
									// Adding the columns throws when they already exist; that is
									// traced and the existing columns are used.
									ds.Tables[0].Columns.Add("DISPLAYMEMBER", typeof(string));
									ds.Tables[0].Columns.Add("VALUEMEMBER", typeof(string));
								}
								catch (Exception ex)
								{
									Trace.WriteLine(ex);
								}

								// Fetch URL lists start with an all-partners entry whose text is a
								// localized string, shown when the prefix matches it.
								if (string.Compare(sItemType, "FETCHURL", true) == 0)
								{
									if (sValueStartsWith.Length == 0 || Application.LoadString("CHAINS_ALLPARTNERS").StartsWith(sValueStartsWith))
									{
										DataRow dr = ds.Tables[0].NewRow();
										dr["URL"] = "ALLPARTNERS";
										dr["TEXT1"] = Application.LoadString("CHAINS_ALLPARTNERS");
										ds.Tables[0].Rows.InsertAt(dr, 0);
									}
								}

								if (string.Compare(sTableValueType, "USRINFO", true) == 0)
								{
									// User rows are formatted in the configured name order.
									sSortField = Application.Config.UserSortOrder;
								}

								bool bHasUserRoleColumn = ds.Tables[0].Columns.Contains("ISUSERROLE") ? true : false;
								for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
								{
									DataRow dr = ds.Tables[0].Rows[i];

									// After the first row flagged ISUSERROLE, sTableValueType
									// stays USRROLE for all later rows. AllUserRoleList appends
									// roles after the users, so the users before them keep the
									// USRINFO mapping.
									if (bHasUserRoleColumn && DornenoGlobal.ConvertNullToBool(dr["ISUSERROLE"]))
										sTableValueType = "USRROLE";

									// Bepalen van DISPLAYMEMBER en VALUMEMBER
									string sValueMember = string.Empty, sDisplayMember = string.Empty;
									switch (sTableValueType)
									{
										case "USRINFO":
											// Users not valid as handlers for the book are
											// skipped, and their keys are gathered for removal
											// below.
											if (sBookKey.Length > 0 && Application.Config.SetBookHandlersFromUserRights && !Application.Item.IsValidActHandler(dr, sBookKey))
											{
												// Skip item. Not valid act handler
												sExcludedItemKeys = sExcludedItemKeys + (sExcludedItemKeys.Length == 0 ? string.Empty : ", ") + Application.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]));
												continue;
											}

											if (sSortField == "SURNAME" && CurrentTableValueStyle == GaltaNiaTable.TableValueStyle.ApiStyle)
												sDisplayMember = DornenoGlobal.ConvertNullAndTrim(dr["SURNAME"]);
											else
												sDisplayMember = DornenoUser.GetFullNameFromDataRow(Application, dr, sSortField);
											// The USERS table returns the user name (TEXT7) as
											// value and shows it with the full name appended.
											if (string.Compare(sTableKey, "USERS") == 0)
											{
												sValueMember = DornenoGlobal.ConvertNullAndTrim(dr["TEXT7"]); // username
												sDisplayMember = AppendDisplayMemberToTableValue(sValueMember, sDisplayMember);
											}
											else
											{
												if (CurrentTableValueStyle == GaltaNiaTable.TableValueStyle.WorkFlowStyle)
													sValueMember = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
												else
													sValueMember = sDisplayMember;
											}
											break;
										case "TABLECON":
											// For level 0 values, SUBJECT1 is the value and TEXT1
											// the description. When they differ (ignoring case)
											// and the style is not workflow, both are joined with
											// the separator in sort-field order. Example: SUBJECT1
											// "NL", TEXT1 "Netherlands", sorted on SUBJECT1, gives
											// "NL", separator, "Netherlands".
											if (iTableLevel == 0)
											{
												sValueMember = DornenoGlobal.ConvertNullAndTrim(dr["SUBJECT1"]);
												sDisplayMember = DornenoGlobal.ConvertNullAndTrim(dr["TEXT1"]);
												if ((string.Compare(sValueMember.ToLower(), sDisplayMember.ToLower(), true) != 0) && (CurrentTableValueStyle != GaltaNiaTable.TableValueStyle.WorkFlowStyle))
													switch (sSortField)
													{
														case "TEXT1": sDisplayMember = sDisplayMember + DisplayMemberSeparator + sValueMember; break;
														case "SUBJECT1": sDisplayMember = sValueMember + DisplayMemberSeparator + sDisplayMember; break;
													}
												if (sItemType == "FETCHURL")
												{
													sValueMember = DornenoGlobal.ConvertNullAndTrim(dr["URL"]);
													sDisplayMember = DornenoGlobal.ConvertNullAndTrim(dr["TEXT1"]);
												}
											}
											else
											{
												// At deeper levels the sort column, TEXTn, is both
												// value and display.
												sDisplayMember = DornenoGlobal.ConvertNullAndTrim(dr[sSortField]);
												sValueMember = sDisplayMember;
											}
											break;
										case "CONTACT":
										case "ADDRESS":
										case "FOLDER":
											// Contacts, addresses and folders are formatted by
											// GetTableValueAndDescriptionForRootItem, which
											// returns ITEM_KEY as value when only keys are wanted.
											GetTableValueAndDescriptionForRootItem(dr, sTableValueType, sTableItemType,
												(bReturnKeysOnly ? "ITEM_KEY" : sSortField), out sDisplayMember, out sValueMember);
											break;
										case "ACTION":
											sDisplayMember = DornenoGlobal.ConvertNullAndTrim(dr["SUBJECT1"]);
											sValueMember = sDisplayMember;
											break;
										case "BLOB":
											sDisplayMember = DornenoGlobal.ConvertNullAndTrim(dr["TEXT1"]);
											sValueMember = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
											break;
										case "USRROLE":
											sDisplayMember = DornenoGlobal.ConvertNullAndTrim(dr["SUBJECT1"]);
											if (CurrentTableValueStyle == GaltaNiaTable.TableValueStyle.WorkFlowStyle)
												sValueMember = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
											else
												sValueMember = sDisplayMember;
											break;
										default:
											// Other item types need ITEM_KEY, MARK and SUBJECT1,
											// and show "MARK [SUBJECT1]".
											if (dr.Table.Columns.Contains("ITEM_KEY") && dr.Table.Columns.Contains("MARK") && dr.Table.Columns.Contains("SUBJECT1"))
											{
												sValueMember = bReturnKeysOnly ? DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]) : DornenoGlobal.ConvertNullAndTrim(dr[sSortField]);
												sDisplayMember = AppendDisplayMemberToTableValue(DornenoGlobal.ConvertNullAndTrim(dr["MARK"]), DornenoGlobal.ConvertNullAndTrim(dr["SUBJECT1"]));
											}
											break;
									}
									// Both members are trimmed before they are stored.
									dr["DISPLAYMEMBER"] = sDisplayMember.Trim();
									dr["VALUEMEMBER"] = sValueMember.Trim();
								}

								// Excluded users are removed, the helper columns TEXT7, TEXT6 and
								// BOL1 are dropped, and AcceptChanges leaves no pending changes.
								// Select returns an array, so rows can be removed while looping
								// over it.
								if (sExcludedItemKeys.Length > 0)
								{
									sExcludedItemKeys = "( " + sExcludedItemKeys + " )";
									foreach (DataRow drExcluded in ds.Tables[0].Select(" ITEM_KEY IN " + sExcludedItemKeys))
										ds.Tables[0].Rows.Remove(drExcluded);
									ds.Tables[0].Columns.Remove(ds.Tables[0].Columns["TEXT7"]);
									ds.Tables[0].Columns.Remove(ds.Tables[0].Columns["TEXT6"]);
									ds.Tables[0].Columns.Remove(ds.Tables[0].Columns["BOL1"]);
									ds.AcceptChanges();
								}
							}
							else
							{
								if (Dorneno.DornenoApp.Config.IsJoinNow)
									Trace.WriteLine("No table values found: " + sTableKey + "; prefix: " + sValueStartsWith, "WARNING");
							}
						}
					}
					else // ItemKey = APPLIES_TO 
					{
						// ITEM_APPLIES_TO lists user profiles and users.
						ds = AllUser_UserProfList(sValueStartsWith, bUseForValidate);
					}

					// Write cache file
					if (sValueStartsWith.Length == 0)
					{
						try
						{
							// Only full lists (no prefix) with fewer than 10000 rows are written.
							// The file's write time is set to the table timestamp, so the check in
							// the read step matches until the table changes.
							if (ds != null && ds.Tables != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count < 10000)// Write memory cache
							{
								ds.WriteXml(sCacheFileName, XmlWriteMode.IgnoreSchema);

								DornenoDate oDate = new DornenoDate(sTableTimestamp);
								File.SetLastWriteTime(sCacheFileName, oDate.Value);
							}
						}
						catch (Exception ex)
						{
							Trace.WriteLine(ex);
						}
					}
				}
				return ds;
			}
			catch (Exception ex)
			{
				// Any error returns null.
				Trace.WriteLine(ex);
				return null;
			}
		}

		/// <summary>
		/// sTableType starts as sItemType. User, action and role keys set both outputs, and the
		/// three action tables only set the type to TABLECON. Example: "USERS" gives USRINFO for
		/// both.
		/// </summary>
		public void GetTableType(string sTableKey, ref string sChildType, string sItemType, ref string sTableType)
		{
			sTableType = sItemType;
			switch (sTableKey)
			{
				case "USERMENU":
				case "USRINFO":
				case "USERS": sChildType = sTableType = "USRINFO"; break;
				case "ADDRESSACTION":
				case "FOLDERACTION":
				case "DOCUMENTACTION": sChildType = sTableType = "ACTION"; break;
				case "USERROLE": sChildType = sTableType = "USRROLE"; break;
				case "ACTSTATUSTBL":
				case "ACTDUEDATETBL":
				case "ACTWORKFLOWTBL": sTableType = "TABLECON"; break;
			}
		}

		/// <summary>
		/// True where value and description are the same text, so no lookup is needed: users
		/// outside the USERS table, multi-level TABLECON values, roles and actions.
		/// </summary>
		private bool TableValuesAndDescriptionsAreIdentical(string sTableKey, string sTableType, int iTableLevel)
		{
			switch (sTableType)
			{
				case "USRINFO":
					return (string.Compare(sTableKey, "USERS") != 0);
				case "TABLECON":
					return (iTableLevel > 0);
				case "CONTACT":
				case "ADDRESS":
				case "FOLDER":
					return false;
				case "USRROLE":
				case "ACTION":
					return true;
				case "BLOB":
					return false;
			}
			return false;
		}

		/// <summary>
		/// Builds the display text and value of a root item row for a value type; sValueField names
		/// the value column. Unknown types leave both empty unless the item type is custom.
		/// </summary>
		public void GetTableValueAndDescriptionForRootItem(DataRow drTableItem, string sTableType, string sItemType, string sValueField, out string sDisplay, out string sValue)
		{
			sDisplay = "";
			sValue = "";
			switch (sTableType)
			{
				// Contacts show "SURNAME, FIRSTNAME PREFIX", using INITIALS when the first name is
				// empty; API style shows the surname only. Example: SURNAME "Berg", empty
				// FIRSTNAME, INITIALS "A." and empty PREFIX give "Berg, A.".
				case "CONTACT": sDisplay = DornenoGlobal.ConvertNullAndTrim(drTableItem["SURNAME"]); // Default - altijd surname geeft teveel conflicten
					if (CurrentTableValueStyle != GaltaNiaTable.TableValueStyle.ApiStyle)
					{
						if (DornenoGlobal.ConvertNullAndTrim(drTableItem["FIRSTNAME"]).Length > 0)
							sDisplay += ", " + DornenoGlobal.ConvertNullAndTrim(drTableItem["FIRSTNAME"]) + " " + DornenoGlobal.ConvertNullAndTrim(drTableItem["PREFIX"]);
						else
							sDisplay += ", " + DornenoGlobal.ConvertNullAndTrim(drTableItem["INITIALS"]) + " " + DornenoGlobal.ConvertNullAndTrim(drTableItem["PREFIX"]);

						// One pass replaces the double spaces left by empty parts, and trailing
						// spaces are cut.
						sDisplay = sDisplay.Replace("  ", " ").TrimEnd();
					}

					sValue = DornenoGlobal.ConvertNullAndTrim(drTableItem[sValueField]);
					break;
				case "ADDRESS":
					// Address values come from sValueField, which is ITEM_KEY when only keys are
					// wanted.
					sValue = DornenoGlobal.ConvertNullAndTrim(drTableItem[sValueField]); // Default:ITEM_KEY (wordt wel met KeysOnly gevult)
					if (Application.Config.AllowMultiConBook && string.Compare(sItemType, "CONTACT") == 0)
					{
						sDisplay = DornenoGlobal.ConvertNullAndTrim(drTableItem["SURNAME"]) + ", " + DornenoGlobal.ConvertNullAndTrim(drTableItem["FIRSTNAME"]) + " " + DornenoGlobal.ConvertNullAndTrim(drTableItem["PREFIX"]);
						sDisplay = sDisplay.Replace("  ", " ").TrimEnd();
					}
					else
					{
						// Company addresses show the company followed by "[MAILADDRESS, CITY,
						// ZIPCODE]"; API style shows only the first line of the company.
						sDisplay = DornenoGlobal.ConvertNullAndTrim(drTableItem["COMPANY"]);
						if (CurrentTableValueStyle == GaltaNiaTable.TableValueStyle.ApiStyle)
							sDisplay = DornenoField.GetValueFirstLine(sDisplay);
						else
							sDisplay = AppendDisplayMemberToTableValue(sDisplay, DornenoGlobal.ConvertNullAndTrim(drTableItem["MAILADDRESS"]) + ", " + DornenoGlobal.ConvertNullAndTrim(drTableItem["CITY"]) + ", " + DornenoGlobal.ConvertNullAndTrim(drTableItem["ZIPCODE"]));
					}
					break;
				case "FOLDER":
					if (CurrentTableValueStyle == GaltaNiaTable.TableValueStyle.ApiStyle)
						sValueField = "MARK"; // Dwl en bestemmingsveld
					sValue = DornenoGlobal.ConvertNullAndTrim(drTableItem[sValueField]);
					// The order of MARK and SUBJECT1 in the display follows SortOnDesc.
					if (!Application.Config.SortOnDesc)
						sDisplay = AppendDisplayMemberToTableValue(DornenoGlobal.ConvertNullAndTrim(drTableItem["MARK"]), DornenoGlobal.ConvertNullAndTrim(drTableItem["SUBJECT1"]));
					else
						sDisplay = AppendDisplayMemberToTableValue(DornenoGlobal.ConvertNullAndTrim(drTableItem["SUBJECT1"]), DornenoGlobal.ConvertNullAndTrim(drTableItem["MARK"]));
					break;
				default:
					// Custom item types take the value column, and show MARK [SUBJECT1] only when
					// the value column is MARK.
					if (Application.Item.IsCustomItemType(sItemType))
					{
						sValue = DornenoGlobal.ConvertNullAndTrim(drTableItem[sValueField]);
						if (sValueField == "MARK")
							sDisplay = AppendDisplayMemberToTableValue(DornenoGlobal.ConvertNullAndTrim(drTableItem["MARK"]), DornenoGlobal.ConvertNullAndTrim(drTableItem["SUBJECT1"]));
					}
					break;
			}
		}

		/// <summary>
		/// AppendDisplayMemberToTableValue
		/// </summary>
		/// <param name="sTableValue">tablevalue</param>
		/// <param name="sDisplayValue">tablevalue's description</param>
		/// <returns>DISPLAYMEMBER</returns>
		private string AppendDisplayMemberToTableValue(string sTableValue, string sDisplayValue)
		{
			// Normal style gives "value [description]"; other styles put the separator before the
			// bracket, and API style first cuts the value to its first line. Example: ("F-12",
			// "Budget") in Normal style gives "F-12 [Budget]". An empty description returns the
			// value alone.
			string sDisplayMember = sTableValue;
			try
			{
				if (this.CurrentTableValueStyle == GaltaNiaTable.TableValueStyle.ApiStyle)
					sDisplayMember = DornenoField.GetValueFirstLine(sDisplayMember);
				if (sDisplayValue.Length > 0)
				{
					if (this.CurrentTableValueStyle == GaltaNiaTable.TableValueStyle.Normal)
						sDisplayMember += " [";
					else
						sDisplayMember += DisplayMemberSeparator + "[";
					sDisplayMember = sDisplayMember + sDisplayValue + "]";
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return sDisplayMember;
		}

		/// <summary>
		/// Gets the tablevalues of another table from the Ztc.
		/// </summary>
		/// <param name="sTableKey">Tablekey of the table of which you want the tablevalues</param>
		/// <param name="sChildType">ChildType of the tablevalues (normally TABLECON or ADDRESS)</param>
		/// <param name="sValueStartsWith">Equal to all the values that the gesttalt call filter</param>
		/// <param name="bUseLargeTable">Specifies if the value is looked up in a large table</param>
		/// <param name="iTableLevel">TableLevel</param>
		/// <param name="oUpperLevelValues">Dictionary of the tablevalues that are selected in parent tables</param>
		/// <param name="sBookKey">BookKey</param>
		/// <param name="bUseForValidate">a flag to tell if the function is called for validation (true) or for listing values (false)</param>
		/// <returns></returns>
		public DataSet GetTableValues(string sTableKey, string sChildType, string sValueStartsWith, bool bUseLargeTable, int iTableLevel, object oUpperLevelValues, string sBookKey, bool bUseForValidate)
		{
			return GetTableValues(sTableKey, sChildType, sValueStartsWith, bUseLargeTable, iTableLevel, oUpperLevelValues, sBookKey, bUseForValidate, true);
		}

		/// <summary>
		/// Returns the all tablevalues with a key
		/// in the new format they are stored in a description tag.
		/// </summary>
		/// <param name="sTableKey">Tablekey of table</param>
		/// <returns></returns>
		public DataSet GetTableValuesWithKey(string sTableKey)
		{
			// Starts at level 1 with no upper values; for a single-level table the level is moved
			// to 0 inside.
			LinkedList<string> ll = new LinkedList<string>();
			return GetTableValuesWithKey(sTableKey, 1, ll);
		}

		/// <summary>
		/// returns the all tablevalues of a certain tablelevel with a key
		/// </summary>
		/// <param name="sTableKey">TableKey of table</param>
		/// <param name="iLevel">Tablelevel of tablevalues</param>
		/// <returns></returns>
		[Obsolete("GetTableValuesWithKey(string sTableKey, int iLevel) is deprecated, use without iLevel, or use GetTableValuesWithKey(string sTableKey, int iLevel, LinkedList<string> llForValues, bool bDisabled = false)")]
		public DataSet GetTableValuesWithKey(string sTableKey, int iLevel)
		{
			LinkedList<string> ll = new LinkedList<string>();
			return GetTableValuesWithKey(sTableKey, iLevel, ll);
		}

		/// <summary>
		/// returns the all tablevalues of a certain tablelevel with a key
		/// </summary>
		/// <param name="sTableKey">TableKey of table</param>
		/// <param name="iLevel">Tablelevel of tablevalues</param>
		/// <returns></returns>
		[Obsolete("GetTableValuesWithKey with third value as type string is deprecated, please use a LinkedList instead")]
		public DataSet GetTableValuesWithKey(string sTableKey, int iLevel, string sForValue, bool bDisabled = false)
		{
			// Queries values directly by SQL. Level 0 returns SUBJECT1 renamed TEXT1, plus
			// ITEM_KEY. Level n returns TEXTn, ITEM_KEY and SUBJECT1, and with sForValue also
			// TEXTn-1, filtered on that value.
			DataSet ds = new DataSet();
			string sFieldName = string.Empty;
			string sFieldList = string.Empty;
			string sql = string.Empty;

			try
			{
				// A level on a single-level table falls back to 0.
				if (iLevel > 0 && !IsMultiLevelTable(sTableKey))
					iLevel = 0;
				// TableValuesOrder and ExtraFields from DisplayContext are inserted into the SQL
				// as they are.
				string sTableValuesOrder = DisplayContext["TableValuesOrder"] as string;
				if (iLevel == 0)
				{
					sFieldName = "SUBJECT1";
					sFieldList = "SUBJECT1 AS TEXT1, ITEM_KEY";
					if (DornenoGlobal.ConvertNullToBool(DisplayContext["GetDecisionItemDescription"]))
						sFieldList += ", TEXT1 AS DESCRIPTION";
				}
				else
				{
					sFieldName = "TEXT" + iLevel.ToString();
					sFieldList = sFieldName + ",ITEM_KEY, SUBJECT1";
					if (sForValue.Length > 0)
						sFieldList = "TEXT" + (iLevel - 1).ToString() + ", " + sFieldList;
				}
				string sExtraFields = DisplayContext["ExtraFields"] as string;
				if (!string.IsNullOrEmpty(sExtraFields))
					sFieldList += "," + sExtraFields;

				// bDisabled selects only disabled values (BOL1 '1'); otherwise only enabled ones
				// are returned.
				sql = "SELECT " + sFieldList + " FROM\tITEM WHERE " +
				"IT_PARENT_KEY = " + Application.DataConn.SqlEncode(sTableKey) + " AND\t" +
				"ITEMTYPE_KEY = 'TABLECON' AND\tITEM_DELETED IS NULL " + (bDisabled ? " AND BOL1='1'" : " AND (BOL1 IS NULL OR BOL1='0')") + " AND " + sFieldName + " IS NOT NULL";
				if (iLevel > 0)
				{
					// Values without NUM1 are accepted at every level, which covers rows added by
					// AddMultiLevelTableValue, since it does not set NUM1.
					sql += " AND (NUM1 = " + iLevel.ToString() + " OR NUM1 IS NULL)";
					if (sForValue.Length > 0)
						sql += " AND " + Application.DataConn.UpperWhenNeeded("TEXT" + (iLevel - 1).ToString()) + " = " + Application.DataConn.SqlEncode(sForValue.ToUpper());
					// Deeper levels sort on the level column by default.
					if (string.IsNullOrEmpty(sTableValuesOrder)) // Sort op subitem_1
						sTableValuesOrder = sFieldName;
				}
				else if (sForValue.Length > 0)
					sql += " AND " + Application.DataConn.UpperWhenNeeded(sFieldName) + " = " + Application.DataConn.SqlEncode(sForValue.ToUpper());

				if (!string.IsNullOrEmpty(sTableValuesOrder))
					sql += " ORDER BY " + sTableValuesOrder;

				Application.DataConn.SqlQuery(sql, ds, "TABLEVALUES", Index.ItemParentKey);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
				return null;
			}
			return ds;
		}

		/// <summary>
		/// returns the all tablevalues of a certain tablelevel with a key
		/// </summary>
		/// <param name="sTableKey">TableKey of table</param>
		/// <param name="iLevel">Tablelevel of tablevalues</param>
		/// <param name="llForValues">LinkedList of values from higher level</param>
		/// <param name="bDisabled">Disabled</param>
		/// <returns></returns>
		public DataSet GetTableValuesWithKey(string sTableKey, int iLevel, LinkedList<string> llForValues, bool bDisabled = false)
		{
			// Works like the obsolete string overload, but llForValues supplies values for TEXT1,
			// TEXT2 and so on, in order.
			DataSet ds = new DataSet();
			string sFieldName = string.Empty;
			string sFieldList = string.Empty;
			string sql = string.Empty;

			try
			{
				if (iLevel > 0 && !IsMultiLevelTable(sTableKey))
					iLevel = 0;
				string sTableValuesOrder = DisplayContext["TableValuesOrder"] as string;
				if (iLevel == 0)
				{
					sFieldName = "SUBJECT1";
					sFieldList = "SUBJECT1 AS TEXT1, ITEM_KEY";
					if (DornenoGlobal.ConvertNullToBool(DisplayContext["GetDecisionItemDescription"]))
						sFieldList += ", TEXT1 AS DESCRIPTION";
				}
				else
				{
					sFieldName = "TEXT" + iLevel.ToString();
					sFieldList = sFieldName + ",ITEM_KEY, SUBJECT1";
					if (llForValues.Count > 0)
					{
						Int32 i = 1;
						// Each upper level column is put in front, so level 3 with two upper
						// values selects "TEXT2, TEXT1, TEXT3,ITEM_KEY, SUBJECT1".
						foreach (string s in llForValues)
						{
							sFieldList = "TEXT" + i.ToString() + ", " + sFieldList;
							++i;
						}
					}
				}
				string sExtraFields = DisplayContext["ExtraFields"] as string;
				if (!string.IsNullOrEmpty(sExtraFields))
					sFieldList += "," + sExtraFields;

				sql = "SELECT " + sFieldList + " FROM ITEM WHERE " +
				"IT_PARENT_KEY = " + Application.DataConn.SqlEncode(sTableKey) + " AND\t" +
				"ITEMTYPE_KEY = 'TABLECON' AND\tITEM_DELETED IS NULL " + (bDisabled ? " AND BOL1='1'" : " AND (BOL1 IS NULL OR BOL1='0')") + " AND " + sFieldName + " IS NOT NULL";
				if (iLevel > 0)
				{
					sql += " AND (NUM1 = " + iLevel.ToString() + " OR NUM1 IS NULL)";
					if (llForValues.Count > 0)
					{
						Int32 i = 1;
						// The k-th list entry is compared with TEXTk, upper-cased: ["EU", "NL"]
						// adds TEXT1 = EU and TEXT2 = NL.
						foreach (string s in llForValues)
						{
							sql += " AND " + Application.DataConn.UpperWhenNeeded("TEXT" + i.ToString()) + " = " + Application.DataConn.SqlEncode(s.ToUpper());
							++i;
						}
					}
					if (string.IsNullOrEmpty(sTableValuesOrder)) // Sort op subitem_1
						sTableValuesOrder = sFieldName;
				}
				else if (llForValues.Count > 0)
				{
					// At level 0 the upper values still filter TEXT1..TEXTk.
					Int32 i = 1;
					foreach (string s in llForValues)
					{
						sql += " AND " + Application.DataConn.UpperWhenNeeded("TEXT" + i.ToString()) + " = " + Application.DataConn.SqlEncode(s.ToUpper());
						++i;
					}
				}
				if (!string.IsNullOrEmpty(sTableValuesOrder))
					sql += " ORDER BY " + sTableValuesOrder;

				Application.DataConn.SqlQuery(sql, ds, "TABLEVALUES", Index.ItemParentKey);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
				return null;
			}
			return ds;
		}

		/// <summary>
		/// Function for removing all the obsolete items from tablevaluestable,
		/// if the workflowlink is decision on userrole and case is processing,
		/// if the current itemkey is hidden then it also should come
		/// if the casetype is removed, then all the values should come
		/// </summary>
		/// <param name="dtTableValues">Table for table values</param>
		/// <param name="diDecisionLinkInstance">Current decision workflowlinkinstance</param>
		/// <returns></returns>
		public DataTable GetValidTableValuesForDecision(DataTable dtTableValues, Dorneno.GaltaNia.IGaltaNiaDecisionLinkInstance diDecisionLinkInstance)
		{
			// For a folder with a case type, removes fixed closing choices from a decision list,
			// except the one matching TEXT5 of the link instance. Returns the same table instance.
			try
			{
				if (diDecisionLinkInstance != null && diDecisionLinkInstance.MainItem is IGaltaNiaFolder)
				{
					IGaltaNiaFolder folderItem = diDecisionLinkInstance.MainItem as IGaltaNiaFolder;

					//cannot use if folderItem.DecisionMakingWorkflow as (1) workflow of other type can also have DecisionMakingWorkflow
					//as true (2) on actstatustbl tag, the process case should not be processed then only it should empty
					if (folderItem != null && folderItem.CaseType != null)
					{
						List<string> entriesToBeHidden = new List<string>();
						// Six fixed texts compared exactly with TEXT1 (List.Contains is
						// case-sensitive); the one to keep is compared ignoring case.
						entriesToBeHidden.AddRange(new String[] { "De zaak wordt direct afgehandeld", "De zaak afhandelen", "De zaak wordt geannuleerd", "De zaak annuleren", "Skip", "Cancel" });
						string gestHiddenItem = DornenoGlobal.ConvertNullAndTrim(diDecisionLinkInstance.ItemDataRow["TEXT5"]);
						// Rows are gathered first and removed afterwards, because removing inside
						// the index loop would shift rows and skip the next one.
						List<DataRow> itemsToBeDeleted = new List<DataRow>();
						for (int i = 0; i < dtTableValues.Rows.Count; ++i)
						{
							string tableValueText = DornenoGlobal.ConvertNullAndTrim(dtTableValues.Rows[i]["TEXT1"]);
							if (entriesToBeHidden.Contains(tableValueText))
							{
								if (string.Compare(gestHiddenItem, tableValueText, true) != 0)
								{
									itemsToBeDeleted.Add(dtTableValues.Rows[i]);
								}
							}
						}

						foreach (DataRow rowToBeDeleted in itemsToBeDeleted)
						{
							dtTableValues.Rows.Remove(rowToBeDeleted);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}

			return dtTableValues;
		}


		/// <summary>
		/// Method to determine if a table is a multilevel table
		/// </summary>
		/// <param name="sTableKey">Tablekey of a table</param>
		/// <returns>true if the table has more than one level</returns>
		private bool IsMultiLevelTable(string sTableKey)
		{
			// A table is multi-level when its TEXT2, the level 2 name read through QueryField, is
			// filled.
			return (Application.Item.QueryField("TEXT2", sTableKey).Length > 0); // Is er sprake van een tabel met meerdere kolommen?
		}

		/// <summary>
		/// Checks that a comma separated list consists of item field names only
		/// </summary>
		/// <param name="sFields">comma separated field names</param>
		/// <returns>true if every entry is an item field</returns>
		private bool IsItemFieldList(string sFields)
		{
			// Empty parts fail, so "SUBJECT1,,TEXT1" is rejected, while "SUBJECT1, TEXT1" passes
			// when both are item fields.
			foreach (string sPart in sFields.Split(','))
			{
				string sField = sPart.Trim();
				if (sField.Length == 0 || !Application.Item.IsItemField(sField))
					return false;
			}
			return true;
		}

		/// <summary>
		/// Method to get the users and profiles (in offline mode a userprofile should not be bound to
		/// the user group asociated with it's creation)
		/// </summary>
		/// <returns>DataSet with the users and profiles</returns>
		private DataSet AllUser_UserProfList()
		{
			// Lists without a filter.
			return AllUser_UserProfList(string.Empty);
		}

		/// <summary>
		/// Method to get the users and profiles (in offline mode a userprofile should not be bound to
		/// the user group asociated with it's creation) with filter
		/// </summary>
		/// <param name="sFilterValue">Value to filter</param>
		/// <returns>DataSet with the users and profiles</returns>
		private DataSet AllUser_UserProfList(string sFilterValue)
		{
			// Validation mode is on for this overload.
			return AllUser_UserProfList(sFilterValue, true);
		}

		/// <summary>
		/// Method to get the users and profiles (in offline mode a userprofile should not be bound to
		/// the user group asociated with it's creation) with filter
		/// </summary>
		/// <param name="sFilterValue">Value to filter</param>
		/// <param name="bUseForValidate">a Boolean value to indicate if look up is for validation</param>
		/// <returns>DataSet with the users and profiles</returns>
		private DataSet AllUser_UserProfList(string sFilterValue, bool bUseForValidate)
		{
			// A # prefix marks profiles: an empty filter lists profiles and then users, "#name"
			// lists only profiles, and anything else lists only users. Profiles show "#" plus the
			// name, with "#" plus the upper-cased name as value.
			DataSet ds = new DataSet("ITEMS");
			string sql = string.Empty;
			DataTable dtOutput = ds.Tables.Add("ITEM");
			dtOutput.Columns.Add("DISPLAYMEMBER");
			dtOutput.Columns.Add("VALUEMEMBER");

			if (sFilterValue.Length == 0 || sFilterValue.StartsWith("#"))
			{
				sql = "SELECT USERPROFILE_KEY, PROFILE_NAME FROM USERPROFILE WHERE STRING_KEY IS NULL";

				// The # is stripped; validation compares the whole name, while listing uses a
				// prefix LIKE.
				if (sFilterValue.Length > 0)
				{
					string sNameFilterValue = sFilterValue.Substring(1);
					if (bUseForValidate)
						sql += " AND " + Application.DataConn.UpperWhenNeeded("PROFILE_NAME") + " = " + Application.DataConn.SqlEncode(sNameFilterValue.ToUpper(), true);
					else
						sql += " AND " + Application.DataConn.UpperWhenNeeded("PROFILE_NAME") + " LIKE " + Application.DataConn.SqlEncode(Application.DataConn.EncodeLikeCondition(sNameFilterValue.ToUpper()) + "%", true);
				}

				sql += " ORDER BY " + Application.DataConn.UpperWhenNeeded("PROFILE_NAME");

				DataSet dsPlains = new DataSet("DSITEMPROFS");
				Application.DataConn.SqlQuery(sql, dsPlains, "ITEM");

				if (dsPlains.Tables.Count > 0)
				{
					foreach (DataRow dri in dsPlains.Tables[0].Select())
					{
						DataRow drOut = dtOutput.NewRow();
						drOut["DISPLAYMEMBER"] = "#" + DornenoGlobal.ConvertNullAndTrim(dri["PROFILE_NAME"]);
						drOut["VALUEMEMBER"] = "#" + DornenoGlobal.ConvertNullAndTrim(dri["PROFILE_NAME"]).ToUpper();
						dtOutput.Rows.Add(drOut);
					}
				}
			}

			// Users: disabled ones appear only when validating, one fixed surname is excluded, and
			// rows are sorted in the configured order.
			if (sFilterValue.Length == 0 || !sFilterValue.StartsWith("#"))
			{
				sql = "SELECT ITEM_KEY, TEXT7, FIRSTNAME, SURNAME, PREFIX, BOL6 " +
						"FROM ITEM WHERE IT_PARENT_KEY = 'USERMENU'";
				sql += " AND ITEMTYPE_KEY='USRINFO' AND ITEM_DELETED IS NULL";

				if (!bUseForValidate)
					sql += " AND (BOL6 <> '1' OR BOL6 IS NULL)";

				sql += " AND (SURNAME <> 'Demo User' OR (SURNAME IS NULL AND FIRSTNAME IS NOT NULL))";

				// Always order by the active sortorder.
				String strUserSortOrder = Application.Config.UserSortOrder;

				// Validation matches the user name in TEXT7. Listing filters in SQL on the first
				// character only, and the full prefix is then checked on the formatted name.
				// Example: "ka" selects rows starting with K and then keeps names starting with
				// KA.
				if (sFilterValue.Length > 0)
				{
					if (bUseForValidate)
						sql += " AND " + Application.DataConn.UpperWhenNeeded("TEXT7") + " = " + Application.DataConn.SqlEncode(sFilterValue.ToUpper(), true);
					else
						sql += " AND " + Application.DataConn.UpperWhenNeeded(strUserSortOrder) + " LIKE " + Application.DataConn.SqlEncode((Application.DataConn.EncodeLikeCondition(sFilterValue.Substring(0, 1).ToUpper()) + "%"), true);
				}
				sql += " ORDER BY " + Application.DataConn.UpperWhenNeeded(strUserSortOrder);
				DataSet dsPlains = new DataSet("DSUSERS");
				Application.DataConn.SqlQuery(sql, dsPlains, "DSUSERS", Index.ItemParentKey);

				if (dsPlains.Tables.Count > 0)
				{
					foreach (DataRow dri in dsPlains.Tables[0].Select())
					{
						string sUserName = DornenoUser.GetFullNameFromDataRow(Application, dri, strUserSortOrder);
						if (bUseForValidate || sFilterValue.Length == 0 || sUserName.ToUpper().StartsWith(sFilterValue.ToUpper()))
						{
							// The value is the upper-cased user name; API style shows it with the
							// full name appended.
							string sTextValue = DornenoGlobal.ConvertNullAndTrim(dri["TEXT7"]).ToUpper();// Uppercase anyway
							DataRow drOut = dtOutput.NewRow();
							if (CurrentTableValueStyle == GaltaNiaTable.TableValueStyle.ApiStyle)
								sUserName = AppendDisplayMemberToTableValue(sTextValue, sUserName);
							drOut["DISPLAYMEMBER"] = sUserName;
							drOut["VALUEMEMBER"] = sTextValue;
							dtOutput.Rows.Add(drOut);
						}
					}
				}
			}
			return ds;
		}

		public string LookupTableValue(string sSubject1)
		{
			// Maps a value to its description: looks up SUBJECT1 and returns TEXT1.
			return LookupTableValue(sSubject1, "SUBJECT1", "TEXT1");
		}

		public string LookupTableValue(string sValue, string sKeyColumn, string sValueColumn)
		{
			// Column names are placed in the SQL as given. Only enabled values of this table
			// count, and the first match is returned.
			string sSql = "SELECT " + sValueColumn + " FROM ITEM WHERE" +
				" IT_PARENT_KEY=" + Application.DataConn.SqlEncode(ItemKey) +
				" AND ITEMTYPE_KEY='TABLECON'" +
				" AND " + sKeyColumn + "=" + Application.DataConn.SqlEncode(sValue) +
				" AND ITEM_DELETED IS NULL" +
				" AND (BOL1 IS NULL OR BOL1='0')";
			return Application.DataConn.SqlFirstString(sSql, Index.ItemParentKey);
		}

		public bool AddTableValue(string sSubject1, string sText1, bool bDisabled = false)
		{
			try
			{
				// Creates a TABLECON under this table through a plain OGaltaNia with an empty key.
				// SUBJECT1 holds the value, TEXT1 the description, and BOL1 "1" marks it disabled.
				OGaltaNia dItem = new OGaltaNia(string.Empty, Application);
				if (dItem.NewItem(ItemKey, "TABLECON"))
				{
					dItem.ItemDataRow["SUBJECT1"] = sSubject1;
					dItem.ItemDataRow["TEXT1"] = sText1;
					dItem.ItemDataRow["BOL1"] = bDisabled ? "1" : "0";
					dItem.Commit();
					return true;
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return false;
		}

		public bool AddMultiLevelTableValue(string sSubject1, string[] saValues)
		{
			try
			{
				OGaltaNia dItem = new OGaltaNia(string.Empty, Application);
				if (dItem.NewItem(ItemKey, "TABLECON"))
				{
					// Entry i goes to TEXT(i+1); NUM1 is not set, which the NUM1 IS NULL condition
					// in GetTableValuesWithKey accepts.
					dItem.ItemDataRow["SUBJECT1"] = sSubject1;
					for (int i = 0; i < saValues.Length; i++)
						dItem.ItemDataRow["TEXT" + (i + 1).ToString()] = saValues[i];
					dItem.Commit();
					return true;
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return false;
		}

		private string GetLanguageSpecificSql(string sTableKey, out Index idxHint, out string sTableType, out string sTableAlias)
		{
			// Two groups of tables get fixed SQL joining translated texts for the user's language.
			// Other keys return empty SQL and the NoIndex hint. sTableAlias receives the alias of
			// the table the filter applies to.
			string sql = string.Empty;
			sTableType = string.Empty;
			sTableAlias = string.Empty;
			idxHint = Index.NoIndex;
			try
			{
				switch (sTableKey.ToUpper())
				{
					case "ACTSTATUSTBL":
						sql = "SELECT I.ITEM_KEY, D.DESCRIPTION AS SUBJECT1, D.DESCRIPTION AS TEXT1 FROM ITEMREL R, ITEM I, DORNENO_STRING D WHERE" +
							" R.PARENT_KEY=" + Application.DataConn.SqlEncode(sTableKey) + " AND R.CHILD_TYPE='TABLECON' AND" +
							" R.CHILD_KEY=I.ITEM_KEY AND R.ITEMREL_DELETED IS NULL AND" +
							" I.ITEM_DELETED IS NULL";
						sql += " AND D.STRING_KEY = I.STRING_KEY AND D.LANGUAGE_CODE = " + Application.DataConn.SqlEncode(Application.User.Language);
						sql += " ORDER BY " + Application.DataConn.UpperWhenNeeded("D.DESCRIPTION");
						idxHint = Index.ItemRelParentKey;
						sTableType = "TABLECON";
						sTableAlias = "R";
						break;
					case "ACTDUEDATETBL":
					case "ACTWORKFLOWTBL":
						sql = "SELECT I.ITEM_KEY, I.SUBJECT1,  D.DESCRIPTION AS TEXT1, I.BOL1 AS OBSOLETE FROM ITEM I, DORNENO_STRING D ";
						sql += "WHERE I.STRING_KEY = D.STRING_KEY AND D.LANGUAGE_CODE = " + Application.DataConn.SqlEncode(Application.User.Language);
						sql += "AND I.IT_PARENT_KEY =" + Application.DataConn.SqlEncode(sTableKey);
						sql += " AND I.ITEMTYPE_KEY='TABLECON' AND I.ITEM_DELETED IS NULL ORDER BY I.SUBJECT1,D.DESCRIPTION ";
						idxHint = Index.ItemParentKey;
						sTableType = "TABLECON";
						sTableAlias = "I";
						break;
				}
			}
			catch { }
			return sql;
		}

		public string GetFirstTableValue(string sTableKey, string sChildType)
		{
			string sValue = string.Empty;
			try
			{
				// Returns VALUEMEMBER of the first listed value, or empty. Validation is off here,
				// so disabled TABLECON values are not considered.
				DataSet ds = GetTableValues(sTableKey, sChildType, string.Empty, false, 0, null, string.Empty, false);
				if ((ds != null) && (ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
				{
					sValue = DornenoGlobal.ConvertNullAndTrim(ds.Tables[0].Rows[0]["VALUEMEMBER"]);
				}
			}
			catch { }
			return sValue;
		}

		public string GetFirstTableValue(string sTableKey, string sChildType, string sPreviousTableValueKey, int iCurrentLevel)
		{
			// Returns "ITEM_KEY|TEXTn" of the first enabled value at level n whose upper values
			// match those of sPreviousTableValueKey, e.g. "<key>|NL", or empty. It changes this
			// object's filter, order, TableLevel and FieldList.
			string sSelectedItemKey = string.Empty;

			try
			{
				Filter.ClearFilter();
				string sTableColumn = "TEXT" + iCurrentLevel.ToString();
				string sFilter = Application.DataConn.UpperWhenNeeded(sTableColumn) + " IS NOT NULL AND (BOL1 = '0' OR BOL1 IS NULL)";	// Niet konopiend filteren!!

				// Ophalen van de vorige waarden als op die manier oorspronkelijk (door de gebruiker) en nog nooit eerder ingevuld is gezocht. 
				// Als daar geen waarden voor zijn ingevuld, moet een suggestie uit dit level worden gedaan.
				Hashtable htPrevious = GetPrevTableValues(sTableKey, iCurrentLevel, sPreviousTableValueKey);
				// voeg dan de eventuele vorige tabel waarden aan de filter toe.
				if (htPrevious != null)
				{
					// Each upper level found on the previous value adds an upper-cased equality
					// test.
					for (int i = 1; i < iCurrentLevel; i++)
					{
						string sField = "TEXT" + i.ToString();
						if (sFilter.Length > 0) sFilter += " AND ";
						sFilter += Application.DataConn.UpperWhenNeeded(sField) + " = " + Application.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(htPrevious[i]).ToUpper());
					}
				}

				string sFieldList = "ITEM_KEY, TEXT" + iCurrentLevel.ToString();

				if (!Application.UsePluginType(sTableKey))
				{
					Filter.FilterSql = sFilter;
					OrderBy = sTableColumn;
					// Controleer of we een suggestie doen.
					// alleen
					// Als de tabel van het hoogste niveau is.
					// En er een waarde is om de tabel mee te filteren
					// Dit is voor snellere sortering (sortering op subitem is altijd gelijk aan sortering op itemkey 
					if ((TableLevel == 0) && (iCurrentLevel > 0))
					{
						// Sorteer daarom alleen op item_key (set de sortvolgorde)
						((IDictionary)DisplayContext)["GetFirstTableValue"] = true;
					}

					// TableLevel is assigned only after the check above, which reads the previous
					// value.
					TableLevel = iCurrentLevel;
					FieldList = sFieldList;
					SetItemFromParent("TABLECON", 0, 1);

					if ((ItemDataSet.Tables.Count > 0) && (ItemDataSet.Tables[0].Rows.Count > 0))
					{
						sSelectedItemKey = DornenoGlobal.ConvertNullAndTrim(ItemDataSet.Tables[0].Rows[0]["ITEM_KEY"]);
						sSelectedItemKey += "|" + DornenoGlobal.ConvertNullAndTrim(ItemDataSet.Tables[0].Rows[0]["TEXT" + iCurrentLevel.ToString()]);
					}
				}
				else
				{
					// Plugin tables are read through their own container, with the same filter.
					IGaltaNiaContainer diCon = DornenoObjectManager.CreateObjectInstanceUsingGlobalVar(sTableKey, typeof(IGaltaNiaContainer), Application) as IGaltaNiaContainer;
					diCon.Filter.FilterSql = sFilter;
					diCon.TableLevel = iCurrentLevel;
					diCon.SetItemFromParent("TABLECON", 0, 1);
					diCon.FieldList = sFieldList;
					if (diCon.ItemDataSet.Tables.Count > 0 && diCon.ItemDataSet.Tables[0].Rows.Count > 0)
					{
						sSelectedItemKey = DornenoGlobal.ConvertNullAndTrim(diCon.ItemDataSet.Tables[0].Rows[0]["ITEM_KEY"]);
						sSelectedItemKey += "|" + DornenoGlobal.ConvertNullAndTrim(diCon.ItemDataSet.Tables[0].Rows[0]["TEXT" + iCurrentLevel.ToString()]);
					}
				}
			}
			catch { }
			return sSelectedItemKey;
		}

		public override string SqlFieldList(DornenoProfile.ProfileType ptProfileType, string sTablePrefix, string sItemType, bool bDistinctItemKey)
		{
			try
			{
				// Single-level tables use the base field list. Multi-level ones select ITEM_KEY
				// with the prefix and each named level column.
				if (DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT2"]).Length <= 0)
					return base.SqlFieldList(ptProfileType, sTablePrefix, sItemType, bDistinctItemKey); // Table without levels. use all single columns

				if (sTablePrefix.Length > 0)
					sTablePrefix += ".";

				string sFieldsList = string.Empty;
				DornenoGlobal.AddFieldToFieldList(ref sFieldsList, sTablePrefix + "ITEM_KEY");

				// Stops at the first column that is not an item field or has no level name.
				// Example: prefix "I" with TEXT1 and TEXT2 named gives I.ITEM_KEY, TEXT1 and
				// TEXT2; the TEXT columns get no prefix.
				for (int i = 1; i < 20; i++)
				{
					string sColumnName = "TEXT" + i.ToString();
					if (!Application.Item.IsItemField(sColumnName) || (DornenoGlobal.ConvertNullAndTrim(ItemDataRow[sColumnName]).Length <= 0))
						break;	// No more columns.
					DornenoGlobal.AddFieldToFieldList(ref sFieldsList, sColumnName);
				}
				return sFieldsList;
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return string.Empty;
		}

		public string FindTableValueKey(string sPreviousTableValueKey, int iCurrentLevel, string sCurrentValue)
		{
			try
			{
				// Finds the key of the value at iCurrentLevel that equals sCurrentValue and has
				// the same upper values as sPreviousTableValueKey. The first match in TEXTn order
				// is returned, or empty.
				Hashtable htPrevious = GetPrevTableValues(ItemKey, iCurrentLevel, sPreviousTableValueKey);
				IGaltaNiaContainer diCon = null;

				if (Application.UsePluginType(ItemKey))
					diCon = DornenoObjectManager.CreateObjectInstanceUsingGlobalVar(ItemKey, typeof(IGaltaNiaContainer), Application) as IGaltaNiaContainer;
				else
					diCon = GaltaNia.GetIGaltaNiaFromKey(ItemKey, Application, "CONTAINER") as IGaltaNiaContainer;

				if (htPrevious != null)
				{
					for (int i = 1; i < iCurrentLevel; i++)
					{
						if (htPrevious[i] != null)
						{
							string sField = "TEXT" + i.ToString();
							diCon.Filter.AddFilter(sField, "=" + Application.DataConn.SqlEncode(htPrevious[i]));
						}
					}
				}

				// Levels below 1 have no TEXTn column and return empty with a warning.
				if (iCurrentLevel < 1)
				{
					Trace.WriteLine("Invalid table level " + iCurrentLevel.ToString(), "WARNING");
					return string.Empty;
				}

				diCon.Filter.AddFilter("TEXT" + iCurrentLevel.ToString(), "=" + Application.DataConn.SqlEncode(sCurrentValue));
				diCon.OrderBy = "TEXT" + iCurrentLevel.ToString();
				// Only keys are needed from the query.
				diCon.KeysOnly = true;

				diCon.SetItemFromParent("TABLECON", 0, 1);

				if (diCon.ItemDataSet.Tables.Count > 0 && diCon.ItemDataSet.Tables[0].Rows.Count > 0)
					return DornenoGlobal.ConvertNullAndTrim(diCon.ItemDataSet.Tables[0].Rows[0]["ITEM_KEY"]);
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return string.Empty;
		}

		public Hashtable GetPrevTableValues(string sTableKey, int iCurrentTableLevel, string sSelectedTableValue)
		{
			try
			{
				// Returns a map from level number to value for the levels above the given one,
				// read from the selected value. Example: level 3 with TEXT1 "EU" and TEXT2 empty
				// gives {1: "EU"}. It returns null for level 1 or lower, an empty key, a missing
				// row or an error.
				Hashtable htPrevious = null;
				if (iCurrentTableLevel > 1 && sSelectedTableValue.Length > 0)
				{
					DataRow drTableValueRow = null;

					if (!Application.UsePluginType(sTableKey))
						drTableValueRow = GaltaNia.GetIGaltaNiaFromKey(sSelectedTableValue, Application, "TABLECON").ItemDataRow;
					else
					{
						IGaltaNiaContainer diCon = (DornenoObjectManager.CreateObjectInstanceUsingGlobalVar(sTableKey, typeof(IGaltaNiaContainer), Application) as IGaltaNiaContainer);

						diCon.Filter.FilterSql = "ITEM_KEY = " + Application.DataConn.SqlEncode(sSelectedTableValue);
						diCon.SetItemFromParent("TABLECON", 0, 1);

						if (diCon.ItemDataSet.Tables.Count > 0 && diCon.ItemDataSet.Tables[0].Rows.Count > 0)
							drTableValueRow = diCon.ItemDataSet.Tables[0].Rows[0];
					}

					if (drTableValueRow != null)
					{
						htPrevious = new Hashtable(iCurrentTableLevel - 1);
						for (int i = 1; i < iCurrentTableLevel; i++)
						{
							string sColumnName = "TEXT" + i.ToString();
							string sValue = DornenoGlobal.ConvertNullAndTrim(drTableValueRow[sColumnName]);
							if (sValue.Length > 0)
								htPrevious.Add(i, sValue);
						}
					}
					return htPrevious;
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return null;
		}

		private void GetOverviewTypeValues(DataSet ds, string sCheckValue, IGaltaNia diMainItem)
		{
			try
			{
				// Builds the layout list from the localized OVERVIEWLAYOUTTYPES string split on |.
				// Entries 1..8 become rows, with their position as VALUEMEMBER. A shorter string
				// throws and is traced, leaving the rows added so far.
				ds.Tables.Clear();
				DataTable dt = ds.Tables.Add("ITEM");
				dt.Columns.Add("DISPLAYMEMBER"); //displayname column
				dt.Columns.Add("VALUEMEMBER"); // valuecolumn

				string[] tmpArray = Application.LoadString("OVERVIEWLAYOUTTYPES").Split(new char[] { '|' });

				string sDisplayMember = string.Empty;
				DornenoRptLayout.DornenoLayoutType ddLayoutType = DornenoRptLayout.DornenoLayoutType.Row;
				for (int i = 1; i <= 8; i++)
				{
					sDisplayMember = tmpArray[i - 1];

					// A positive number selects only that position, other text is a
					// case-insensitive prefix on the entry, and null or empty keeps all entries.
					int sCheckValueInt = DornenoGlobal.ConvertNullToInt32(sCheckValue);
					bool bCheckLayoutType;
					if (sCheckValueInt > 0)
					{
						bCheckLayoutType = (i == sCheckValueInt);
					}
					else
					{
						if ((sCheckValue != null) && (sCheckValue.Length > 0))
							bCheckLayoutType = sDisplayMember.ToUpper().StartsWith(sCheckValue.ToUpper());
						else
							bCheckLayoutType = true;
					}

					if (bCheckLayoutType)
					{
						if (sDisplayMember.Length > 0)
						{
							bool bAddMemberValue = true;
							// An entry of the form "name:EMAIL" is kept only when email is
							// enabled; the display is always the part before the colon.
							string[] memberValue = sDisplayMember.Split(new char[] { ':' });
							if (memberValue.Length == 2)
							{
								sDisplayMember = DornenoGlobal.ConvertNullAndTrim(memberValue[1]);

								if (sDisplayMember.ToUpper() == "EMAIL")
								{
									bAddMemberValue = Application.Config.EmailEnabled;
								}
							}
							sDisplayMember = DornenoGlobal.ConvertNullAndTrim(memberValue[0]);
							// With a main item whose NUM2 is zero or more, only Row, List, Column
							// and the main item's own layout type are kept. The position is cast
							// to DornenoLayoutType for this check.
							if (bAddMemberValue && diMainItem != null && diMainItem.ItemDataRow != null)
							{
								int iDefaultLayoutValue = -1;
								iDefaultLayoutValue = DornenoGlobal.ConvertNullToInt32(diMainItem.ItemDataRow["NUM2"]);
								if (iDefaultLayoutValue >= 0)
								{
									ddLayoutType = (DornenoRptLayout.DornenoLayoutType)i;
									bAddMemberValue = (ddLayoutType == DornenoRptLayout.DornenoLayoutType.Row || ddLayoutType == DornenoRptLayout.DornenoLayoutType.List || ddLayoutType == DornenoRptLayout.DornenoLayoutType.Column ||
										(int)ddLayoutType == iDefaultLayoutValue);
								}
							}

							if (bAddMemberValue)
							{
								DataRow dr = dt.NewRow();
								dr["DISPLAYMEMBER"] = sDisplayMember;
								dr["VALUEMEMBER"] = i;
								dt.Rows.Add(dr);
							}
						}
					}
				}
				// AcceptChanges marks the added rows as unchanged.
				ds.AcceptChanges();
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
		}

		private void GetActionProfiles(DataSet ds, string sCheckValue, bool bCheckValueIsProfileKey)
		{
			// Action profiles come from ITEMPROFILE: workflow link instance profiles when workflow
			// is used, activity profiles otherwise. Validation matches the key exactly, listing
			// uses a name prefix.
			ds.DataSetName = "ITEMS";
			ds.Tables.Add("ITEM");

			// The column aliases fill DISPLAYMEMBER and VALUEMEMBER directly.
			string sql = "SELECT ITEMPROFILE_KEY AS VALUEMEMBER, PROFILE_NAME AS DISPLAYMEMBER FROM ITEMPROFILE";

			if (Application.Config.UseWorkflow) // Ofwel, Workflow
				sql += " WHERE ITEMTYPE_KEY='WORKFLOWLINKINSTANCE'";
			else // Ofwel, Actieprofielen
				sql += " WHERE ITEMTYPE_KEY='ACTIVITY'";

			if (sCheckValue != null && sCheckValue.Length > 0)
			{
				if (bCheckValueIsProfileKey)
					sql += " AND ITEMPROFILE_KEY =" + Application.DataConn.SqlEncode(sCheckValue);
				else
					sql += " AND PROFILE_NAME LIKE " + Application.DataConn.SqlEncode(sCheckValue + "%");
			}

			sql += " ORDER BY PROFILE_NAME";
			Application.DataConn.SqlQuery(sql, ds, "ITEM", Index.ItemType);
		}

		public string TableValuesToDescriptions(string sCurrentValue, DornenoField df, string sLanguage)
		{
			// Turns a stored value into display text. Multi-level fields stay unchanged; status
			// values are translated; applies-to values and templates are resolved. Other values
			// are split on ; (unless the field allows one value) and each part is looked up.
			// Example: "A;B" gives "Alpha;Beta" when both are found; parts not found stay as they
			// are.
			string sDescription = sCurrentValue;

			try
			{
				if (sCurrentValue == null || sCurrentValue.Length == 0)
					return string.Empty;

				if (df.TableLevel > 0)
					return sCurrentValue; // Eigen lookup wordt reeds gedaan in GetPrevTableValues()

				// State conversion from value to translated description
				if (string.Compare(df.Field, "MARK", true) == 0 && string.Compare(df.TableKey, "ACTSTATUSTBL", true) == 0)
					return Application.WorkFlow.TranslateStatus(DornenoGlobal.ConvertNullAndTrim(sCurrentValue), sLanguage);

				if (string.Compare(df.Field, "ITEM_APPLIES_TO") == 0)
					return Application.User.TranslateItemAppliesToValue(sCurrentValue);

				// Standard table description look-up
				string[] asTableValues;
				if (string.Compare(df.TableKey, "DOCUMENTTEMPLATE", true) == 0)
				{
					// A value with a dot after its first character is looked up as a template file
					// name.
					IGaltaNiaTemplate dit = sCurrentValue.IndexOf('.') > 0 ? OGaltaNiaTemplate.GetItemFromTemplate(sCurrentValue, Application, "DOCUMENTTEMPLATE") as IGaltaNiaTemplate : new OGaltaNiaTemplate(sCurrentValue, Application) as IGaltaNiaTemplate;
					if (dit != null)
					{
						return dit.TemplateName;
					}
					else
					{
						return sCurrentValue;
					}
				}

				// Voorkom dat ; in de waarde willekeurig opgesplitst wordt indien er maar een waarde in het veld mag staan en de waarde toevallig ';' in de string bevat.
				if (df.MaxOneTableValue)
					asTableValues = new String[] { sCurrentValue };
				else
					asTableValues = sCurrentValue.Split(';'); // As the entryfield is not a combobox, make assumption that when value is stored, we need to loop trough each splitted section.

				if ((asTableValues != null) && (asTableValues.Length > 0))
				{
					sDescription = string.Empty;
					foreach (string sValue in asTableValues)
					{
						DornenoGlobal.AddStringToList(ref sDescription, GetTableDescriptionForValue(sValue, df), ";");
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return sDescription;
		}

		public string TableDescriptionsToValues(string sEnteredValue, DornenoField df)
		{
			// The inverse conversion: entered descriptions back to stored values, with the same
			// special cases; status values are translated with a fixed language code.
			string sValue = sEnteredValue;

			try
			{
				if (sEnteredValue == null || sEnteredValue.Length == 0)
					return string.Empty;

				if (df.TableLevel > 0)
					return sEnteredValue; // Eigen lookup wordt reeds gedaan in GetPrevTableValues()

				// State conversion from value to translated description
				if (string.Compare(df.Field, "MARK", true) == 0 && string.Compare(df.TableKey, "ACTSTATUSTBL", true) == 0)
					return Application.WorkFlow.TranslateStatus(DornenoGlobal.ConvertNullAndTrim(sEnteredValue), "NL");

				if (string.Compare(df.Field, "ITEM_APPLIES_TO") == 0)
					return Application.User.NormalizeItemAppliesToValue(sEnteredValue);

				// Standard table description look-up
				string[] asTableValues;

				if (string.Compare(df.TableKey, "DOCUMENTTEMPLATE", true) == 0)
				{
					IGaltaNiaTemplate dit = OGaltaNiaTemplate.GetItemFromTemplateDescription(sEnteredValue, string.Empty, Application);
					return dit != null ? dit.ItemKey : sEnteredValue;
				}

				// Voorkom dat ; in de waarde willekeurig opgesplitst wordt indien er maar een waarde in het veld mag staan en de waarde toevallig ';' in de string bevat.
				if (df.MaxOneTableValue)
					asTableValues = new String[] { sEnteredValue };
				else
					asTableValues = sEnteredValue.Split(';'); // As the entryfield is not a combobox, make assumption that when value is stored, we need to loop trough each splitted section.

				if ((asTableValues != null) && (asTableValues.Length > 0))
				{
					sValue = string.Empty;
					foreach (string sValueOnly in asTableValues)
					{
						DornenoGlobal.AddStringToList(ref sValue, GetTableValueForDescription(sValueOnly, df), ";");
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return sValue;
		}

		private string GetTableValueForDescription(string sDescription, DornenoField df)
		{
			// Finds the value whose description matches sDescription. Tables whose values equal
			// their descriptions skip the query and return the input.
			string sValue = string.Empty;
			try
			{
				if (sDescription != null && sDescription.Length > 0)
				{
					// DataSet met alle tabelvalues opzoeken:
					TableLevel = df.TableLevel;
					string sTableType = string.Empty;
					string sChildType = string.Empty;
					GetTableType(df.TableKey, ref sChildType, "TABLECON", ref sTableType);
					if (!TableValuesAndDescriptionsAreIdentical(df.TableKey, sTableType, TableLevel))
					{
						// The description is used as prefix with substring search; large-table
						// mode skips the cache.
						DataSet ds = GetTableValues(ItemKey, "TABLECON", sDescription, true, m_iCurrentLevel, null, string.Empty, true, true, true);

						// Lookup value:
						if ((ds != null) && (ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
						{
							string sItemDescription = string.Empty;
							bool bShowTableValueDescription = ShowTableValueDescription;
							foreach (DataRow drValue in ds.Tables[0].Rows)
							{
								sItemDescription = DornenoGlobal.ConvertNullAndTrim(drValue["DISPLAYMEMBER"]);
								// When descriptions are shown, only the part before the separator
								// is compared; single-line fields use their first line.
								if (bShowTableValueDescription && sItemDescription.IndexOf(DisplayMemberSeparator) >= 0)
									sItemDescription = sItemDescription.Substring(0, sItemDescription.IndexOf(DisplayMemberSeparator));
								if (!df.IsMultiLine)
									sItemDescription = DornenoField.GetValueFirstLine(sItemDescription);

								// Compares up to the field's used length, ignoring case.
								if (DornenoGlobal.CompareUptoLength(sDescription, sItemDescription, df.UsedLen, true) == 0) // Komt de beschrijving met de opgegeven waarde overeen?
								{
									sValue = DornenoGlobal.ConvertNullAndTrim(drValue["VALUEMEMBER"]); // Gevonden! terug geven. 
									break;
								}
							}
						}
					}
				}
			}
			catch { }
			// Without a match, the description itself is returned.
			if ((sValue == null) || (sValue.Length == 0))
				sValue = sDescription;					// Geen tabel waarde gevonden???
			return sValue;
		}

		private string GetTableDescriptionForValue(string sValue, DornenoField df)
		{
			// Finds the description for a stored value. Validation mode keeps disabled values in
			// the list, so older stored values still resolve.
			string sDescription = string.Empty;
			try
			{
				TableLevel = df.TableLevel;
				DataSet ds = GetTableValues(ItemKey, "TABLECON", sValue, false, m_iCurrentLevel, null, string.Empty, true);

				// Lookup value:
				if ((ds != null) && (ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
				{
					string sItemValue = string.Empty;
					bool bTableValueIdentical = false;
					foreach (DataRow drValue in ds.Tables[0].Rows)
					{
						sItemValue = DornenoGlobal.ConvertNullAndTrim(drValue["VALUEMEMBER"]);
						// Numeric fields are compared by their ConvertStrToNum results, other
						// fields as exact strings.
						if (Dorneno.DornenoApp.App.ItemFieldType(df.Field) == Dorneno.DornenoApp.App.FieldType.Numeric)
							bTableValueIdentical = DornenoGlobal.ConvertStrToNum(sValue) == DornenoGlobal.ConvertStrToNum(sItemValue);
						else
							bTableValueIdentical = (string.Compare(sValue, sItemValue) == 0);

						if (bTableValueIdentical) // Komt de tabelwaarde met de opgegeven waarde overeen?
						{
							sDescription = DornenoGlobal.ConvertNullAndTrim(drValue["DISPLAYMEMBER"]); // Gevonden! Return mee beschrijving.
							if (sDescription.IndexOf(DisplayMemberSeparator) < 0)
								break;

							// A joined DISPLAYMEMBER returns its first part that differs from the
							// value: "NL", separator, "Netherlands" with value "NL" gives
							// "Netherlands".
							string[] ds1 = sDescription.Split(DisplayMemberSeparator);
							foreach (String s in ds1)
							{
								if (string.Compare(s, sItemValue, true) != 0)
								{
									sDescription = s;
									break;
								}
							}
							break;
						}
					}
				}
			}
			catch { }
			// Without a match, the value itself is returned.
			if ((sDescription == null) || (sDescription.Length == 0))
				sDescription = sValue;					// Geen tabel waarde gevonden???
			return sDescription;
		}

		private void GetFolderTabs(ref DataSet ds, string sFolderKey, string sStartsWith)
		{
			try
			{
				OGaltaNiaFolderTab dit = new OGaltaNiaFolderTab(sFolderKey, Application);
				ds = dit.GetFolderTabs(dit.ItemKey, sStartsWith);

				if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
				{
					// A leading NONE entry is removed before AcceptChanges.
					if (string.Compare(DornenoGlobal.ConvertNullAndTrim(ds.Tables[0].Rows[0]["VALUEMEMBER"]), "NONE", true) == 0)
						ds.Tables[0].Rows.Remove(ds.Tables[0].Rows[0]);
					ds.AcceptChanges();
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
		}

		private void AllUserRoleList(string sFilterValue, DataSet oDataSet)
		{
			try
			{
				// Appends the roles matching the filter to the user list, each with SUBJECT1 and
				// ISUSERROLE true, so GetTableValues maps them as roles. oDataSet needs at least
				// one table.
				DataSet dsRoles = DornenoUserRole.GetUserRolesWithUsers(Application);
				DataSet dsGetExacctRole = FilterUserRoles(dsRoles, sFilterValue);
				if (dsGetExacctRole != null && dsGetExacctRole.Tables[0].Rows.Count > 0)
				{
					if (!oDataSet.Tables[0].Columns.Contains("ISUSERROLE"))
					{
						oDataSet.Tables[0].Columns.Add("ISUSERROLE", typeof(bool));
					}
					if (!oDataSet.Tables[0].Columns.Contains("SUBJECT1"))
					{
						oDataSet.Tables[0].Columns.Add("SUBJECT1", typeof(string));
					}

					foreach (DataRow dr in dsGetExacctRole.Tables[0].Rows)
					{
						DataRow drOut = oDataSet.Tables[0].NewRow();
						drOut["SUBJECT1"] = DornenoGlobal.ConvertNullAndTrim(dr["SUBJECT1"]);
						drOut["ISUSERROLE"] = true;
						oDataSet.Tables[0].Rows.Add(drOut);
					}
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
		}

		private DataSet FilterUserRoles(DataSet dsUserRole, string sFilterValue)
		{
			// Keeps the roles whose SUBJECT1 contains the text, using a DataView. An empty filter
			// or an empty role list returns the input DataSet itself; errors give null.
			DataSet dsMain = null;
			try
			{
				if (!string.IsNullOrEmpty(sFilterValue) && dsUserRole != null && dsUserRole.Tables.Count > 0 &&
					dsUserRole.Tables[0].Rows.Count > 0)
				{
					StringBuilder sbEscapedFilter = new StringBuilder();
					foreach (char c in sFilterValue)
					{
						// In RowFilter LIKE, * and % are wildcards and brackets escape, so these
						// characters are bracketed and quotes are doubled: "a%b" becomes "a[%]b",
						// giving SUBJECT1 LIKE '%a[%]b%'.
						if (c == '*' || c == '%' || c == '[' || c == ']')
							sbEscapedFilter.Append('[').Append(c).Append(']');
						else if (c == '\'')
							sbEscapedFilter.Append("''");
						else
							sbEscapedFilter.Append(c);
					}

					dsMain = new DataSet("ITEM");
					using (DataView dv = new DataView(dsUserRole.Tables[0],
						"SUBJECT1 LIKE '%" + sbEscapedFilter.ToString() + "%'", String.Empty, DataViewRowState.CurrentRows))
					{
						dsMain.Tables.Add(dv.ToTable());
					}
				}
				else
				{
					dsMain = dsUserRole;
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return dsMain;
		}
	}
}
