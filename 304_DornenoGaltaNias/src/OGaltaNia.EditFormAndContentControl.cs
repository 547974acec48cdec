/*
 * Handles item editing for the edit form and for Word content controls. The form's XML reaches
 * UpdateByEditFormXml or UpdateItemFromContentControl, and both send each child element through
 * HandleXmlEditFormNode. That method converts the submitted text into the stored value and writes
 * it into ItemDataRow, Memo or linked relations, then hands each attribute on to
 * HandleXmlEditFormAttribute. UpdateContentControlFromItem works the other way, copying changed
 * item fields into the content controls of related .DOCX blobs. GetRelItemsForTabs builds the
 * table of relation types shown as tabs, and RelExtension lazily supplies an optional extension
 * item.
 */
using Dorneno.DornenoApp;
using Db = Dorneno.DornenoApp.Db;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Xml;
using static Dorneno.DornenoApp.App;
using static Dorneno.GaltaNia.GaltaNia;
namespace Dorneno.GaltaNias
{
    public partial class OGaltaNia : IGaltaNia
	{
		public IGaltaNiaRelExtension RelExtension
		{
			get
			{
				// The extension is created on first read, and only when the configuration says it
				// exists; otherwise this keeps returning null. The new instance gets this item's
				// Application before it is cached in the field.
				if (m_ItemRelExtension == null && m_App.Config.ItemRelExtensionExist)
				{
					m_ItemRelExtension = (IGaltaNiaRelExtension)GetIGaltaNiaFromType("ITEMREL_EXTENSION");
					((IGaltaNia)m_ItemRelExtension).Application = Application;
				}
				return m_ItemRelExtension;
			}
			set
			{
				// When the configuration has no extension, an assigned value is silently ignored,
				// so the getter can still return null.
				if (m_App.Config.ItemRelExtensionExist)
				{
					m_ItemRelExtension = value;
				}
			}
		}
		public DataTable GetRelItemsForTabs()
		{
			return GetRelItemsForTabs(ItemType);
		}
		public DataTable GetRelItemsForTabs(string sItemType)
		{
			try
			{
				// Wrapping the type in pipes makes the lookup match whole list entries only, so
				// "BLOB" matches but a type such as "BLOBX" would not.
				if ("|CONTAINER|FAVORITES|USRINFO|BLOB|ADDRESSTYPE|HTMLMAIL|ACTION|".IndexOf("|" + sItemType + "|") >= 0)
				{
					return null;
				}
				// TABLECON relations are only offered when ParentItem contains MAILINGCODE.
				if (string.Compare(sItemType, "TABLECON") == 0 && ParentItem.IndexOf("MAILINGCODE") < 0)
				{
					return null;
				}
				string language = m_App.User.Language;
				// Any language other than NL, compared case-insensitively, joins a second
				// DORNENO_STRING row (D) with the plural in the user's language. The loop below
				// repeats the same check before it reads NEW_DESC.
				bool useTranslation = string.Compare(language, "NL", true) != 0;
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder.Append("SELECT RELTYPE.*, B.LANGUAGE_CODE, B.DESCRIPTION AS ITEM_DESC");
				if (useTranslation)
				{
					stringBuilder.Append(", D.DESCRIPTION as NEW_DESC");
				}
				stringBuilder.Append(" FROM RELTYPE, DORNENO_STRING B, ITEMTYPE C");
				if (useTranslation)
				{
					stringBuilder.Append(", DORNENO_STRING D");
				}
				// The query matches relation types where the item is either the parent or the
				// child, and joins ITEMTYPE on the other side. Relations where CONTAINER is the
				// parent are left out. B always supplies the fixed Dutch plural used for sorting.
				// Because D is an inner join, a relation type with no fixed plural in the user's
				// language is not returned when translation is used.
				stringBuilder.Append(" WHERE ((PARENT_TYPE=" + m_App.DataConn.SqlEncode(sItemType) + " AND C.ITEMTYPE_KEY=CHILD_TYPE) OR (CHILD_TYPE=" + m_App.DataConn.SqlEncode(sItemType) + " AND C.ITEMTYPE_KEY=PARENT_TYPE AND PARENT_TYPE<>'CONTAINER')) AND B.STRING_KEY=C.STRING_KEY AND B.STRING_TYPE='PLURAL' AND B.LANGUAGE_CODE='NL' AND B.FIXED='1'");
				if (ParentItem == "CONTACTMAILINGCODE")
				{
					stringBuilder.Append(" AND PARENT_TYPE IN ('ADDRESS','CONTACT')");
				}
				if (string.Compare(sItemType, "DOCUMENT", true) == 0)
				{
					stringBuilder.Append(" AND RELTYPE.RELTYPE_KEY NOT IN ('DOCMAIL1')");
				}
				if (useTranslation)
				{
					stringBuilder.Append(" AND D.STRING_KEY=C.STRING_KEY and D.LANGUAGE_CODE = " + m_App.DataConn.SqlEncode(language) + " AND D.FIXED = '1' AND D.STRING_TYPE = 'PLURAL' ");
				}
				stringBuilder.Append(" ORDER BY B.DESCRIPTION, RELTYPE.RELTYPE_KEY");
				DataSet dataSet = new DataSet();
				m_App.DataConn.SqlQuery(stringBuilder.ToString(), dataSet, "RELTYPE");
				if (dataSet.Tables.Count > 0)
				{
					List<string> parentRowIndexes = new List<string>();
					// ISPARENT marks rows for self-relations; it stays DBNull for ordinary rows.
					DataColumn column = new DataColumn("ISPARENT", typeof(string))
					{
						DefaultValue = DBNull.Value
					};
					dataSet.Tables[0].Columns.Add(column);
					for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
					{
						DataRow row = dataSet.Tables[0].Rows[i];
						string parentType = DornenoGlobal.ConvertNullAndTrim(row["PARENT_TYPE"]);
						string childType = DornenoGlobal.ConvertNullAndTrim(row["CHILD_TYPE"]);
						string relTypeKey = DornenoGlobal.ConvertNullAndTrim(row["RELTYPE_KEY"]);
						// The relation key must contain MAIL after its first character, because
						// IndexOf returns 0 for a key that starts with MAIL. Such TABLECON
						// children are treated as MAILINGCODE.
						if (string.Compare(childType, "TABLECON") == 0 && relTypeKey.IndexOf("MAIL") > 0)
						{
							childType = "MAILINGCODE";
						}
						// A relation from a type to itself gets two tabs: this row becomes the
						// parent side, and a copy with ISPARENT "0" is inserted after it below,
						// unless ItemRelShouldBeDuplicated says otherwise.
						if (string.Compare(childType, parentType, true) == 0 && !DornenoGlobal.ItemRelShouldBeDuplicated(relTypeKey))
						{
							parentRowIndexes.Add(i.ToString());
							row["ISPARENT"] = "1";
						}
						// The related type is the side that is not sItemType. For sItemType
						// CONTACT, a CONTACT→ADDRESS row yields ADDRESS and a FOLDER→CONTACT row
						// yields FOLDER; a self-relation yields the parent type.
						string relatedItemType = (string.Compare(parentType, sItemType, true) == 0 && string.Compare(childType, sItemType, true) != 0) ? childType : parentType;
						if (string.Compare(m_App.User.Language, "NL", true) != 0)
						{
							string description = DornenoGlobal.ConvertNullAndTrim(row["NEW_DESC"]);
							if (string.Compare(m_App.User.Language, "DE", true) == 0)
							{
								// German descriptions are passed through PCase before display.
								description = DornenoGlobal.PCase(description);
							}
							row["ITEM_DESC"] = description;
						}
						// The display description is cached per related item type, so later plural
						// lookups for that type in this language can use the cache.
						m_App.AddToDornenoStringCache("ITEMTYPE", relatedItemType, "PLURAL", language, DornenoGlobal.ConvertNullAndTrim(row["ITEM_DESC"]));
						// CDECISION tabs reached through FOLDERCDECISION or DOCUMENTCDECISION are
						// hidden when the item is not itself a CDECISION and the container has no
						// exclusive document book, no folder structure and no metadata XML.
						if (string.Compare(ItemType, "CDECISION", true) != 0 && string.Compare(childType, "CDECISION", true) == 0 && "|FOLDERCDECISION|DOCUMENTCDECISION|".IndexOf("|" + relTypeKey + "|") >= 0 && !Container.IsExclusiveDocumentBook && !Container.CheckBookProperty(BookProperty.FOLDER_STRUCTURE) && (Container.MetaDataItem == null || ((IGaltaNia)Container.MetaDataItem).XmlData.Length <= 0))
						{
							row.Delete();
						}
					}
					// The stored indexes refer to the table before any copies were inserted, so
					// each insert shifts later positions by one. For indexes 2 and 5, the first
					// copy goes to 3; the second source row is then at 5+1=6 and its copy goes to
					// 7.
					if (parentRowIndexes.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
					{
						DataRow duplicateRow = null;
						int insertedRows = 0;
						foreach (string item in parentRowIndexes)
						{
							if (item.Length > 0)
							{
								int index = Convert.ToInt32(item) + insertedRows;
								duplicateRow = dataSet.Tables[0].NewRow();
								duplicateRow.ItemArray = dataSet.Tables[0].Rows[index].ItemArray;
								duplicateRow["ISPARENT"] = "0";
								dataSet.Tables[0].Rows.InsertAt(duplicateRow, index + 1);
								insertedRows++;
							}
						}
					}
					// AcceptChanges removes the rows marked deleted above, after any copies
					// have been inserted.
					dataSet.Tables[0].AcceptChanges();
					return dataSet.Tables[0];
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return null;
		}
		/// <summary>
		/// Returns true only when the caller may edit or archive and the root element's key
		/// attribute starts with ItemKey. Exceptions are traced and give false.
		/// </summary>
		public virtual bool UpdateByEditFormXml(XmlDocument xdItemData)
		{
			bool result = false;
			try
			{
				if (Rights.MayEdit || Rights.MayArchive)
				{
					if (xdItemData != null && xdItemData.ChildNodes.Count > 0)
					{
						XmlNode xmlNode = xdItemData.ChildNodes[0];
						if (xmlNode != null && xmlNode.Attributes.Count > 0 && xmlNode.Attributes["key"] != null && xmlNode.Attributes["key"].Value.StartsWith(ItemKey))
						{
							string targetBookKey = string.Empty;
							// Child elements are applied in document order. The ParentKey that
							// SEQUENCE handling reads is set only once TARGET_BOOK_KEY has been
							// seen, so a SEQUENCE element before it sees the earlier
							// DisplayContext value.
							for (int i = 0; i < xmlNode.ChildNodes.Count; i++)
							{
								string name = xmlNode.ChildNodes[i].Name;
								HandleXmlEditFormNode(name, xmlNode.ChildNodes[i]);
								if (string.Compare(name, "TARGET_BOOK_KEY", true) == 0)
								{
									targetBookKey = xmlNode.ChildNodes[i].InnerText;
									// ParentKey receives the current parent, before any move
									// below.
									DisplayContext["ParentKey"] = ParentItem;
								}
							}
							// A move happens only when a target book is given and it differs from
							// the current parent. The result does not depend on moveFlag.
							if (targetBookKey.Length > 0 && string.Compare(targetBookKey, ParentItem) != 0)
							{
								bool moveFlag = false;
								MoveItem(targetBookKey, "CONTAINER", ItemType, ref moveFlag);
								if (xmlNode.Attributes["sourceitemkey"] != null)
								{
									string sourceItemKey = DornenoGlobal.ConvertNullAndTrim(xmlNode.Attributes["sourceitemkey"].Value);
									string relType = m_App.Item.GetRelType(m_App.Item.GetItemType(sourceItemKey), ItemType);
									// When the source item links to this item through FOLDERFOLD,
									// a case relation is also linked from the source to this item.
									if (string.Compare(relType, "FOLDERFOLD", true) == 0)
									{
										LinkCaseRelation(sourceItemKey, ItemKey, relType, false);
									}
									if (string.Compare(ItemType, "DOCUMENT", true) == 0 && string.Compare(relType, "FOLDERDOC1", true) == 0)
									{
										string key = "NoteKey." + ItemKey;
										if (Application.Cache.InMemoryCache.Contains(key))
										{
											DornenoGlobal.ConvertNullAndTrim(m_App.Cache.InMemoryCache[key]);
										}
									}
								}
							}
							result = true;
						}
					}
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return result;
		}
		public void UpdateContentControlForMemo(IGaltaNia di, string sNewMemoFieldValue)
		{
			try
			{
				// The comparison ignores case, so a memo that changes only in letter case is not
				// written and no refresh is triggered. A null value forces the refresh without
				// touching Memo.
				if (sNewMemoFieldValue == null || string.Compare(di.Memo, sNewMemoFieldValue, true) != 0)
				{
					if (sNewMemoFieldValue != null)
					{
						di.Memo = sNewMemoFieldValue;
					}
					UpdateContentControlFromItem(di, true);
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
		}
		public void UpdateContentControlFromItem(IGaltaNia di, bool IsMemoFieldChanged)
		{
			string tempFile = string.Empty;
			try
			{
				// Only main item types are handled. Their related blobs come from the BLOB
				// relation type and are filtered to SUBJECT2 values ending in .DOCX.
				if (di.IsMainItemType)
				{
					RelTypeInfo relTypeInfo = di.GetRelTypeInfo(di.ItemKey, "BLOB");
					if (!string.IsNullOrEmpty(relTypeInfo.RelTypeKey))
					{
						GetRelItemKeysParameters getRelItemKeysParameters = new GetRelItemKeysParameters();
						getRelItemKeysParameters.ItemFilterCondition = Application.DataConn.UpperWhenNeeded("I.SUBJECT2") + " LIKE " + "'%.DOCX'";
						string[] relItemKeys = di.GetRelItemKeys("BLOB", relTypeInfo.RelTypeKey, true, getRelItemKeysParameters);
						if (relItemKeys != null && relItemKeys.Length > 0)
						{
							// Clone copies only the schema, giving a one-row table that will hold
							// just the changed values.
							DataTable changedTable = di.ItemDataRow.Table.Clone();
							DataRow changedRow = changedTable.NewRow();
							int index = -1;
							ArrayList changedFields = new ArrayList();
							ArrayList changedValues = new ArrayList();
							di.ChangedItemFields(di.ItemDataRow, out changedFields, out changedValues, false, false);
							if (IsMemoFieldChanged)
							{
								changedTable.Columns.Add("MEMO", typeof(string));
								changedRow["MEMO"] = di.Memo;
							}
							// Below, each item column that is not in the changed list is dropped
							// from changedTable. What remains is the changed fields plus MEMO when
							// the memo changed, so the merge only touches controls for those
							// fields.
							if ((changedFields != null && changedFields.Count > 0) | IsMemoFieldChanged)
							{
								foreach (DataColumn column in di.ItemDataRow.Table.Columns)
								{
									index = changedFields.IndexOf(column.ColumnName);
									if (index > -1)
									{
										changedRow[column.ColumnName] = changedValues[index];
									}
									else
									{
										changedTable.Columns.Remove(column.ColumnName);
									}
								}
								IGaltaNiaBlob blob = null;
								// The blob named in BlobKeyForContentControl is skipped. That key
								// is cleared once all blobs have been processed.
								string skipBlobKey = DornenoGlobal.ConvertNullAndTrim(di.DisplayContext["BlobKeyForContentControl"]);
								DornenoMerge dornenoMerge = new DornenoMerge
								{
									Application = m_App
								};
								// The merge profile is loaded from this item's FormFields once and
								// is reused for every blob.
								dornenoMerge.LoadProfile(FormFields);
								foreach (string blobKey in relItemKeys)
								{
									if (string.Compare(blobKey, skipBlobKey, true) != 0)
									{
										blob = (GetIGaltaNiaFromExpiringCache(blobKey, di.Application, "BLOB") as IGaltaNiaBlob);
										EvtaDorlateFile template = EvtaDorlateFile.GetInstance(Path.GetExtension(blob.FileName), true);
										if (template != null && blob.FileExists)
										{
											// With database storage, the binary is written to a
											// temporary file, the controls are updated in that
											// file, and then it is read back into the database.
											// Otherwise the blob's own file is edited in place.
											if (m_App.Config.DatabaseFileStorageEnabled && blob.DatabaseBlob.CurrentFileVersion.DefaultFileRepresentation.DBinary.BlobExists)
											{
												tempFile = Path.GetTempFileName();
												blob.DatabaseBlob.WriteDefaultToDisk(tempFile);
											}
											if (DornenoGlobal.IsValidContentControlFile(m_App.Config.DatabaseFileStorageEnabled ? tempFile : blob.FileName, di.Application, blob) && DornenoGlobal.ConvertNullAndTrim(((IGaltaNia)blob).ItemKey).Length > 0)
											{
												// The merge row is built from the document's
												// controls and changedRow, then custom property
												// fields from the item are added before the template
												// writes the controls.
												DataRow mergeRow = dornenoMerge.UpdateContentControlFromItemData(m_App.Config.DatabaseFileStorageEnabled ? tempFile : blob.FileName, changedRow);
												dornenoMerge.AddCustomPropFieldsToMergeData(m_App.Config.DatabaseFileStorageEnabled ? tempFile : blob.FileName, mergeRow, di);
												((Dorneno.OpenXml.OpenXmlContentControlTemplate)template).UpdateContentControlFields(m_App.Config.DatabaseFileStorageEnabled ? tempFile : blob.FileName, mergeRow);
												if (m_App.Config.DatabaseFileStorageEnabled)
												{
													blob.DatabaseBlob.CurrentFileVersion.DefaultFileRepresentation.DBinary.ReadFromDisk(tempFile);
													File.Delete(tempFile);
												}
											}
											// This deletes the temporary file when validation
											// failed and nothing was read back. tempFile keeps
											// only the last path, and the finally block removes it
											// if an exception left it behind.
											if (m_App.Config.DatabaseFileStorageEnabled && File.Exists(tempFile))
											{
												File.Delete(tempFile);
											}
										}
									}
								}
								di.DisplayContext["BlobKeyForContentControl"] = string.Empty;
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			finally
			{
				if (tempFile.Length > 0 && File.Exists(tempFile))
				{
					File.Delete(tempFile);
				}
			}
		}
		/// <summary>
		/// Unlike UpdateByEditFormXml, this does not check rights or the root key attribute and
		/// does not move the item. It only applies every child element.
		/// </summary>
		public void UpdateItemFromContentControl(XmlDocument xdItemData)
		{
			try
			{
				if (xdItemData != null && xdItemData.ChildNodes.Count > 0)
				{
					XmlNode xmlNode = xdItemData.ChildNodes[0];
					if (xmlNode != null)
					{
						for (int i = 0; i < xmlNode.ChildNodes.Count; i++)
						{
							string name = xmlNode.ChildNodes[i].Name;
							HandleXmlEditFormNode(name, xmlNode.ChildNodes[i]);
						}
					}
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
		}
		private void HandleXmlEditFormNode(string sFieldName, XmlNode xnItemField)
		{
			try
			{
				// The field value starts as the element's text. The switch below may rewrite it,
				// rename sFieldName, or return early so nothing is written and the attributes are
				// not processed.
				string value = xnItemField.InnerText;
				bool converted = false;
				string convertedValue = string.Empty;
				bool isFunctionField = false;
				switch (sFieldName)
				{
				case "SEQUENCE":
				{
					string parentKey = DornenoGlobal.ConvertNullAndTrim(DisplayContext["ParentKey"]);
					// For a WORKFLOWLINKINSTANCE whose parent key starts with AB_, the field name
					// is cleared so no column matches and the sequence is not stored. Otherwise it
					// goes to IT_SEQUENCE.
					if (string.Compare(ItemType, "WORKFLOWLINKINSTANCE", true) == 0 && parentKey.Length > 0 && parentKey.StartsWith("AB_"))
					{
						sFieldName = string.Empty;
					}
					else
					{
						sFieldName = "IT_SEQUENCE";
					}
					break;
				}
				case "PROCESSED":
					// A read-only checkbox whose value matches orgval is left alone.
					if (xnItemField.Attributes["readonly"] != null && xnItemField.Attributes["orgval"] != null && DornenoGlobal.ConvertNullToBool(xnItemField.Attributes["readonly"].Value) && string.Compare(xnItemField.Attributes["orgval"].Value, value, true) == 0)
					{
						return;
					}
					// True is stored as "Y" for the EN language and as "J" for any other; false is
					// stored as "N".
					if (DornenoGlobal.ConvertNullToBool(value))
					{
						if (string.Compare(Application.User.Language, "EN") == 0)
						{
							value = "Y";
						}
						else
						{
							value = "J";
						}
					}
					else
					{
						value = "N";
					}
					break;
				case "ADDRESSTYPE":
					// When checked, this replaces the linked address type with the user's default.
					// Z clears BOL1, P sets it, and any other default sets BOL1 and links that
					// address type.
					if (DornenoGlobal.ConvertNullToBool(value))
					{
						string sSql = "SELECT CHILD_KEY FROM ITEMREL WHERE PARENT_KEY = " + m_App.DataConn.SqlEncode(ItemKey) + " AND CHILD_TYPE = 'ADDRESSTYPE' AND ITEMREL_DELETED IS NULL";
						string currentAddressType = Application.DataConn.SqlFirstString(sSql, Db.Index.DORNENO_RELATION_PARENT_KEY);
						string defaultAddressType = m_App.User.DefaultAddressType;
						if (string.Compare(currentAddressType, defaultAddressType) != 0)
						{
							if (currentAddressType.Length > 0)
							{
								UnlinkItemByKey(currentAddressType, "CONTACTDEFAULTADDRTYPE", false);
							}
							switch (defaultAddressType)
							{
							case "Z":
								ItemDataRow["BOL1"] = "0";
								break;
							case "P":
								ItemDataRow["BOL1"] = "1";
								break;
							default:
								ItemDataRow["BOL1"] = "1";
								LinkItemByKey(m_App.User.DefaultAddressType, "CONTACTDEFAULTADDRTYPE", false);
								break;
							}
						}
					}
					break;
				case "SUBJECT2":
					// A blob's file name, once set, can only be renamed when renaming is allowed,
					// the user may edit, the new name is not empty and there is no key attribute.
					// Returning skips the generic write and attribute handling.
					if (string.Compare(ItemType, "BLOB") == 0 && DornenoGlobal.ConvertNullAndTrim(ItemDataRow[sFieldName]).Length > 0)
					{
						if (Application.Config.AllowToRenameFiles && Rights.MayEdit && !string.IsNullOrEmpty(value) && xnItemField.Attributes["key"] == null)
						{
							ItemDataRow[sFieldName] = value;
						}
						return;
					}
					break;
				case "BARCODE":
					// An empty barcode whose orgval is also empty is treated as unchanged and is
					// not written.
					if (value == null || value.Length == 0)
					{
						XmlAttribute orgValAttribute = xnItemField.Attributes["orgval"];
						if (orgValAttribute != null && orgValAttribute.Value != null && orgValAttribute.Value.Length == 0)
						{
							return;
						}
					}
					break;
				case "URL_DDL":
				case "URL":
					// Both URL variants write the URL column. For shared case types, semicolons
					// become commas before the partner customer key lookup.
					if (DornenoGlobal.ConvertNullAndTrim(value).Length > 0)
					{
						convertedValue = DornenoGlobal.ConvertNullAndTrim(value);
						if (convertedValue.Length > 0 && Container.ZTCSharedCaseType)
						{
							convertedValue = Container.GetParnerCustomerKey(convertedValue.Replace(";", ","));
						}
						ItemDataRow["URL"] = convertedValue;
					}
					break;
				case "SALUTATION":
					// The salutation is taken only when the container has no organizational unit
					// id.
					if (string.IsNullOrEmpty(((IGaltaNia)Container).OrganizationalUnitId) && !string.IsNullOrEmpty(value))
					{
						ItemDataRow["SALUTATION"] = value;
					}
					break;
				case "FUNCTION":
					// For DB2 the function field bypasses the column check below, and its name is
					// swapped for the provider's column name before it is written.
					isFunctionField = (m_App.DataConn.DbType == Db.DbProvider.DORNENO_DB_PROVIDER_DB2);
					break;
				case "ADDRESSROLE":
				case "ADDRESSROLE_DDL":
					LinkAddressRole(xnItemField);
					break;
				}
				// The folder table field stores a value read from the folder rather than the typed
				// text. With SortOnDesc, the folder is taken from the key attribute or else found
				// as a parent FOLDER whose SUBJECT1 starts with the text. Setting converted skips
				// the conversion chain below.
				if (string.Compare(sFieldName, FolderTableField(), true) == 0)
				{
					if (m_App.Config.SortOnDesc)
					{
						string folderKey = DornenoGlobal.GetAttributeValueFromNode(xnItemField, "key", string.Empty);
						if (folderKey.Length == 0)
						{
							folderKey = m_App.Item.FindParentItem(ItemKey, "FOLDER", string.Empty, m_App.DataConn.UpperWhenNeeded("SUBJECT1") + " LIKE " + m_App.DataConn.SqlEncode(value.ToUpper() + "%"));
						}
						if (folderKey.Length > 0)
						{
							string folderField = "MARK";
							DornenoField dornenoField = FormFields[sFieldName, true];
							// A default macro such as %FOLDER_SUBJECT1% makes SUBJECT1 the folder
							// field to read, but only if it is a real item field; otherwise MARK
							// is used.
							if (dornenoField != null && dornenoField.DefaultIsMacro && dornenoField.DefaultValue.StartsWith("%FOLDER_"))
							{
								string macroField = dornenoField.DefaultValue.Substring("%FOLDER_".Length).TrimEnd('%');
								if (m_App.Item.IsItemField(macroField))
								{
									folderField = macroField;
								}
							}
							value = m_App.Item.QueryField(folderField, folderKey);
						}
					}
					converted = true;
					convertedValue = value;
				}
				if (string.Compare(sFieldName, "MEMO") == 0)
				{
					Memo = value;
				}
				else if (ItemDataRow.Table.Columns.Contains(sFieldName) | isFunctionField)
				{
					DornenoField field = FormFields[sFieldName, true];
					bool keepFullLength = string.Compare(ItemType, "WORKFLOWLINKINSTANCE", true) == 0 && field != null && string.Compare("TEXT3", field.Field, true) == 0;
					// Conversions are tried in order until one changes the value: an enum whose
					// display text is unchanged keeps the stored number; an unchanged table value
					// is kept as typed; table descriptions are mapped to codes; the input mask is
					// stripped; then the format is stripped.
					if (field != null)
					{
						if (field.FieldType == FieldType.DORNENO_FIELD_TYPE_ENUM)
						{
							string formattedField = Application.FieldFormat.GetFormattedField(field, ItemDataRow[DornenoGlobal.TranslateItemField(field.Field)]);
							if (string.Compare(value.Trim(), formattedField.Trim()) == 0)
							{
								convertedValue = DornenoGlobal.ConvertNumToStr(ItemDataRow[DornenoGlobal.TranslateItemField(field.Field)]);
								converted = true;
							}
						}
						if (!converted && MayUseUnchangedTableValue(field, xnItemField))
						{
							converted = true;
							convertedValue = value;
						}
						if (!converted && field.TableKey.Length > 0 && !string.IsNullOrEmpty(value))
						{
							convertedValue = new OGaltaNiaTable(field.TableKey, Application).TableDescriptionsToValues(value, field);
							// Codes longer than UsedLen are cut to fit, for example 14 characters
							// to UsedLen 10, with trailing spaces trimmed. TEXT3 of
							// WORKFLOWLINKINSTANCE keeps its full length.
							if (convertedValue.Length > field.UsedLen)
							{
								convertedValue = (keepFullLength ? convertedValue.Trim() : convertedValue.Substring(0, field.UsedLen).TrimEnd(Array.Empty<char>()));
							}
							if (!field.IsMultiLine)
							{
								convertedValue = DornenoField.GetValueFirstLine(convertedValue);
							}
							converted = (string.Compare(value, convertedValue) != 0);
						}
						if (!converted)
						{
							// The field-based strip runs only if stripping with the mask alone
							// leaves something.
							convertedValue = DornenoProfile.StripInputMaskFromValue(field.InputMask, value, false, true);
							if (convertedValue.Length > 0)
							{
								convertedValue = DornenoProfile.StripInputMaskFromValue(field, value);
							}
							converted = (string.Compare(value, convertedValue) != 0);
						}
						if (!converted)
						{
							convertedValue = DornenoProfile.StripFormatFromValue(field, value);
							converted = (string.Compare(value, convertedValue) != 0);
						}
						if (converted)
						{
							value = convertedValue;
						}
					}
					// Date fields are not cut here because they are converted into a timestamp
					// string below.
					if (field != null && value.Length > field.UsedLen && field.FieldType != FieldType.DORNENO_FIELD_TYPE_DATE)
					{
						value = (keepFullLength ? value : value.Substring(0, field.UsedLen));
					}
					if (string.Compare(sFieldName, "ITEM_APPLIES_TO", true) == 0 && value.Length > 0)
					{
						string userName = m_App.User.UserName.ToUpper();
						if (m_App.User.UserProfileKey.Length > 0)
						{
							// If the list contains "|#PROFILE|" for any of the user's profiles,
							// the user is not added.
							foreach (string profileName in m_App.User.UserProfileNames.Split('|'))
							{
								if (value.IndexOf("|#" + profileName.ToUpper() + "|") >= 0)
								{
									userName = string.Empty;
									break;
								}
							}
						}
						// Non-admin users are appended when they are missing. For user USER2 and
						// value "|USER1|", the result is "|USER1|USER2|". This relies on the list
						// already ending in a pipe.
						if (userName.Length > 0 && value.IndexOf("|" + userName + "|") == -1 && !m_App.User.IsAdminUser())
						{
							value += userName;
							value += "|";
						}
					}
					if (field != null && field.FieldType == FieldType.DORNENO_FIELD_TYPE_DATE && value.Length > 0 && field.HasFormat)
					{
						DateTime dateTime = DornenoDate.StringToDate(value, field.Format);
						// DateTime.MinValue means the text did not parse with the field's format,
						// so the value is kept as typed.
						if (dateTime != DateTime.MinValue)
						{
							value = DornenoGlobal.TimestampString(dateTime);
						}
					}
					if (isFunctionField)
					{
						sFieldName = DornenoGlobal.GetCorrectFunctionFieldName(m_App.DataConn.DbType);
					}
					// The column is written only when a form field exists and its format does not
					// start with display:.
					if (field != null && !field.Format.StartsWith("display:"))
					{
						ItemDataRow[sFieldName] = DornenoGlobal.Parse(sFieldName, value);
					}
				}
				if (sFieldName.StartsWith("GROUPSEPARATOR_"))
				{
					// GROUPSEPARATOR_X saves whether group X is collapsed, under the key
					// X_COLLAPSE for ParentItem.
					m_App.User.SetAppStatus(ParentItem, 1, sFieldName.Replace("GROUPSEPARATOR_", string.Empty) + "_COLLAPSE", value);
				}
				// Attributes receive the field name after any renaming above, such as IT_SEQUENCE,
				// the DB2 function column or an empty name.
				for (int j = 0; j < xnItemField.Attributes.Count; j++)
				{
					HandleXmlEditFormAttribute(sFieldName, xnItemField.Attributes[j], xnItemField);
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
		}
		private void LinkAddressRole(XmlNode xnItemField)
		{
			try
			{
				// The main item is the one named by sourceitemkey on the form's root element. Its
				// relation type to this item tells whether it is the parent side of the role link.
				string sourceItemKey = DornenoGlobal.GetAttributeValueFromNode(xnItemField.ParentNode, "sourceitemkey", string.Empty);
				IGaltaNia mainItem = GetIGaltaNiaFromExpiringCache(sourceItemKey, m_App, null);
				RelTypeInfo relTypeInfo = mainItem.GetRelTypeInfo(ItemKey, mainItem.ItemType);
				string linkAddressRoleXML = GetLinkAddressRoleXML(sourceItemKey, string.Compare(relTypeInfo.ParentType, mainItem.ItemType, true) == 0, ItemKey, relTypeInfo.RelTypeKey, xnItemField.InnerText);
				ItemRole.LinkRoleFromXML(mainItem, linkAddressRoleXML);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
		}
		private string GetLinkAddressRoleXML(string sMainItemKey, bool bMainItemIsParent, string sAddressKey, string sRelyTypeKey, string sRoleKey)
		{
			// If generating the XML throws, the error is traced and the document's current
			// OuterXml is returned.
			XmlDocument xmlDocument = new XmlDocument();
			try
			{
				ItemRole.GenerateLinkRoleXML(new StringDictionary
				{
					{
						"mainitemkey",
						sMainItemKey
					},
					{
						"ismainitemparent",
						(bMainItemIsParent ? '1' : '0').ToString()
					},
					{
						"reltypekey",
						sRelyTypeKey
					},
					{
						"relatedkey",
						sAddressKey
					},
					{
						"rolekey",
						sRoleKey
					}
				}, ref xmlDocument);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return xmlDocument.OuterXml;
		}
		/// <summary>
		/// Returns true when the submitted table value may be stored as typed without mapping
		/// descriptions to codes.
		/// </summary>
		private bool MayUseUnchangedTableValue(DornenoField df, XmlNode xnItemField)
		{
			if (df.TableKey.Length > 0)
			{
				XmlAttribute parentKeyAttribute = xnItemField.Attributes["parentkey"];
				bool isCompany = string.Compare(df.Field, "COMPANY", true) == 0;
				// Because | binds tighter than &&, a parentkey attribute is always required; it
				// must then match the table key, or the field must be COMPANY.
				if (parentKeyAttribute != null && string.Compare(df.TableKey, parentKeyAttribute.Value, true) == 0 | isCompany)
				{
					// Plugin-backed tables always keep the typed value.
					if (m_App.UsePluginType(df.TableKey))
					{
						return true;
					}
					XmlAttribute keyAttribute = xnItemField.Attributes["key"];
					if (isCompany || (keyAttribute != null && keyAttribute.Value.Length > 0))
					{
						XmlAttribute orgValAttribute = xnItemField.Attributes["orgval"];
						if (orgValAttribute != null && orgValAttribute.Value.Length > 0)
						{
							// An unchanged value, compared with orgval ignoring case, is kept when
							// the field is COMPANY or the keyed item still exists.
							if (string.Compare(orgValAttribute.Value, xnItemField.InnerText, true) == 0)
							{
								return isCompany || m_App.Item.ItemExists(keyAttribute.Value, true);
							}
						}
						else if (xnItemField.InnerText.Length > 0 && string.Compare(df.Field, "COMPANY", true) == 0 && keyAttribute != null && keyAttribute.Value.Length > 0)
						{
							// Without orgval, a COMPANY value is kept only if it matches the
							// COMPANY field of the keyed item.
							return string.Compare(m_App.Item.QueryField("COMPANY", keyAttribute.Value), xnItemField.InnerText, true) == 0;
						}
					}
				}
				// Every COMPANY field that reaches this point is logged with its element XML
				// before false is returned.
				if (string.Compare(df.Field, "COMPANY", true) == 0)
				{
					Trace.WriteLine("Company not unchanged: " + xnItemField.OuterXml);
				}
			}
			return false;
		}
	}
}
