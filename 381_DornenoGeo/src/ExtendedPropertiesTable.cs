/*
 * Attaches extra properties from a database lookup table to XML elements. SetUsage stores, in a
 * global config variable named from dataset class and entity type, the key field, table name and a
 * remove-spaces flag; CreateIfUsed reads that variable back and builds a table object, or returns
 * null. AddExtendedProperties then finds the key value among the element's children, fetches the
 * row whose ROW_KEY matches, and appends a new element holding one child per non-empty column
 * whose name starts with "F".
 */
using System;
using System.Xml;
using System.Data;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.Geo
{
	// Lookup table for extended properties.
	public class ExtendedPropertiesTable : IDisposable
	{
		public const string VALUE_COLUMN_PREFIX = "F";
		public const string KEY = "ROW_KEY";
		public const string TIMESTAMP = "ROW_TIMESTAMP";
		public const int TIMESTAMP_LENGTH = 14;

		private Dorneno.DornenoApp.App m_App;
		private string m_sName;
		private string m_sEntityType;
		private string m_sKeyField;
		private bool m_bRemoveSpaces;
		/// <summary>
		/// Holds -1 until checked, then 1 or 0; if the check throws it stays -1, so Exists returns
		/// false and retries on the next read.
		/// </summary>
		private int m_iExists = -1;
		private string[] m_asPropertyNames;

		private const string INTERNAL_COLUMN_PREFIX = "ROW_";

		public ExtendedPropertiesTable(Dorneno.DornenoApp.App app, string sName)
		{
			m_App = app;
			m_sName = sName;
		}

		public void Dispose()
		{
		}

		public Dorneno.DornenoApp.App Application
		{
			get
			{
				return m_App;
			}
		}

		public string Name
		{
			get
			{
				return m_sName;
			}
		}

		public bool Exists
		{
			get
			{
				if (m_iExists < 0)
				{
					try
					{
						m_iExists = m_App.DataConn.TableExists(Name) ? 1 : 0;
					}
					catch (Exception ex)
					{
						System.Diagnostics.Trace.Write(ex);
					}
				}
				return m_iExists > 0;
			}
		}

		public string EntityType
		{
			get
			{
				return m_sEntityType;
			}
		}

		public string KeyField
		{
			get
			{
				return m_sKeyField;
			}
		}

		public bool AddExtendedProperties(XmlElement xe, string sChildNodeLocalName)
		{
			// With a "brk" root the new element goes on the parent of xe, and nothing is added
			// when the parent already has that child.
			bool bBelowRoot = (xe.OwnerDocument.DocumentElement.LocalName == "brk");
			if (bBelowRoot && xe.ParentNode.SelectSingleNode(sChildNodeLocalName) != null)
			{
				// The child node already exists at the parent, so we don't have to add another.
				return true;
			}

			string sKeyFieldValue;
			if (FindKeyFieldValue(xe, out sKeyFieldValue))
			{
				DataRow row = Lookup(sKeyFieldValue);
				if (row != null)
				{
					XmlElement xeObject = xe.OwnerDocument.CreateElement(xe.Prefix, sChildNodeLocalName, xe.NamespaceURI);
					for (int i = 0; i < row.Table.Columns.Count; i++)
					{
						DataColumn col = row.Table.Columns[i];
						if (col.ColumnName.StartsWith(VALUE_COLUMN_PREFIX) && !row.IsNull(col))
						{
							// Names are matched by column index to the blank-key row; with no
							// entry, a column "FCOLOUR" yields "COLOUR". The ROW_ columns never
							// start with "F", so they are skipped.
							string sPropertyName = (i < PropertyNames.Length && !string.IsNullOrEmpty(PropertyNames[i]) ? PropertyNames[i] : col.ColumnName.Substring(VALUE_COLUMN_PREFIX.Length));
							string sValue = row[col].ToString().Trim();
							// Blank values are dropped, so an element with no property children
							// can still be appended and true returned.
							if (!string.IsNullOrEmpty(sValue))
							{
								XmlElement xeProperty = xe.OwnerDocument.CreateElement(xe.Prefix, sPropertyName, xe.NamespaceURI);
								xeProperty.InnerText = sValue;
								xeObject.AppendChild(xeProperty);
							}
						}
					}

					if (bBelowRoot)
					{
						xe = (XmlElement)xe.ParentNode;
					}

					// Record the retrieved properties with the requested object.
					xe.AppendChild(xeObject);

					// Return true if extended properties found and processed
					return true;
				}
			}

			return false;
		}

		private DataRow Lookup(string sKeyFieldValue)
		{
			// Only the key value is passed through SqlEncode; a null result is treated as no
			// matching row.
			return m_App.DataConn.SqlFirstRow(String.Format(
				"SELECT * FROM {0} WHERE {1}={2}",
				Name, KEY, m_App.DataConn.SqlEncode(sKeyFieldValue)));
		}

		// Property names, read from the lookup table row with a blank key.
		private string[] PropertyNames
		{
			get
			{
				if (m_asPropertyNames == null)
				{
					try
					{
						// The names row is the one whose key is a single space.
						DataRow row = Lookup(" ");
						if (row == null)
						{
							// An empty array is cached so a missing names row is not queried
							// again; after an exception the field stays null and the query is
							// retried on the next read.
							m_asPropertyNames = new string[0]; // dummy
						}
						else
						{
							int iLength = row.Table.Columns.Count;
							m_asPropertyNames = new string[iLength];
							for (int i = 0; i < iLength; i++)
							{
								m_asPropertyNames[i] = DornenoGlobal.ConvertNullAndTrim(row[i]);
							}
						}
					}
					catch (Exception ex)
					{
						System.Diagnostics.Trace.Write(ex);
					}
				}
				// Covers the case where the query threw and the field is still null.
				return m_asPropertyNames ?? new string[0];
			}
		}

		private bool FindKeyFieldValue(XmlElement xe, out string sKeyFieldValue)
		{
			sKeyFieldValue = null;
			if (xe.HasChildNodes)
			{
				foreach (XmlNode node in xe.ChildNodes)
				{
					// The match ignores case and only the first matching child counts; if its text
					// is empty, false is returned without trying later children.
					if (String.Compare(MapAkr(node.LocalName), KeyField, true) == 0)
					{
						sKeyFieldValue = node.InnerText;
						if (m_bRemoveSpaces)
						{
							// For example "AB1 2CD" becomes "AB12CD" before the lookup.
							sKeyFieldValue = sKeyFieldValue.Replace(" ", String.Empty);
						}
						return !String.IsNullOrEmpty(sKeyFieldValue);
					}
				}
			}
			return false;
		}

		private string MapAkr(string sLocalName)
		{
			// The AKR for postcode is "psc".
			return sLocalName == "psc" ? "postcode" : sLocalName;
		}

		private void SetEntityLookupData(string sEntityType, string sKeyField, bool bRemoveSpaces)
		{
			m_sEntityType = sEntityType;
			m_sKeyField = sKeyField;
			m_bRemoveSpaces = bRemoveSpaces;
		}

		public static void SetUsage(Dorneno.DornenoApp.App app, string sDataSetClass,
			string sEntityType, string sEntityKeyField, bool bRemoveSpaces, string sTableName)
		{
			try
			{
				// Key field "postcode", table "T_X" and true give "postcode|T_X|RS=1"; failures
				// are only traced.
				app.Config.SetGlobalVar(UsageVarName(sDataSetClass, sEntityType),
					string.Format("{0}|{1}|RS={2}", sEntityKeyField, sTableName, bRemoveSpaces ? "1" : "0"));
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
			}
		}

		private static string UsageVarName(string sDataSetClass, string sEntityType)
		{
			// Only the class is stripped: class "a-b" with entity "house" gives "EPT_ab_house".
			return String.Format("EPT_{0}_{1}", ExtendedProperties.StripIllegalNameChars(sDataSetClass), sEntityType);
		}

		public static ExtendedPropertiesTable CreateIfUsed(Dorneno.DornenoApp.App app, string sDataSetClass, string sEntityType)
		{
			try
			{
				if (app != null)
				{
					string s = app.Config.GetGlobalVar(UsageVarName(sDataSetClass, sEntityType));
					if (s.Length > 0)
					{
						string[] asParts = s.Split(new char[] { '|' });
						// Fewer than three parts yields null, extra parts are ignored, and only an
						// exact "RS=1" turns on space removal.
						if (asParts.Length > 2)
						{
							ExtendedPropertiesTable ept = new ExtendedPropertiesTable(app, asParts[1]);
							ept.SetEntityLookupData(sEntityType, asParts[0], asParts[2] == "RS=1");
							return ept;
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception, such as a null config value, ends in a null return.
				System.Diagnostics.Trace.Write(ex);
			}
			return null;
		}
	}
}
