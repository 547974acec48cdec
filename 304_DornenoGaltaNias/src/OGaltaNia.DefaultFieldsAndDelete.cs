/*
 * Moves child items under this item, fills and saves default field values, runs after-commit
 * macros, rewrites SEQUENCE in sort expressions and soft-deletes items. MoveChildItems shifts
 * sibling sequences in ITEM and ITEMREL, reparents each moved key, then deletes former parents
 * left with no children of that type. UpdateDefaultFields runs ProcessDefaultField per form field,
 * passing a pipe-delimited list of handled fields between calls, then recalculates math macros and
 * saves the row. DeleteItem removes exclusive children and links first, then stamps ITEM_DELETED
 * and ITEMREL_DELETED with one shared timestamp, records undo statements, adjusts lock counters
 * and audits.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Data;
using Dorneno.DornenoApp;
using Db = Dorneno.DornenoApp.Db;
using Dorneno.EvdaBex;
using Dorneno.EvdaBex.Orm;
using Dorneno.GaltaNia;

namespace Dorneno.GaltaNias

{
	public partial class OGaltaNia : IGaltaNia

	{
		/// <summary>
		/// Changes ITEMPROFILE_KEY2 from sOldBookKey to the current ParentItem on BLOB children of
		/// this item. It does nothing unless this item's type is in FileMainItemTypes. Exceptions
		/// are traced and rethrown to the caller.
		/// </summary>
		private void UpdateBlobScanBookReferences(string sOldBookKey)
		{
			try
			{
				DataSet ds = new DataSet();
				// FileMainItemTypes is pipe-delimited, so wrapping the type in pipes matches whole
				// entries only; "|FOLDER|" does not match inside "|SUBFOLDER|".
				if (m_App.FileMainItemTypes.IndexOf("|" + ItemType + "|") >= 0)
				{

					string sWHERE = " WHERE IT_PARENT_KEY=" + m_App.DataConn.SqlEncode(ItemKey) + " AND ITEMTYPE_KEY='BLOB' AND ITEM_DELETED IS NULL";

					// Blobs with BOL1='0' are updated directly in one statement, and only where
					// they still point at the old book key.
					m_App.DataConn.SqlExec("UPDATE ITEM SET ITEMPROFILE_KEY2=" + m_App.DataConn.SqlEncode(ParentItem) +
					sWHERE + " AND BOL1='0' AND ITEMPROFILE_KEY2=" + m_App.DataConn.SqlEncode(sOldBookKey));

					// For blobs with BOL1='1' the blobs themselves are not updated here; their
					// keys are collected so the next update can target the items whose
					// IT_PARENT_KEY is one of those blobs.
					m_App.DataConn.SqlQuery("SELECT ITEM_KEY FROM ITEM" + sWHERE + " AND BOL1='1'", ds, "ITEM", Db.Index.ITEM_PARENTCHILD_TYPE_STATUS);
					if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
					{
						StringCollection coltBlobKey = new StringCollection();
						foreach (DataRow dr in ds.Tables[0].Rows)
						{
							coltBlobKey.Add(m_App.DataConn.SqlEncode(dr[0]));
						}

						// The batch size passed to GetFilterQueryFromKeyBatch is 1000 keys for
						// Access and int.MaxValue for other providers.
						int batchsize = (m_App.DataConn.DbType == Db.DbProvider.Access) ? 1000 : int.MaxValue;

						m_App.DataConn.SqlExec("UPDATE ITEM SET ITEMPROFILE_KEY2=" + m_App.DataConn.SqlEncode(ParentItem) +
							DornenoGlobal.GetFilterQueryFromKeyBatch(coltBlobKey, batchsize, "IT_PARENT_KEY", DornenoGlobal.FilterQueryOperator.Equal, " WHERE ")
							+ " AND ITEMPROFILE_KEY2=" + m_App.DataConn.SqlEncode(sOldBookKey) + " AND ITEM_DELETED IS NULL");
					}

				}

			}
			catch (Exception ex)
			{
				Trace.Write(ex);
				throw;
			}
		}

		/// <summary>
		/// Without a target key the moved items are placed first, taking sequence numbers 1, 2, 3
		/// and so on.
		/// </summary>
		public bool MoveChildItems(string[] sChildItemKeys, string sChildItemType)
		{
			return MoveChildItems(sChildItemKeys, string.Empty, sChildItemType);
		}


		/// <summary>
		/// Returns false when the target is not a child of this item, or when any exception occurs
		/// (traced, not rethrown). Otherwise it returns true after shifting siblings, reparenting
		/// the moved keys and deleting emptied former parents.
		/// </summary>
		public bool MoveChildItems(string[] sChildItemKeys, string sTargetKey, string sChildItemType)
		{
			try
			{
				// One timestamp is used for every update here and is passed to DeleteItem for
				// emptied parents, so all rows touched by a move share it.
				DateTime dtNow = DateTime.Now;
				string sTimeStamp = DornenoGlobal.TimestampString(dtNow);
				// iMoveBelow becomes the first sequence number given to moved items: 1 without a
				// target, or the target's IT_SEQUENCE plus one with a target.
				int iMoveBelow = 1;
				if (sTargetKey.Length > 0)
				{
					var sQuery = "SELECT IT_SEQUENCE, IT_PARENT_KEY FROM ITEM WHERE ITEM_KEY = " + Application.DataConn.SqlEncode(sTargetKey);
					DataRow drTarget = Application.DataConn.SqlFirstRow(sQuery);
					iMoveBelow = DornenoGlobal.ConvertNullToInt32(drTarget["IT_SEQUENCE"]);
					// The parent comparison ignores case. A target under another parent stops the
					// move before anything is written.
					if (string.Compare(DornenoGlobal.ConvertNullAndTrim(drTarget["IT_PARENT_KEY"]), this.ItemKey, true) != 0)
					{
						Trace.WriteLine("Specified target key is not a child item of the current item");
						return false;
					}
				}

				// Scan-to-scan mode needs all of these: this item is a blob, the moved type is
				// SCAN, there are at most 100 keys, and the DisplayContext flag is set. The 100
				// limit bounds the NOT IN list built below.
				bool bMoveScanToScanKey = this is IGaltaNiaBlob && sChildItemType == "SCAN" && sChildItemKeys.Length <= 100 && DornenoGlobal.ConvertNullToBool(this.DisplayContext["MoveScanToScanKey"]);


				// drag/drop a file into a scanbook, then drag/drop another file on top of the first into the same scanbook:
				// "MoveScanToScanKey = true" makes sure "the stretchy scanboxes" are left intact

				string
					sITEMSQL = "UPDATE ITEM SET IT_SEQUENCE = IT_SEQUENCE + "
								+ DornenoGlobal.ConvertNumToStr(sChildItemKeys.Length)
								+ ", ITEM_TIMESTAMP = '" + sTimeStamp + "'"
								+ " WHERE IT_PARENT_KEY = " + Application.DataConn.SqlEncode(ItemKey)
								+ " AND ITEMTYPE_KEY = " + Application.DataConn.SqlEncode(sChildItemType)
								+ " AND ITEM_DELETED IS NULL";

				// In this mode the moved keys are left out of the shift, so they are not bumped
				// along with their siblings. Null keys are encoded as empty strings.
				if (bMoveScanToScanKey)
				{
					string[] sEncodedChildKeys = new string[sChildItemKeys.Length];
					for (int k = 0; k < sChildItemKeys.Length; k++)
					{
						sEncodedChildKeys[k] = Application.DataConn.SqlEncode(sChildItemKeys[k] ?? string.Empty);
					}
					sITEMSQL += " AND ITEM_KEY NOT IN (" + String.Join(",", sEncodedChildKeys) + ")";
				}

				string
					sITEMRELSQL = "UPDATE ITEMREL SET SEQUENCE = SEQUENCE + "
									+ DornenoGlobal.ConvertNumToStr(sChildItemKeys.Length)
									+ " WHERE PARENT_KEY = " + Application.DataConn.SqlEncode(ItemKey)
									+ " AND CHILD_TYPE = " + Application.DataConn.SqlEncode(sChildItemType)
									+ " AND ITEMREL_DELETED IS NULL";
				// With a target, only siblings after it are shifted. Example: target at 4 and
				// three keys; siblings at 5 and 6 become 8 and 9, and the moved items get 5, 6 and
				// 7.
				if (sTargetKey.Length > 0)
				{
					sITEMSQL += " AND IT_SEQUENCE > " + DornenoGlobal.ConvertNumToStr(iMoveBelow);
					sITEMRELSQL += " AND SEQUENCE > " + DornenoGlobal.ConvertNumToStr(iMoveBelow);
					iMoveBelow++;
				}

				//increase sequencenumber of ALL child items with the same child type
				int iSequenceCount = Application.DataConn.SqlExec(sITEMSQL, Db.Index.ITEM_PARENTCHILD_TYPE_STATUS);
				// The returned row count decides the early exit. If no other scan shifted, the
				// moved scans keep their current parent and sequence.
				if (bMoveScanToScanKey && iSequenceCount == 0)//no existing scanbox to move, so we can stop here
				{
					return true;
				}
				// ITEMREL is shifted by the same amount with the same parent, type and position
				// filters, so both tables keep matching sequence numbers.
				Application.DataConn.SqlExec(sITEMRELSQL, Db.Index.ITEMREL_PARENTCHILD_TYPE);

				// This item is seeded into the set so it gets its lock reset and timestamp below.
				// The Hashtable keys remove duplicate former parents.
				var htParents = new Hashtable();
				htParents.Add(this.ItemKey, null);

				//assign new sequencenumbers to the moved items
				for (int i = 0; i < sChildItemKeys.Length; i++)
				{
					// Progress is reported before null keys are skipped, so the count covers every
					// entry. A skipped key still uses up its sequence slot, leaving a gap.
					WriteProgressToCallback(i + 1, sChildItemKeys.Length);
					if (sChildItemKeys[i] == null)
					{
						continue;
					}
					// The old parent must be read before the update below, which would otherwise
					// return this item.
					string sParentKey = Application.Item.GetItemParent(sChildItemKeys[i]);//get the current parent key for the item that has to move
					if (!htParents.ContainsKey(sParentKey))//for performance: store a list of parents so we can delete empty ones afterwards
					{
						htParents.Add(sParentKey, null);
					}
					int iNSeq = iMoveBelow + i;
					sITEMSQL = "UPDATE ITEM SET IT_PARENT_KEY = " + Application.DataConn.SqlEncode(ItemKey)
							+ ", IT_SEQUENCE = " + Application.DataConn.SqlEncode(iNSeq)
							+ ", ITEM_TIMESTAMP = " + Application.DataConn.SqlEncode(sTimeStamp)
							+ " WHERE ITEM_KEY = " + Application.DataConn.SqlEncode(sChildItemKeys[i]);

					// Only relation rows whose PARENT_TYPE is 'BLOB' are repointed; other relation
					// rows of the child keep their parent.
					sITEMRELSQL = "UPDATE ITEMREL SET PARENT_KEY = " + Application.DataConn.SqlEncode(ItemKey)
									+ ", SEQUENCE = " + Application.DataConn.SqlEncode(iNSeq)
									+ " WHERE CHILD_KEY = " + Application.DataConn.SqlEncode(sChildItemKeys[i])
										+ " AND PARENT_TYPE = 'BLOB' AND ITEMREL_DELETED IS NULL";

					Application.DataConn.SqlExec(sITEMSQL);
					Application.DataConn.SqlExec(sITEMRELSQL, Db.Index.ITEMREL_PARENTCHILD_KEY2_TYPE);

					// ProfileEngine caches the ItemParent value and in the case of a move
					// we don't want the old (cached) ItemParent value to survive the transaction
					string bogusCacheKey = sChildItemKeys[i] + ".ITEMPARENT";
					// The cached parent value is overwritten with the new parent, so later reads
					// in the same transaction see the move.
					m_App.Cache.InMemoryCache[bogusCacheKey] = this.ItemKey;
				}

				// now check the "ex-parents" and delete the ones that have no children left
				string[] sAllParents = new string[htParents.Count];
				htParents.Keys.CopyTo(sAllParents, 0);//make a string (==key) array from the hashtable to avoid that we disturb the for loop with our recursive DeleteItem call
				htParents = null;//release memory after use 'cause for big moves this will save some memory

				for (int i = 0; i < sAllParents.Length; i++)
				{
					string sParentToCheck = sAllParents[i];
					// Every parent, this item included, gets its lock data for the child type
					// reset and the shared timestamp.
					Application.Lock.ResetLockData(sParentToCheck, sChildItemType);
					Application.Item.SetItemTimeStamp(sParentToCheck, sTimeStamp);
					// Only former parents are deleted, compared without case, and only when no
					// children of the moved type remain. They are deleted with dtNow, so their
					// deletion time matches the move timestamp.
					if ((string.Compare(sParentToCheck, this.ItemKey, true) != 0) && (Application.Item.CountChildren(sParentToCheck, sChildItemType) == 0))
					{
						var sourceparentitem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sParentToCheck, Application);
						sourceparentitem.DeleteItem(dtNow);
					}
				}
				// The in-memory row gets the same timestamp that was written to the database.
				ItemDataRow["ITEM_TIMESTAMP"] = sTimeStamp;
				return true;

			}
			catch (Exception exc)
			{
				Trace.Write(exc);
			}
			return false;
		}

		/// <summary>
		/// Starts with an empty exclusion list, so every field is eligible for its plain default.
		/// </summary>
		public void UpdateDefaultFields(string sParentKey, bool bCopyFrom)
		{
			string sFieldsNotToBeCopied = string.Empty;
			UpdateDefaultFields(ref sFieldsNotToBeCopied, sParentKey, bCopyFrom);
		}

		/// <summary>
		/// Uses this item's FormFields profile. On return, sFieldsNotToBeCopied lists the fields
		/// filled by a macro or an autonumber, in the form "|A|B|".
		/// </summary>
		public void UpdateDefaultFields(ref string sFieldsNotToBeCopied, string sParentKey, bool bCopyFrom)
		{
			UpdateDefaultFields(ref sFieldsNotToBeCopied, sParentKey, bCopyFrom, FormFields);
		}

		/// <summary>
		/// Fills default values into ItemDataRow and applies fixed values for some parents and
		/// books. It recalculates math macros and saves only when GetUpdateSQL yields SQL. All
		/// exceptions are traced and swallowed.
		/// </summary>
		private void UpdateDefaultFields(ref string sFieldsNotToBeCopied, string sParentKey, bool bCopyFrom, DornenoProfile dpFormFields)
		{
			try
			{
				if (dpFormFields != null)
				{
					foreach (DornenoField formfield in dpFormFields)
					{
						// SEQUENCE is never given a default here.
						if (!formfield.Field.Equals("SEQUENCE"))
						{
							ProcessDefaultField(formfield, ref sFieldsNotToBeCopied, sParentKey, bCopyFrom);
						}
					}

					if (dpFormFields.MemoField != null)
					{
						// The memo default is applied only when it is non-empty, so an existing
						// memo is not cleared.
						string sMemoDefault = dpFormFields.MemoField.DefaultValue;
						if (sMemoDefault.Length > 0)
						{
							Memo = sMemoDefault;
						}
					}
				}

				// Personal reports get the current user's name, upper-cased, in TEXT2.
				if (ParentItem.Equals("RPTPERSONAL") && ItemType.Equals("REPORT"))
				{
					ItemDataRow["TEXT2"] = m_App.User.UserName.ToUpper();
				}

				if (ParentItem.Equals("USERMENU"))
				{
					ItemDataRow["NUM1"] = 0;
				}

				// In decision-making books, TEXT5 defaults to "Concept" only when blank, while
				// ITEMTYPE_KEY2 is always set to DMDOCUMENT.
				bool bDecisionMakingBook = Container.DecisionMakingDocumentBook;
				if (bDecisionMakingBook && DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT5"]).Length == 0)
				{
					ItemDataRow["TEXT5"] = "Concept";
				}
				if (bDecisionMakingBook)
				{
					ItemDataRow["ITEMTYPE_KEY2"] = "DMDOCUMENT";
				}

				// Math macros are recalculated before GetUpdateSQL, so computed values are part of
				// the saved changes.
				RecalcMathMacros(false);

				string sUpdateSQL = GetUpdateSQL();
				if (sUpdateSQL.Length > 0)
				{
					// With the ORM feature on, the row is copied into ItemUsingORM and saved
					// through it. The SQL string is then used only for the audit record.
					if (m_App.Config.FeatureEnabled(Feature.UseOrm, null))
					{
						m_App.DataConn.Orm.EntityConverter.DataRowToObject<Dorneno.EvdaBex.Orm.Model.Item>(ItemUsingORM, ItemDataRow);
						m_App.DataConn.Orm.Item.Update(ItemUsingORM);
					}
					else
					{
						m_App.DataConn.SqlExec(sUpdateSQL);
					}
					// Marks the row's current values as original after saving.
					ItemDataRow.AcceptChanges();

					if (ShouldAudit)
					{
						m_App.AuditRecord("ITEM", ItemKey, App.AuditType.Update, sUpdateSQL, Db.Index.NONE, string.Empty, true);
					}
				}
			}
			catch (Exception exc)
			{
				Trace.WriteLine(exc);
			}
		}

		/// <summary>
		/// Runs ProcessAfterCommitMacro for every form field except SEQUENCE, compared without
		/// case, unless math macros are disabled or there are no form fields. Errors are traced and
		/// swallowed.
		/// </summary>
		public void UpdateAfterCommitMacros()
		{
			try
			{
				if (!DisableMathMacros && FormFields != null)
				{
					foreach (DornenoField formfield in FormFields)
					{
						if (string.Compare(formfield.Field, "SEQUENCE", true) != 0)
						{
							ProcessAfterCommitMacro(formfield);
						}
					}
				}
			}
			catch (Exception exc)
			{
				Trace.WriteLine(exc);
			}
		}

		/// <summary>
		/// Evaluates a field's default macro after commit when the item is being moved and the
		/// default starts with %BOOKDATA, when the default neither starts nor ends with %, or when
		/// the field is unique. Example: "%FOLDER_COMPANY%" on a non-unique field outside a move is
		/// not evaluated. Returns the macro's result, true when nothing is evaluated, and false on
		/// exception.
		/// </summary>
		protected virtual bool ProcessAfterCommitMacro(DornenoField field)
		{
			bool result = true;
			string sDefaultValue = field.DefaultValue;
			bool bAddressLinked = DornenoGlobal.ConvertNullToBool(DisplayContext["ADDRESSLINKED"]);
			try
			{
				bool bMoveItem = DornenoGlobal.ConvertNullToBool(DisplayContext["MOVEITEM"]);
				if (field.DefaultIsMacro)
				{
					if ((bMoveItem && sDefaultValue.IndexOf("%BOOKDATA") == 0)
						|| (!sDefaultValue.StartsWith("%") && !sDefaultValue.EndsWith("%"))
						|| field.UniqueValue)
					{
						return new DornenoMacro(Application).EvalDefaultMacro(field, this, true);
					}
				}

				// Reached only when no macro was evaluated. Address-linked items with this default
				// get IGNOREMACRO set in DisplayContext.
				if (bAddressLinked && string.Compare(sDefaultValue, "%FOLDER_COMPANY%", true) == 0)
				{
					DisplayContext["IGNOREMACRO"] = true;
				}
			}
			catch (Exception exc)
			{
				Trace.WriteLine(exc);
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Applies one field's default in a fixed order: user-table fill, macro, autonumber, plain
		/// default, then dependent table levels. Fields handled by a macro or an autonumber are
		/// added to sFieldsNotToBeCopied, which blocks the plain default. Exceptions are traced and
		/// swallowed.
		/// </summary>
		protected virtual void ProcessDefaultField(DornenoField field, ref string sFieldsNotToBeCopied, string sParentKey, bool bCopyFrom)
		{
			try
			{
				string sDefaultValue = field.DefaultValue;

				// A mandatory, table-only, level-0 field with no default and not yet handled gets
				// the user's full name when its table's ITEMTYPE_KEY2 is USRINFO.
				if (sDefaultValue.Length == 0 && field.TableKey.Length > 0 && field.OnlyTableValues && field.Mandatory && field.TableLevel == 0
					&& sFieldsNotToBeCopied.IndexOf("|" + field.Field + "|") < 0)
				{
					string sTableItemType = Application.Item.GetItemType2(field.TableKey);
					if (sTableItemType.Length > 0 && sTableItemType.Equals("USRINFO"))
					{
						ItemDataRow[field.Field] = Application.User.FullName;
					}
				}

				// Macros are skipped when DisplayContext marks a join-now copy. A macro counts as
				// handled when it evaluates true, when the field has a math macro, or when
				// "(PROCESSED)" appears after the first character.
				if (field.DefaultIsMacro && !DornenoGlobal.ConvertNullToBool(DisplayContext["JOINNOWCREATECOPYOFITEM"]))
				{
					if (new DornenoMacro(Application).EvalDefaultMacro(field, this, false)
						|| field.HasMathMacro
						|| sDefaultValue.IndexOf("(PROCESSED)", StringComparison.InvariantCultureIgnoreCase) > 0)
					{
						// The list grows as "|A|" and then "|A|B|", so every entry is enclosed in
						// pipes.
						sFieldsNotToBeCopied = (sFieldsNotToBeCopied.Length > 0)
							? sFieldsNotToBeCopied + field.Field + "|"
							: "|" + field.Field + "|";

						if (field.TableKey.Length > 0 && field.TableLevel == 1)
						{
							ProcessSubTableLevelFields(field);
						}
					}
				}

				// An empty parent key falls back to ParentItem. With no parent at all, autonumbers
				// and plain defaults are skipped.
				if (sParentKey.Length == 0)
				{
					sParentKey = ParentItem;
				}

				if (sParentKey.Length > 0)
				{
					if (field.AutoNum && field.FieldType != App.FieldType.Date)
					{
						// The counter is kept per parent and per field under the lock key
						// "AUTONUM_" plus the field name.
						long lNewSequence = m_App.Lock.GetNewSequence(sParentKey, "AUTONUM_" + field.Field, m_App.User.UserName);
						int iDigits = 0;
						if (field.FieldType == App.FieldType.Text)
						{
							// sDefaultValue is passed by ref, so the text the number is appended
							// to is whatever GetAutonumDigits leaves in it.
							iDigits = Dorneno.DornenoApp.Lock.GetAutonumDigits(ref sDefaultValue);
						}

						if (field.FieldType == App.FieldType.Number)
						{
							sDefaultValue = lNewSequence.ToString();
						}
						else if (field.FieldType == App.FieldType.Text)
						{
							string sSequence = lNewSequence.ToString();
							if (iDigits < sSequence.Length)
							{
								iDigits = sSequence.Length;
							}
							// Width is at least the number's length, and any width below 3 becomes
							// 5. Example: width 2 with sequence 7 gives "00007"; width 4 with
							// 123456 gives "123456".
							if (iDigits < 3)
							{
								iDigits = 5;
							}
							string sPadded = new string('0', iDigits) + sSequence;
							sDefaultValue += sPadded.Substring(sPadded.Length - iDigits);
						}

						// Listing the autonumber field keeps the plain-default block below from
						// overwriting the number.
						sFieldsNotToBeCopied = (sFieldsNotToBeCopied.Length > 0)
							? sFieldsNotToBeCopied + field.Field + "|"
							: "|" + field.Field + "|";

						ItemDataRow[field.Field] = sDefaultValue;
					}

					// A plain default applies only when non-empty, without a math macro, and not
					// already listed as handled.
					if (sDefaultValue.Length > 0 && !field.HasMathMacro && sFieldsNotToBeCopied.IndexOf(field.Field + "|") == -1)
					{
						// A Number field whose default isn't numeric falls through to the next
						// branch and is written as text.
						if (field.FieldType == App.FieldType.Number && DornenoGlobal.IsNumeric(sDefaultValue))
						{
							ItemDataRow[field.Field] = DornenoGlobal.ConvertStrToNum(sDefaultValue);
						}
						else if (field.FieldType != App.FieldType.Date && !bCopyFrom && !sDefaultValue.StartsWith("%") && !sDefaultValue.EndsWith("%"))
						{
							if (string.Compare(field.Field, "ITEM_APPLIES_TO", true) == 0)
							{
								sDefaultValue = m_App.User.NormalizeItemAppliesToValue(sDefaultValue);
							}

							// A literal ANSWERTEMPLATE() default, compared without case and
							// unchanged by normalization, stores DBNull instead of the text.
							if (string.Compare(field.DefaultValue, sDefaultValue, true) == 0 && string.Compare(sDefaultValue, "ANSWERTEMPLATE()", true) == 0)
							{
								ItemDataRow[field.Field] = DBNull.Value;
							}
							else
							{
								ItemDataRow[field.Field] = sDefaultValue;
							}
						}
						else if (field.FieldType == App.FieldType.Date)
						{
							// DateTime.MinValue is treated as an unparsable date, and the field is
							// left as it is.
							DateTime dtDefault = DornenoDate.StringToDate(sDefaultValue);
							if (dtDefault != DateTime.MinValue)
							{
								ItemDataRow[field.Field] = dtDefault;
							}
						}
					}
				}

				// Non-macro level-1 table fields always fill their deeper levels. Macro fields do
				// so above only when the macro was handled.
				if (!field.DefaultIsMacro && field.TableKey.Length > 0 && field.TableLevel == 1)
				{
					ProcessSubTableLevelFields(field);
				}
			}
			catch (Exception exc)
			{
				Trace.WriteLine(exc);
			}
		}

		/// <summary>
		/// Starting from a level-1 table field's value, finds that value's key in the table and
		/// walks levels 2 and up in order. Each level's field is filled from the first TABLECON
		/// value under the previous key. Errors are traced and swallowed.
		/// </summary>
		private void ProcessSubTableLevelFields(DornenoField formfield)
		{
			try
			{
				if (formfield != null && formfield.TableKey.Length > 0 && formfield.TableLevel == 1)
				{
					string sValue = DornenoGlobal.ConvertNullAndTrim(ItemDataRow[formfield.Field]);
					if (sValue.Length > 0)
					{
						string sTableKey = formfield.TableKey;

						//collect the fields of the deeper table levels, ordered by level
						SortedList slLevelFields = new SortedList();
						for (int i = 0; i < FormFields.Count; i++)
						{
							if (string.Compare(FormFields[i].TableKey, sTableKey, true) == 0 && FormFields[i].TableLevel > 1)
							{
								slLevelFields.Add(FormFields[i].TableLevel, FormFields[i].Field);
							}
						}

						IGaltaNiaTable table = (IGaltaNiaTable)Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sTableKey, Application, "TABLE");
						string sValueKey = table.FindTableValueKey(string.Empty, 1, sValue);
						if (!string.IsNullOrEmpty(sValueKey))
						{
							for (int i = 0; i < slLevelFields.Count; i++)
							{
								int iLevel = (int)slLevelFields.GetKey(i);
								string sTableValue = table.GetFirstTableValue(sTableKey, "TABLECON", sValueKey, iLevel);
								// Values have the form "key|text". Example: "K2|North" sets the
								// level's field to "North", and the next level is looked up under
								// "K2". A value that is empty or has no pipe after its first
								// character ends the walk.
								if (sTableValue.Length <= 0 || sTableValue.IndexOf('|') <= 0)
								{
									break;
								}
								string[] sValueParts = sTableValue.Split('|');
								ItemDataRow[DornenoGlobal.ConvertNullAndTrim(slLevelFields[iLevel])] = sValueParts[1];
								sValueKey = sValueParts[0];
							}
						}
					}
				}
			}
			catch (Exception exc)
			{
				Trace.WriteLine(exc);
			}
		}


		/// <summary>
		/// The getter rewrites SEQUENCE to IT_SEQUENCE using the child type, while the setter
		/// stores the text unchanged.
		/// </summary>
		public virtual string OrderBy
		{
			get { return SequenceToItSequence(m_sOrderBy); }
			set { m_sOrderBy = value; }
		}

		protected string SequenceToItSequence(string sIn)
		{
			return SequenceToItSequence(sIn, m_sChildType);
		}


		/// <summary>
		/// A null input is returned as null. Expressions containing BOOKSEQUENCE are not rewritten.
		/// The second Replace undoes a doubled prefix, so "IT_SEQUENCE DESC" comes out unchanged.
		/// </summary>
		protected string SequenceToItSequence(string sIn, string sItemType)
		{
			if (sIn != null)
			{
				if (string.IsNullOrEmpty(sItemType) || MayUseItSequence(sItemType))
				{
					if (sIn.Length > 0 && sIn.IndexOf("BOOKSEQUENCE", StringComparison.InvariantCultureIgnoreCase) < 0)
					{
						sIn = sIn.Replace("SEQUENCE", "IT_SEQUENCE").Replace("IT_IT_SEQUENCE", "IT_SEQUENCE");
					}
				}
			}
			return sIn;
		}


		/// <summary>
		/// Decides whether items of a type are ordered by IT_SEQUENCE. Types not listed below
		/// qualify only when they appear in the pipe-delimited RootItemTypes.
		/// </summary>
		public bool MayUseItSequence(string sItemType)
		{
			bool result = false;

			switch (sItemType)
			{
			case "DOCUMENT":
				result = true;
					if (IsEmailItem)
					{
						// Email documents qualify only when neither profile key starts with EMAIL.
						// Both keys need at least five characters, or Substring throws.
						result = !ItemProfileKey.Substring(0, 5).Equals("EMAIL") && !ItemParentProfileKey.Substring(0, 5).Equals("EMAIL");
					}
					break;

				case "ADDRESS":
				case "FOLDER":
				case "SCAN":
				case "BLOB":
				case "LBCATALOG":
				case "FASTMENUBLOCK":
				case "ACTION":
				case "ADDRESSTYPE":
				case "STDTABS":
				case "FAVORITES":
					result = true;
					break;
				case "USRINFO":
					//Is the user stored in users or in a structure?
					result = ParentItem.Equals("USERMENU") || ParentItem.Equals("BEHEERMENU");
					break;
				case "CONTAINER":
					// Containers qualify when they are under a 32-character parent key not
					// starting with AB_ or EMAIL, under ONDERHOUDMENU, are placeholder books, or
					// are SYSTEMMENU or under it.
					result = (m_sParentItem.Length == 32) && !m_sParentItem.Substring(0,3).Equals("AB_") && !m_sParentItem.Substring(0, 5).Equals("EMAIL");
					result = result || (string.Compare(m_sParentItem, "ONDERHOUDMENU", true) == 0);
					if (!result && this is Dorneno.GaltaNia.IGaltaNiaContainer)
					{
						result = ((Dorneno.GaltaNia.IGaltaNiaContainer)this).IsPlaceHolderBook;
					}

					if (!result &&
					    (string.Compare(m_sParentItem, "SYSTEMMENU", true) == 0 ||
					     string.Compare(m_sItemKey, "SYSTEMMENU", true) == 0))
					{
						result = true;
					}
					break;

				case "REPORT":
					// Reports qualify when the parent or the item's own key starts with RPT,
					// compared with case.
					result = m_sParentItem.StartsWith("RPT") || m_sItemKey.StartsWith("RPT");
					break;

				case "TABLECON":
					// Under TABLEMENU the answer is true. Otherwise a 32-character parent without
					// MAILINGCODE, or the item key CONTACTMAILINGCODE, qualifies unless the
					// parent's type is CONTACT; all other cases stay false.
					if (string.Compare(m_sParentItem, "TABLEMENU", true) == 0)
					{
						result = true;
					}
					else
					{
						// remaining tableconstellations have been linked to the table definitions: tabledef.sequence must reflect table def in tab
						if ((m_sParentItem.Length == 32 && m_sParentItem.IndexOf("MAILINGCODE") < 0) ||
						    0 == string.Compare("CONTACTMAILINGCODE", m_sItemKey, true))
						{
							result = string.Compare(m_App.Item.GetItemType(m_sParentItem), "CONTACT", true) != 0;
						}
					}

					break;

				default:
					if (sItemType.Length > 0 && m_App.Item.RootItemTypes.IndexOf("|" + sItemType + "|") >= 0)
					{
						result = true;
					}
					break;
			}

			return result;
		}

		/// <summary>
		/// Deletes with the current time.
		/// </summary>
		public virtual void DeleteItem()
		{
			DeleteItem(DateTime.Now);
		}

		/// <summary>
		/// The date is converted once to an SQL literal, so every statement in the deletion carries
		/// the same value.
		/// </summary>
		public virtual void DeleteItem(DateTime dtDateOfDeletion)
		{
			string sqlEncodedDateTime = Application.DataConn.DateToSql(dtDateOfDeletion, true);
			DeleteItem(sqlEncodedDateTime);
		}

		/// <summary>
		/// The sqlDateTime parameter should be the sql encoded date and time of deletion. Use the DateTime overload if you are able to specify a DateTime object.
		/// </summary>
		/// <param name="sSqlEncodedDateTime"></param>
		/// <remarks>see Bug #109214</remarks>
		[Obsolete("DeleteItem with a string parameter is obsolete, use the overload with a DateTime parameter instead", false)]
		public virtual void DeleteItem(string sSqlEncodedDateTime)
		{
			// Removes child links and exclusive children first, then stamps the item and its
			// relations as deleted, releases counters and audits. Locked, missing or protected
			// items return without changes. Exceptions are traced and rethrown.
			try
			{
				if (!Locked())
				{

					if (!this.Exists)
					{
						Trace.WriteLine("Delete item called, but the item does not exist (" + ItemKey + ")");
						return;
					}

					// With DoNotAllowUnlinkFiles set, a non-scan blob is kept while its parent
					// exists undeleted and has a file main item type. BLOB items are cast to
					// IGaltaNiaBlob.
					if (this.ItemType == "BLOB" && m_App.Config.DoNotAllowUnlinkFiles
						&& !((IGaltaNiaBlob)this).IsScan)
					{
						string sParentKey = DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["IT_PARENT_KEY"]);
						if (!string.IsNullOrEmpty(sParentKey))
						{
							if (string.IsNullOrEmpty(m_App.Item.QueryField("ITEM_DELETED", sParentKey, false)))
							{
								string sParentItemType = m_App.Item.QueryField("ITEMTYPE_KEY", sParentKey);
								if (m_App.FileMainItemTypes.IndexOf("|" + sParentItemType + "|") >= 0)
								{
									Trace.WriteLine(string.Format("Blocked attempt to delete file {0} from non-deleted {1} {2}", this.ItemKey, sParentItemType.ToLower(), sParentKey), "WARNING");
									return;
								}
							}
						}
					}

					#region "First delete the links from the relation table with the childtype FOLDER
					// Without delete rights the method returns before anything, exclusive
					// documents included, has been removed.
					if (string.Compare(this.ItemType, "FOLDER", true) == 0 || this.InheritFolderItemType)
					{
						//before deleting any exclusive documents, first check for delete rights
						if (!UserHasDeleteRights())
						{
							return;
						}

						// *** MANDATORY TO *** 
						// This removes EXCLUSIVE DOCUMENTS .. 
						// since documents are specified for removal they will be removed
						// from both the ItemRel as well as the Item tables. Then the below
						// call will switch its attention to the FOLDERS DOCUMENTS and not find
						// anything to remove. 
						// Consequently the items will become inaccessible because the ItemRel record did not die..

						DeleteExclusiveLinkedChildren(sSqlEncodedDateTime, "DOCUMENT");
					}

					#endregion

					#region "First delete the links from the relation table with the childtype WORKFLOW"
					// Items of workflow main types lose their linked workflows when workflow is
					// enabled, and their linked activities otherwise.
					if (Application.WorkflowMainItemTypes.IndexOf("|" + this.ItemType + "|") >= 0)
					{
						if (Application.Config.UseWorkflow)
						{
							RemoveLinkedWorkflows();
						}
						else
						{
							RemoveLinkedActivities();
						}

					}

					#endregion

					// Exclusive BLOB children are removed for every item type.
					DeleteExclusiveLinkedChildren(sSqlEncodedDateTime, "BLOB");

					#region "Remove exclusive documents links for all valid child custom item types"
					// Exclusive children of each related custom item type are removed as well.
					foreach (string itemtype in m_App.Item.GetValidRelItemTypes((this.ItemType)).Split('|'))
					{
						if (itemtype.Length > 0 && m_App.Item.IsRelatedCustomItemType(itemtype))
						{
							DeleteExclusiveLinkedChildren(sSqlEncodedDateTime, itemtype);
						}
					}

					#endregion

					//delete all contained imgblob items as well (Record Management)
					DeleteImgBlobChildren(sSqlEncodedDateTime);

					#region "UNLINKS any linked items to the item being deleted"
					RaiseUnLinkEventForRelatedItems();
					#endregion

					// The parent's timestamp is touched before the item is marked deleted.
					Application.Item.SetItemTimeStamp(ParentItem);
					string sItemKey = m_App.DataConn.SqlEncode(this.ItemKey);
					string ITEMSQL = "UPDATE ITEM SET ITEM_DELETED=" + sSqlEncodedDateTime
						+ " WHERE ITEM_KEY=" + sItemKey + " AND ITEM_DELETED IS NULL";
					string ITEMRELSQL1 = "UPDATE ITEMREL SET ITEMREL_DELETED=" + sSqlEncodedDateTime
						+ " WHERE CHILD_KEY=" + sItemKey + " AND ITEMREL_DELETED IS NULL";
					string ITEMRELSQL2 = "UPDATE ITEMREL SET ITEMREL_DELETED=" + sSqlEncodedDateTime
						+ " WHERE PARENT_KEY=" + sItemKey + " AND ITEMREL_DELETED IS NULL";
					// ADMINCONTREL rows are removed outright rather than stamped, and the undo
					// statements below do not restore them.
					m_App.DataConn.SqlExec("DELETE FROM ADMINCONTREL WHERE REL_KEY = " + sItemKey);

					// The undo statements clear only rows stamped with this exact timestamp, so
					// rows deleted earlier at another time stay deleted.
					if (Application.DataConn.UndoTransactionInProgress)
					{
						string sSql = "UPDATE ITEM SET ITEM_DELETED = NULL WHERE ITEM_KEY=" + sItemKey + " AND ITEM_DELETED = " + sSqlEncodedDateTime;
						Application.DataConn.AppendUndoTransaction(sSql);

						sSql = "UPDATE ITEMREL SET ITEMREL_DELETED = NULL WHERE CHILD_KEY=" + sItemKey + " AND ITEMREL_DELETED = " + sSqlEncodedDateTime;
						Application.DataConn.AppendUndoTransaction(sSql);

						sSql = "UPDATE ITEMREL SET ITEMREL_DELETED = NULL WHERE PARENT_KEY=" + sItemKey + " AND ITEMREL_DELETED = " + sSqlEncodedDateTime;
						Application.DataConn.AppendUndoTransaction(sSql);
					}

					// The DELETE event is raised before the ITEM update runs.
					m_App.ItemEvent("DELETE", this.ItemType, this.ItemKey, this.ParentItem);
					#region "Check for Unlink Fields"

					string[] sRelChildKeys1 = null;
					string[] sRelChildKeys2 = null;
					string[] sRelChildKeys3 = null;
					string[] sRelParentKeys = null;

					// Unlink handling runs only when the update changed a row, which excludes an
					// item already marked deleted. Inside an undo transaction it is skipped.
					if (Application.DataConn.SqlExec(ITEMSQL) > 0)
					{
						DeleteExternalSearchIndex();
						if ("|ADDRESS|FOLDER|DOCUMENT|".IndexOf("|" + this.ItemType + "|") >= 0)
						{
							if (!Application.DataConn.UndoTransactionInProgress)
							{
								string sRelType = string.Empty;
								string sLinkedBackType = string.Empty;
								switch (this.ItemType)
								{
									case "ADDRESS":
										sRelType = "ADDRESSDOC1";
										sLinkedBackType = "ADDRESSFOLD";
										break;
									case "FOLDER":
										sRelType = "FOLDERDOC1";
										sLinkedBackType = "FOLDERFOLD";
										break;
									case "DOCUMENT":
										sRelType = "FOLDERDOC1";
										// Relation keys are gathered before ITEMREL is stamped, so
										// they can still be audited and timestamped afterwards.
										sRelChildKeys1 = GetItemRelKeys("FOLDER", "FOLDERDOC1", false);
										sRelChildKeys2 = GetItemRelKeys("ADDRESS", "ADDRESSDOC1", false);
										sRelChildKeys3 = GetRelItemKeys("FOLDER", "FOLDERDOC1", false);
										break;
								}

								// For DOCUMENT items sLinkedBackType stays empty, so the back-link
								// lookup below uses an empty relation type.
								var documentItems = GetRelatedDocumentItems();
								if (documentItems != null)
								{
									sRelParentKeys = GetItemRelKeys("DOCUMENT", sRelType, true);
									foreach (Dorneno.GaltaNia.GaltaNia.RelatedDocument item in documentItems)
									{
										ClearUnlinkFields(item.ItemKey, sRelType, false, "", "");
									}
								}
								string[] sBackLinkedKeys = GetRelItemKeys("FOLDER", sLinkedBackType, true);
								if (sBackLinkedKeys != null)
								{
									foreach (string sItem in sBackLinkedKeys)
									{
										ClearUnlinkFields(sItem, sLinkedBackType, false, "", "");
									}
								}
							}
						}
					}
					#endregion

					// Child-side and parent-side audits run only when their relation updates
					// changed rows.
					if (Application.DataConn.SqlExec(ITEMRELSQL1) > 0)
					{
						if (sRelChildKeys2 != null && sRelChildKeys2.Length > 0)
						{
							AuditUnlinkRelatedItemAfterDelete(sRelChildKeys2);
						}

						if (sRelChildKeys1 != null && sRelChildKeys1.Length > 0)
						{
							AuditUnlinkRelatedItemAfterDelete(sRelChildKeys1);
						}
					}
					if (Application.DataConn.SqlExec(ITEMRELSQL2) > 0)
					{
						if (sRelParentKeys != null && sRelParentKeys.Length > 0)
							AuditUnlinkRelatedItemAfterDelete(sRelParentKeys);
					}

					if (sRelChildKeys3 != null && sRelChildKeys3.Length > 0)
					{
						foreach (string childItem in sRelChildKeys3)
						{
							m_App.Item.SetItemTimeStamp(childItem);
						}
					}
					#region "Seq Nums"

					// When the flag is set, the item's IT_SEQUENCE is passed to
					// DecrementLockValue; otherwise 0 is passed.
					bool bReleaseSeqNum = DornenoGlobal.ConvertNullToBool(DisplayContext["ReleaseSequenceNumofDeletedItem"]);

					string parentForDeletion = ParentItem;
					string lockKeyForDeletion = ItemType;
					// In hierarchical books, main item types decrement the per-parent counter
					// first. Then the GLOBALNUM counter under the root book is decremented.
					if (m_App.MainItemTypes.IndexOf("|" + lockKeyForDeletion.ToUpper() + "|") >= 0 && Container.IsHierarchicalBook)
					{
						parentForDeletion = Container.HierarchicalRootBookKey;
						Application.Lock.DecrementLockValue(ParentItem, lockKeyForDeletion, string.Empty, Dorneno.EvdaBex.DornenoGlobal.ConvertNullToInt64(bReleaseSeqNum ? this.ItemDataRow["IT_SEQUENCE"] : 0));
						//new system-wide globalnum for each object type, rather then per folder/add/doc:
						lockKeyForDeletion = "GLOBALNUM";
					}
					if (!string.IsNullOrEmpty(parentForDeletion))
					{
						Application.Lock.DecrementLockValue(parentForDeletion, lockKeyForDeletion, string.Empty, Dorneno.EvdaBex.DornenoGlobal.ConvertNullToInt64(bReleaseSeqNum ? this.ItemDataRow["IT_SEQUENCE"] : 0));

						// Deleting a blob also decrements the counter on the folder linked to its
						// parent through FOLDERDOC1, always with 0.
						if (string.Compare(ItemType, "BLOB", true) == 0)
						{
							string sFolderKey = Application.Item.GetRelParentKey(parentForDeletion, "FOLDER", "FOLDERDOC1");
							if (!string.IsNullOrEmpty(sFolderKey))
							{
								Application.Lock.DecrementLockValue(sFolderKey, lockKeyForDeletion, string.Empty, 0);
							}
						}
					}

					//frees up autonums
					foreach (DornenoField formfield in this.FormFields)
					{
						// Each autonumber field's counter under ParentItem is decremented,
						// matching the "AUTONUM_" keys used when values were assigned.
						if (formfield.AutoNum)
						{
							Application.Lock.DecrementLockValue(ParentItem, "AUTONUM_" + formfield.Field, string.Empty, Dorneno.EvdaBex.DornenoGlobal.ConvertNullToInt64(bReleaseSeqNum ? this.ItemDataRow["IT_SEQUENCE"] : 0));
						}
					}
					#endregion

					// The admin app uses the bulk audit data store; all other apps write an Unlink
					// audit record for the item.
					if (m_App.IsAdminApp)
					{
						// Use new faster audit functionality to make Container item inline audit faster, will effect
						// login times for users still logging in after somebody else in the same container has logged in
						m_App.Audit.Data.AddAuditData("ITEMTYPE_KEY|PARENT_KEY", this.ItemType + "|" + this.ParentItem, "DELETEITEM", this.ItemKey);
					}
					else
					{
						m_App.AuditRecord("ITEM", this.ItemKey, App.AuditType.Unlink, string.Empty, Db.Index.NONE, string.Empty, true);
					}
					// Cached data and item state are reset before linked items' math macros are
					// recalculated.
					CacheReset();
					Reset();
					RecalcMathMacrosForLinkedItemsOnDelete();
				}
				else
				{
					Trace.WriteLine("Ztc item " + ItemKey + " can not be deleted");
				}
			}
			catch (Exception exc)
			{
				Trace.Write(exc);
				throw;
			}

		}
	}
}
