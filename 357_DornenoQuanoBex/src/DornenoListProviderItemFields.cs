/*
 * Builds the admin list of an item profile's field settings. GetProfile declares the list's
 * columns, with some widths taken from GetFieldDisplayWidth according to the user's language, and
 * GetData assembles the rows. GetData loads the profile's field table, decorates each row through
 * FillTableDesc, adds rows for item columns the profile lacks, then fills INFO tooltips. For a
 * fixed list of item types it then runs SetDefaultValues, which also writes corrections to
 * ITEMFIELD in the database, and CheckTableSettings, which adds a SPECIAL column of bracketed
 * field-name tokens per row. SortField supplies the sort order, adding a secondary sequence key
 * for the two show flags.
 */
namespace Dorneno.QuanoBex
{
	using Dorneno.EvdaBex;
	using Dorneno.EvdaBex.Ztc;
	using System;
	using System.Data;
	using System.Diagnostics;
	using GaltaNiaContainer = Dorneno.GaltaNias.OGaltaNiaContainer;

	/// <summary>
	/// Declaration of class <c>DornenoListProviderItemFields</c>, inherited from <see cref="DornenoListProvider" />.
	/// Is used to fill a list on which the user can edit/view item profile fields.
	/// </summary>
	internal class DornenoListProviderItemFields : DornenoListProvider
	{
		#region Public Functions

		/// <summary>
		/// Function <c>GetProfile</c> returns the columns that are shown in the list of item profile fields.
		/// </summary>
		/// <returns>Array of <c>FieldInfo</c> describing the columns.</returns>
		internal override FieldInfo[] GetProfile()
		{
			// Each FieldInfo's first argument names the list column and the fourth names the data
			// field it is bound to. The two match everywhere except TABLE_KEY_DESC and
			// TABLE_LEVEL_DESC, which display the descriptions GetData adds but are bound to
			// TABLE_KEY and TABLE_LEVEL. The language-dependent widths are computed on every call,
			// so they follow m_App.User.Language at the moment the profile is requested.
			return new FieldInfo[]
			{
				new FieldInfo("FIELD", Resources.LoadString("LIST_COLUMNHEADER_ITEMFIELDS_FIELD"), "", "FIELD", 20, 15),
				new FieldInfo("INFO", Resources.LoadString("LIST_COLUMNHEADER_ITEMFIELDS_INFO"), "[IF]", "INFO", 5, 2),
				new FieldInfo("DESCRIPTION", Resources.LoadString("LIST_COLUMNHEADER_ITEMFIELDS_DESCRIPTION"), "[EDIT]", "DESCRIPTION", 200, 35),
				new FieldInfo("USED_LEN", Resources.LoadString("LIST_COLUMNHEADER_ITEMFIELDS_USED_LEN"), "[NUM][EDIT]", "USED_LEN", 3, 9),
				new FieldInfo("SHOW_IN_FORM", Resources.LoadString("LIST_COLUMNHEADER_ITEMFIELDS_SHOW_IN_FORM"), "[BF][EDIT]", "SHOW_IN_FORM", 3, GetFieldDisplayWidth("SHOW_IN_FORM")),
				new FieldInfo("SHOW_IN_LIST", Resources.LoadString("LIST_COLUMNHEADER_ITEMFIELDS_SHOW_IN_LIST"), "[BF][EDIT]", "SHOW_IN_LIST", 3, GetFieldDisplayWidth("SHOW_IN_LIST")),
				new FieldInfo("FORM_SEQUENCE", Resources.LoadString("LIST_COLUMNHEADER_ITEMFIELDS_FORM_SEQUENCE"), "[NUM][EDIT]", "FORM_SEQUENCE", 3, GetFieldDisplayWidth("FORM_SEQUENCE")),
				new FieldInfo("LIST_SEQUENCE", Resources.LoadString("LIST_COLUMNHEADER_ITEMFIELDS_LIST_SEQUENCE"), "[NUM][EDIT]", "LIST_SEQUENCE", 3, GetFieldDisplayWidth("LIST_SEQUENCE")),
				new FieldInfo("DISPLAY_WIDTH_FORM", Resources.LoadString("LIST_COLUMNHEADER_ITEMFIELDS_DISPLAY_WIDTH_FORM"), "[NUM][EDIT]", "DISPLAY_WIDTH_FORM", 3, GetFieldDisplayWidth("DISPLAY_WIDTH_FORM")),
				new FieldInfo("DISPLAY_WIDTH_LIST", Resources.LoadString("LIST_COLUMNHEADER_ITEMFIELDS_DISPLAY_WIDTH_LIST"), "[NUM][EDIT]", "DISPLAY_WIDTH_LIST", 3, GetFieldDisplayWidth("DISPLAY_WIDTH_LIST")),
				new FieldInfo("TABLE_KEY_DESC", Resources.LoadString("LIST_COLUMNHEADER_ITEMFIELDS_TABLE_KEY_DESC"), "[DROPDOWN:TABLEMENU][EDIT][LINK]", "TABLE_KEY", 255, 40),
				new FieldInfo("TABLE_LEVEL_DESC", Resources.LoadString("LIST_COLUMNHEADER_ITEMFIELDS_TABLE_LEVEL_DESC"), "[DROPDOWN:TABLEMENU][TABLELEVEL:2][LEVELLIST:TABLE_KEY_DESC][EDIT]", "TABLE_LEVEL", 255, 40),
				new FieldInfo("TABLEVALUES", Resources.LoadString("LIST_COLUMNHEADER_ITEMFIELDS_TABLEVALUES"), "[BF][EDIT]", "TABLEVALUES", 3, GetFieldDisplayWidth("TABLEVALUES")),
				new FieldInfo("DEFAULTVALUE", Resources.LoadString("LIST_COLUMNHEADER_ITEMFIELDS_DEFAULTVALUE"), "[EDIT]", "DEFAULTVALUE", 250, 40),
				new FieldInfo("DEFAULT_IS_MACRO", Resources.LoadString("LIST_COLUMNHEADER_ITEMFIELDS_DEFAULT_IS_MACRO"), "[BF][EDIT]", "DEFAULT_IS_MACRO", 3, 6),
				new FieldInfo("MANDATORY", Resources.LoadString("LIST_COLUMNHEADER_ITEMFIELDS_MANDATORY"), "[BF][EDIT]", "MANDATORY", 3, 10),
				new FieldInfo("MANDATORY_MACRO", Resources.LoadString("LIST_COLUMNHEADER_ITEMFIELDS_MANDATORY_MACRO"), "[EDIT]", "MANDATORY_MACRO", 250, 40),
				new FieldInfo("INPUTMASK", Resources.LoadString("LIST_COLUMNHEADER_ITEMFIELDS_INPUTMASK"), "[EDIT]", "INPUTMASK", 200, 40),
				new FieldInfo("AUTONUM", Resources.LoadString("LIST_COLUMNHEADER_ITEMFIELDS_AUTONUM"), "[BF][EDIT]", "AUTONUM", 3, 12),
				new FieldInfo("UNIQUEVALUE", Resources.LoadString("LIST_COLUMNHEADER_ITEMFIELDS_UNIQUEVALUE"), "[BF][EDIT]", "UNIQUEVALUE", 3, 12),
				new FieldInfo("READONLY", Resources.LoadString("LIST_COLUMNHEADER_ITEMFIELDS_READONLY"), "[BF][EDIT]", "READONLY", 3, 10),
				new FieldInfo("MAX_ONE_TABLEVALUE", Resources.LoadString("LIST_COLUMNHEADER_ITEMFIELDS_MAX_ONE_TABLEVALUE"), "[BF][EDIT]", "MAX_ONE_TABLEVALUE", 3, 15),
				new FieldInfo("USENEWTABLE", Resources.LoadString("LIST_COLUMNHEADER_ITEMFIELDS_USENEWTABLE"), "[BF][EDIT]", "USENEWTABLE", 3, 12),
				new FieldInfo("LIMITED_ENTRY", Resources.LoadString("LIST_COLUMNHEADER_ITEMFIELDS_LIMITED_ENTRY"), "[BF][EDIT]", "LIMITED_ENTRY", 3, 12),
				new FieldInfo("TOOLTIPTEXT", Resources.LoadString("LIST_COLUMNHEADER_ITEMFIELDS_TOOLTIPTEXT"), "[EDIT]", "TOOLTIPTEXT", 200, 35),
				new FieldInfo("FIELDMAP", Resources.LoadString("LIST_COLUMNHEADER_ITEMFIELDS_FIELDMAP"), "[EDIT]", "FIELDMAP", 200, 35),
				new FieldInfo("SHOW_AS_LINK", Resources.LoadString("LIST_COLUMNHEADER_ITEMFIELDS_SHOW_AS_LINK"), "[BF][EDIT]", "SHOW_AS_LINK", 3, 12)
			};
		}

		/// <summary>
		/// Function <c>GetFieldDisplayWidth</c> is used to determine the correct width of a column,
		/// depending on the current language and the widest text in the column.
		/// </summary>
		/// <param name="sFieldName">Name of the column.</param>
		/// <returns>A number equal to the maximum length of the text in the column, depending on the selected language.</returns>
		public int GetFieldDisplayWidth(string sFieldName)
		{
			// Stays 0 for any name outside the cases below and for any language that is not
			// tested, so a caller gets 0 rather than an error. For example, SHOW_IN_FORM with
			// language "ES" returns 0.
			int ret = 0;

			// The name is upper-cased, so "show_in_form" matches like "SHOW_IN_FORM". A null name
			// throws NullReferenceException here, since this method has no try block. The language
			// comparisons below are case-sensitive, so "fr" does not match "FR".
			switch (sFieldName.ToUpper())
			{
				case "SHOW_IN_FORM":
				case "SHOW_IN_LIST":
				case "LIST_SEQUENCE":
				case "FORM_SEQUENCE":
				case "DISPLAY_WIDTH_FORM":
				case "DISPLAY_WIDTH_LIST":
					// The six sequence, width and show-flag columns share one width per language:
					// FR 7, NL 9, DE 13, EN 9.
					if (m_App.User.Language == "FR")
					{
						ret = 7;
					}
					else if (m_App.User.Language == "NL")
					{
						ret = 9;
					}
					else if (m_App.User.Language == "DE")
					{
						ret = 13;
					}
					else if (m_App.User.Language == "EN")
					{
						ret = 9;
					}
					break;
				// Two independent checks give 11 for NL or EN; FR, DE and all other languages fall
				// through with 0.
				case "TABLEVALUES":
					if (m_App.User.Language == "NL")
					{
						ret = 11;
					}
					if (m_App.User.Language == "EN")
					{
						ret = 11;
					}
					break;
				// An empty name matches this case explicitly and returns 0, the same result as an
				// unknown name.
				case "":
					break;
			}
			return ret;
		}

		#endregion

		#region Methods

		/// <summary>
		/// This function returns a list of all ITEM profile fields that can be edited.
		/// </summary>
		/// <returns>Instance of <c>DataTable</c> that is filled with all ITEM profile fields.</returns>
		public override DataTable GetData()
		{
			string sItemProfileKey;
			string sField;
			string[] arrItemFields = null;
			string strFieldList = string.Empty;
			string sItemProfileLanguage;
			bool bShowInactiveFields;
			DataRow dr;
			DataTable dt;
			DataSet dsItem;
			MissingSchemaAction action;
			DornenoProfile profile = null;
			int priorityFieldsStartNumber = -1;
			string profileType = string.Empty;

			try
			{
				dsItem = new DataSet();
				// The parameters are positional: 0 is the profile key and 1 is the language used
				// for descriptions and tooltips. Parameter 2 is a flag converted to bool; it feeds
				// profile.ShowActiveFields and, when false, also enables adding the missing item
				// columns below.
				sItemProfileKey = this.GetParameter(0);
				sItemProfileLanguage = this.GetParameter(1);
				bShowInactiveFields = DornenoGlobal.ConvertNullToBool(this.GetParameter(2));

				// This sets a flag on the shared application object and nothing here resets it, so
				// it stays true for any later code using m_App.
				m_App.IsAdminApp = true;

				profile = new DornenoProfile(m_App, sItemProfileKey, DornenoProfile.ProfileType.Admin);
				profile.ShowActiveFields = bShowInactiveFields;
				profile.Language = sItemProfileLanguage;
				profile.ShownInAdmin = true;

				// After Load, ProfileDataTable holds one row per profile field. A null table makes
				// GetData return null without any further work.
				profile.Load(true);
				profileType = profile.ItemType.Trim();
				if (profile.ProfileDataTable != null)
				{
					dt = profile.ProfileDataTable;

					// DataColumn.DefaultValue only affects rows created after it is set. Rows
					// already loaded keep their stored LIMITED_ENTRY, while rows added to dt later
					// start at "1".
					if (dt.Columns.Contains("LIMITED_ENTRY"))
					{
						dt.Columns["LIMITED_ENTRY"].DefaultValue = "1";
					}

					// make some extra translated fields just for displaying in the admin module
					// it will be inserted on save.
					dt.Columns.Add("TABLE_KEY_DESC", typeof(string));
					// Both description columns must exist before the row loop, because
					// FillTableDesc writes them. If the loaded table already had either column,
					// Add throws and the catch makes GetData return null.
					dt.Columns.Add("TABLE_LEVEL_DESC", typeof(string));

					// ItemFields is read as a comma-separated list; spaces are stripped, MEMO is
					// appended when absent, and the result is upper-cased to compare with the
					// upper-cased FIELD values. The MEMO test is a substring search, so a list
					// that already contains, say, MEMO2 gets no extra MEMO.
					string itemFields = m_App.Item.ItemFields.Replace(" ", "");
					if (itemFields.IndexOf("MEMO") == -1)
					{
						itemFields = itemFields + ",MEMO";
					}
					arrItemFields = itemFields.ToUpper().Split(',');

					// After this loop arrItemFields holds only item columns that have no profile
					// row, because the matched entries are blanked. Example: list
					// "TEXT1,TEXT2,MEMO" with profile rows text1 and MEMO leaves "", "TEXT2", "".
					// Array.IndexOf blanks the first match only, so a name listed twice keeps one
					// copy.
					foreach (DataRow drField in dt.Rows)
					{
						this.FillTableDesc(drField);
						// FIELD is trimmed and upper-cased in the row itself. The case-sensitive
						// field switches in CheckTableSettings depend on this.
						drField["FIELD"] = DornenoGlobal.ConvertNullAndTrim(drField["FIELD"]).ToUpper();
						sField = drField["FIELD"].ToString();
						// what if the field has a translated name?
						sField = DornenoGlobal.TranslateItemField(sField);

						int index = Array.IndexOf(arrItemFields, sField);
						if (index > -1)
						{
							arrItemFields[index] = string.Empty;
						}
					}

					// Missing item columns are added only when the flag is false; when it is true
					// the list shows the profile's own rows alone.
					if (bShowInactiveFields == false)
					{
						// get a list of the fields that are missing and add them
						for (int i = 0; i < arrItemFields.Length; i++)
						{
							if (arrItemFields[i].Length > 0)
							{
								// Only non-blank entries, meaning columns not yet in the profile,
								// go into the select list.
								DornenoGlobal.AddFieldToFieldList(ref strFieldList, arrItemFields[i]);
							}
						}

						// do a dummy query to get the fieldnames + types, and generate/insert the unused ones
						action = m_App.DataConn.MissingSchemaAction;
						// AddWithKey makes the fill add schema details to the DataSet, including
						// each column's MaxLength, which becomes the field length below. The rows
						// returned are never read; only the column schema is used.
						m_App.DataConn.MissingSchemaAction = MissingSchemaAction.AddWithKey;
						try
						{
							m_App.DataConn.SqlQuery("SELECT " + strFieldList + " FROM ITEM WHERE ITEM_KEY='DUMMY'", dsItem, "ITEM");
						}
						finally
						{
							// The finally restores the connection's previous setting even when the
							// query throws, because the connection object is shared through m_App.
							m_App.DataConn.MissingSchemaAction = action;
						}

						dr = null;
						priorityFieldsStartNumber = profile.AutoGeneratedFieldNo;

						for (int i = 0; i < dsItem.Tables[0].Columns.Count; i++)
						{
							DataColumn dc = dsItem.Tables[0].Columns[i];
							if (string.Compare(dc.ColumnName, "STRING_KEY", true) == 0
								|| string.Compare(dc.ColumnName, "MEMO", true) == 0)
							{
								continue;
							}

							// StartsWith is case-sensitive and catches every uppercase name
							// beginning with IT, such as ITEM_KEY or ITEM_DELETED. The one
							// exception is IT_SEQUENCE, which is kept and mapped next.
							if (dc.ColumnName.StartsWith("IT")
								&& string.Compare(dc.ColumnName, "IT_SEQUENCE", true) != 0)
							{
								continue;
							}

							// IT_SEQUENCE is added under the field name SEQUENCE with its column's
							// length; every other kept column is added under its own name.
							if (string.Compare(dc.ColumnName, "IT_SEQUENCE", true) == 0)
							{
								// hardcoded switch between IT_SEQUENCE and SEQUENCE
								dr = QuanoBexGlobal.AddDefaultItemField(dt, "SEQUENCE", dc.MaxLength);
							}
							else
							{
								dr = QuanoBexGlobal.AddDefaultItemField(dt, dc.ColumnName, dc.MaxLength);
							}
							// Only rows actually returned by AddDefaultItemField get the profile
							// key and the generated key.
							if (dr != null)
							{
								dr["ITEMPROFILE_KEY"] = sItemProfileKey;
								dr["ITEMFIELD_KEY"] = "AUTOGENERATED" + priorityFieldsStartNumber.ToString();
							}
							priorityFieldsStartNumber++;
						}
					}

					this.FillFieldInfoTips(sItemProfileKey, profileType, dt, sItemProfileLanguage);

					// Extra configuration only for documents and folders
					if ("|FOLDER|DOCUMENT|CONTACT|ADDRESS|WORKFLOWLINKINSTANCE|ACTIVITY|USRINFO|BLOB|CONTAINER|LBCATALOG|ITEMREL_EXTENSION|SCAN|".IndexOf("|" + profileType + "|") >= 0)
					{
						// SetDefaultValues runs first because it may change values that
						// CheckTableSettings can then overwrite, such as MANDATORY, TABLEVALUES
						// and MAX_ONE_TABLEVALUE. CheckTableSettings is the step that adds the
						// SPECIAL column.
						SetDefaultValues(sItemProfileKey, profileType, dt);
						CheckTableSettings(sItemProfileKey, profileType, dt, IsZTCSharedCasetypeProfile);
					}

					// DefaultView.ToTable returns a new table holding the rows as the view
					// presents them; that copy is what gets passed to
					// GetDataTableWithChangesToBePreserved.
					return this.GetDataTableWithChangesToBePreserved(dt.DefaultView.ToTable());
				}
				else
				{
					return null;
				}
			}
			catch (Exception ex)
			{
				// Any exception in the steps above is traced and GetData returns null, the same
				// result as a profile with no data table.
				Trace.WriteLine(ex);
			}
			return null;
		}

		/// <summary>
		/// Function <c>FillTableDesc</c>, fills the field TABLE_KEY_DESC, that appears on the detail
		/// screen of an item profile, with for example the value 'Users'. This field only appears on item profiles of the
		/// profile FIELD. The field we fill is a non-existing field and is only used to display information
		/// on the detail screen.
		/// </summary>
		/// <param name="dr">Instance of DataRow to insert new data into.</param>
		private void FillTableDesc(DataRow dr)
		{
			string sTableKey;
			int iTableLevel = 1;
			DataRow drTemp;
			string sQ;
			bool bHasLevelDescription = false;

			try
			{
				// Rows without a TABLE_KEY get no descriptions, so both description columns stay
				// null.
				sTableKey = DornenoGlobal.ConvertNullAndTrim(dr["TABLE_KEY"]);

				if (sTableKey.Length > 0)
				{
					// Three built-in keys get a localized resource text instead of a database
					// lookup. Their description is a one-pair XML string holding the key and the
					// XML-encoded text.
					if (sTableKey == "USERMENU")
					{
						string strXmlTemp = "<KEY_VALUE_PAIRS><KEY_VALUE_PAIR KEY='" + sTableKey + "'  VALUE='" +
							DornenoGlobal.XmlEncode(DornenoGlobal.ConvertNullAndTrim(Resources.LoadString("ITEMFIELD_USERMENU"))) + "' /></KEY_VALUE_PAIRS>";
						dr["TABLE_KEY_DESC"] = strXmlTemp;
					}
					else if (sTableKey == "USERROLE")
					{
						string strXmlTemp = "<KEY_VALUE_PAIRS><KEY_VALUE_PAIR KEY='" + sTableKey + "'  VALUE='" +
							DornenoGlobal.XmlEncode(DornenoGlobal.ConvertNullAndTrim(Resources.LoadString("MENU_PROC_MANAGEMENT_USERROLES"))) + "' /></KEY_VALUE_PAIRS>";
						dr["TABLE_KEY_DESC"] = strXmlTemp;
					}
					else if (sTableKey == "ORGANIZATIONALUNIT")
					{
						string strXmlTemp = "<KEY_VALUE_PAIRS><KEY_VALUE_PAIR KEY='" + sTableKey + "'  VALUE='" +
						DornenoGlobal.XmlEncode(DornenoGlobal.ConvertNullAndTrim(Resources.LoadString("MENU_USER_MANAGEMENT_ORGANIZATIONALUNIT"))) + "' /></KEY_VALUE_PAIRS>";
						dr["TABLE_KEY_DESC"] = strXmlTemp;
					}
					else
					{
						// TABLE_LEVEL defaults to 1 when empty. A non-empty value is converted
						// through ConvertStrToNum, so "3" gives 3.
						if (DornenoGlobal.ConvertNullAndTrim(dr["TABLE_LEVEL"]).Length > 0)
						{
							iTableLevel = Convert.ToInt32(DornenoGlobal.ConvertStrToNum(DornenoGlobal.ConvertNullAndTrim(dr["TABLE_LEVEL"])));
						}

						// The second column selected depends on the level. Level 3 gives "SELECT
						// TEXT1 , TEXT3", levels 1 and 2 both read TEXT2, and a level of 0 or
						// below selects TEXT1 alone.
						sQ = "SELECT TEXT1 ";
						if (iTableLevel > 1)
						{
							sQ = sQ + ", TEXT" + iTableLevel.ToString();
						}
						else if (iTableLevel == 1)
						{
							sQ = sQ + ", TEXT2";
						}
						// The table is the ITEM row whose ITEM_KEY equals the table key, with
						// deleted items excluded. When no such row is found, both descriptions
						// stay unset.
						sQ = sQ + " FROM ITEM WHERE ITEM_KEY=" + m_App.DataConn.SqlEncode(sTableKey) + " AND ITEM_DELETED IS NULL";

						drTemp = m_App.DataConn.SqlFirstRow(sQ);

						if (drTemp != null)
						{
							string strXmlTemp = "<KEY_VALUE_PAIRS><KEY_VALUE_PAIR KEY='" + sTableKey + "'  VALUE='" +
								DornenoGlobal.XmlEncode(DornenoGlobal.ConvertNullAndTrim(drTemp["TEXT1"])) + "' /></KEY_VALUE_PAIRS>";

							dr["TABLE_KEY_DESC"] = strXmlTemp;

							if (iTableLevel >= 1)
							{
								// Uses the same column rule as the query; with a level of 0 or
								// below this check is skipped and no level description is written.
								// Example: level 1 with TEXT2 "Region" gives TABLE_LEVEL_DESC "1 -
								// Region", while an empty TEXT2 leaves it unset.
								bHasLevelDescription = DornenoGlobal.ConvertNullAndTrim(drTemp["TEXT" + (iTableLevel == 1 ? "2" : iTableLevel.ToString()) + ""]).Length > 0;
							}

							if (bHasLevelDescription)
							{
								dr["TABLE_LEVEL_DESC"] = iTableLevel.ToString() + " - " + DornenoGlobal.ConvertNullAndTrim(drTemp["TEXT" + (iTableLevel == 1 ? "2" : iTableLevel.ToString()) + ""]);
							}
						}
					}
				}
			}
			catch (Exception exc)
			{
				// A failed lookup is only traced. The row keeps whatever description was set
				// before the failure, and GetData's loop continues with the next row.
				Trace.Write(exc);
			}
		}

		/// <summary>
		/// Function <c>FillFieldInfoTips</c> fills datatable with itemfield description which are used as tooltip on ItemProfile detailform
		/// </summary>
		/// <param name="sItemProfileKey">Profile key</param>
		/// <param name="sItemProfileType">Profile type</param>
		/// <param name="dtFields">Datatable with fields</param>
		private void FillFieldInfoTips(string sItemProfileKey, string sItemProfileType, DataTable dtFields, string sProfileLanguage)
		{
			string sFieldInfoKey;

			try
			{
				// INFO is added only when missing, so repeated calls on the same table do not
				// throw.
				if (dtFields.Columns.Contains("INFO") == false)
				{
					dtFields.Columns.Add("INFO", typeof(string));
				}

				if (sItemProfileType.Length > 0)
				{
					// All custom item types share one tooltip key prefix, CUSTOMITEMTYPE. The
					// reassignment changes only the local parameter.
					if (m_App.Item.IsCustomItemType(sItemProfileType) == true)
					{
						sItemProfileType = "CUSTOMITEMTYPE";
					}
				}

				foreach (DataRow dr in dtFields.Rows)
				{
					// The key is the type, an underscore and FIELD: a DOCUMENT row for TEXT1 looks
					// up DOCUMENT_TEXT1 in the requested language, and an empty type gives _TEXT1.
					sFieldInfoKey = sItemProfileType + "_" + DornenoGlobal.ConvertNullAndTrim(dr["FIELD"]);
					dr["INFO"] = DornenoGlobal.ConvertNullAndTrim(Resources.LoadFieldInfo(sFieldInfoKey, sProfileLanguage));
				}

				dtFields.AcceptChanges();
			}
			catch (Exception exc)
			{
				Trace.WriteLine(exc);
			}
		}

		/// <summary>
		/// Function <c>CheckTableSettings</c> correct table settings due to casetype setup and specials.
		/// </summary>
		/// <param name="sItemProfileKey">Itemprofile key</param>
		/// <param name="sItemProfileType">Itemprofile type</param>
		/// <param name="dt">Datatable with fields</param>
		/// <param name="bSharedCaseType">Itemprofile is shared casetype</param>
		private void CheckTableSettings(string sItemProfileKey, string sItemProfileType, DataTable dt, bool bSharedCaseType = false)
		{
			string sField = string.Empty;
			string sSpecial;

			try
			{
				// Add throws if SPECIAL already exists, and the catch then skips the whole method,
				// so it can run only once per table.
				dt.Columns.Add("SPECIAL", typeof(string));

				foreach (DataRow dr in dt.Rows)
				{
					sField = DornenoGlobal.ConvertNullAndTrim(dr["FIELD"]);

					// SPECIAL is rebuilt for every row: first set by type and field in the switch,
					// then extended by the generic rules after it. Its value lists bracketed field
					// names, such as "[SHOW_IN_FORM]|[LIMITED_ENTRY]". The later rules test tokens
					// with Contains, so a token is found whether or not a pipe precedes it.
					dr["SPECIAL"] = string.Empty;

					// Both levels of switch compare case-sensitively: the type must match exactly,
					// and FIELD has already been upper-cased by GetData.
					switch (sItemProfileType)
					{
						case "WORKFLOWLINKINSTANCE":
							// This comparison is case-insensitive and runs before the inner
							// switch. If the configured field is also one of the names listed
							// below, the inner switch replaces SPECIAL.
							if (string.Compare(sField, m_App.Config.WorkflowExtensionField, true) == 0)
							{
								dr["SPECIAL"] = "[SHOW_IN_FORM]|[SHOW_IN_LIST]|[LIMITED_ENTRY]";
							}

							switch (sField) /* PriorityFields */
							{
								case "TEXT3":
								case "TEXT6":
									// Besides being marked, these two fields have DEFAULTVALUE
									// cleared and DEFAULT_IS_MACRO set to 0. This happens in the
									// row only; nothing is written to the database here.
									dr["SPECIAL"] = "[SHOW_IN_FORM]|[TABLE_KEY]|[TABLEVALUES]|[MAX_ONE_TABLEVALUE]|[DEFAULTVALUE]|[DEFAULT_IS_MACRO]";
									dr["DEFAULTVALUE"] = string.Empty;
									dr["DEFAULT_IS_MACRO"] = 0;
									break;
								case "TEXT7":
									dr["SPECIAL"] = "[SHOW_IN_FORM]|[MAX_ONE_TABLEVALUE]|[TABLEVALUES]|[MANDATORY]|[LIMITED_ENTRY]";
									break;
								case "TEXT5":
								case "DATE2":
									dr["SPECIAL"] = "[SHOW_IN_FORM]|[LIMITED_ENTRY][DEFAULT_IS_MACRO][DEFAULTVALUE]";
									dr["DEFAULTVALUE"] = string.Empty;
									dr["DEFAULT_IS_MACRO"] = "0";
									break;
								case "DATE1":
								case "DATE3":
								case "SUBJECT1":
									dr["SPECIAL"] = "[SHOW_IN_FORM]|[LIMITED_ENTRY]";
									break;
								case "URL":
								case "NUM1":
								case "NUM2":
								case "NUM3":
								case "NUM5":
								case "BOL1":
								case "BOL8":
								case "BOL9":
								case "BOL10":
								case "TEXT8":
								case "TEXT9":
								case "PROCESSED":
								case "BOL7":
									dr["SPECIAL"] = "[SHOW_IN_FORM]|[SHOW_IN_LIST]|[LIMITED_ENTRY]";
									break;
								case "MARK":
									dr["SPECIAL"] = "[SHOW_IN_FORM]|[SHOW_IN_LIST]|[TABLE_KEY]|[TABLEVALUES]|[LIMITED_ENTRY]|[MANDATORY]|[AUTONUM]|[READONLY]";
									break;
								case "PHONE3":
									dr["SPECIAL"] = "[SHOW_IN_FORM]|[SHOW_IN_LIST]";
									break;
								default:
									break;
							}
							break;
						case "DOCUMENT":
							switch (sField)
							{
								case "ITEM_APPLIES_TO":
									dr["SPECIAL"] = "[TABLE_KEY]|[TABLEVALUES]|[AUTONUM]|[UNIQUEVALUE]|[MAX_ONE_TABLEVALUE]|[USENEWTABLE]";
									break;
								case "URL":
									// For URL the list applies only when bSharedCaseType is true,
									// and GetData passes IsZTCSharedCasetypeProfile for it.
									if (bSharedCaseType)
									{
										dr["SPECIAL"] = "[TABLE_KEY]|[MANDATORY]|[SHOW_IN_FORM]|[FORM_SEQUENCE]|[READONLY]";
									}
									break;
								case "SALUTATION":
									// IsDecisionMakingBookProfile builds the profile and each of
									// its linked containers, so it is evaluated only for the
									// SALUTATION row.
									if (IsDecisionMakingBookProfile(sItemProfileKey))
									{
										dr["SPECIAL"] = "[TABLE_KEY]|[MANDATORY]|[SHOW_IN_FORM]|[SHOW_IN_LIST]|[FORM_SEQUENCE]|[READONLY]|[MAX_ONE_TABLEVALUE]|[TABLEVALUES]";
									}
									break;
								default:
									break;
							}
							break;
						case "ADDRESS":
						case "FOLDER":
							switch (sField)
							{
								case "ITEM_APPLIES_TO":
									dr["SPECIAL"] = "[TABLE_KEY]|[TABLEVALUES]|[AUTONUM]|[UNIQUEVALUE]|[MAX_ONE_TABLEVALUE]|[USENEWTABLE]";
									break;
								case "URL":
									if (bSharedCaseType)
									{
										dr["SPECIAL"] = "[TABLE_KEY]|[MANDATORY]|[SHOW_IN_FORM]|[FORM_SEQUENCE]|[READONLY]";
									}
									break;
								case "SALUTATION":
									// Follows the same pattern as DOCUMENT, but the check is
									// IsZtcCasetype and its list omits SHOW_IN_LIST.
									if (IsZtcCasetype(sItemProfileKey))
									{
										dr["SPECIAL"] = "[TABLE_KEY]|[MANDATORY]|[SHOW_IN_FORM]|[FORM_SEQUENCE]|[READONLY]|[MAX_ONE_TABLEVALUE]|[TABLEVALUES]";
									}
									break;
								default:
									break;
							}
							break;
						case "SCAN":
							switch (sField)
							{
								case "ITEM_APPLIES_TO":
									dr["SPECIAL"] = "[TABLE_KEY]|[TABLEVALUES]|[AUTONUM]|[UNIQUEVALUE]|[MAX_ONE_TABLEVALUE]|[USENEWTABLE]";
									break;
								default:
									break;
							}
							break;
						case "BLOB":
							// Every BLOB profile except HTMLEMAILINGDEF gets these per-field
							// lists. TIFFDEF gets them too, and then also runs the block below.
							if (sItemProfileKey != "HTMLEMAILINGDEF")
							{
								switch (sField)
								{
									case "SUBJECT1":
										dr["SPECIAL"] = "[SHOW_IN_FORM]|[TABLE_KEY]|[TABLEVALUES]|[DEFAULT_IS_MACRO]";
										break;
									case "SUBJECT2":
										dr["SPECIAL"] = "[SHOW_IN_FORM]|[TABLE_KEY]|[TABLEVALUES]|[DEFAULTVALUE]|[DEFAULT_IS_MACRO]|[READONLY]|[AUTONUM]";
										break;
									case "TEXT6":
										dr["SPECIAL"] = "[SHOW_IN_FORM]|[TABLE_KEY]|[TABLEVALUES]|[DEFAULTVALUE]|[DEFAULT_IS_MACRO]|[READONLY]|[AUTONUM]";
										break;
									case "TEXT7":
										dr["SPECIAL"] = "[SHOW_IN_FORM]|[TABLE_KEY]|[TABLEVALUES]";
										break;
									case "TEXT8":
										dr["SPECIAL"] = "[TABLE_KEY]|[TABLEVALUES]|[DEFAULTVALUE]|[DEFAULT_IS_MACRO]";
										break;
									case "ITEM_APPLIES_TO":
										dr["SPECIAL"] = "[TABLE_KEY]|[TABLEVALUES]|[AUTONUM]|[UNIQUEVALUE]|[MAX_ONE_TABLEVALUE]|[USENEWTABLE]";
										break;
									default:
										break;
								}
							}
							// For TIFFDEF, the listed numeric and boolean fields get the long list
							// appended directly to any existing SPECIAL. Other fields matching the
							// configured file size, hash or hash algorithm field have SPECIAL
							// replaced with "[SHOW_IN_FORM]|[SHOW_IN_LIST]".
							if (string.Compare(sItemProfileKey, "TIFFDEF", true) == 0)
							{
								switch (sField)
								{
									case "NUM1":
									case "NUM2":
									case "NUM3":
									case "NUM4":
									case "BOL1":
									case "BOL2":
									case "BOL8":
										dr["SPECIAL"] = dr["SPECIAL"] + "[USED_LEN]|[DESCRIPTION]|[TOOLTIPTEXT]|[SHOW_IN_FORM]|[DISPLAY_WIDTH_FORM]|[FORM_SEQUENCE]|[SHOW_IN_LIST]|[DISPLAY_WIDTH_LIST]|[LIST_SEQUENCE]|[TABLE_KEY]|[MAX_ONE_TABLEVALUE]|[TABLEVALUES]|[USENEWTABLE]|[DEFAULTVALUE]|[DEFAULT_IS_MACRO]|[AUTONUM]|[MANDATORY]|[READONLY]|[UNIQUEVALUE]|[LIMITED_ENTRY]";
										break;
									default:
										if (string.Compare(sField, m_App.Config.FileSizeField, true) == 0 ||
												string.Compare(sField, m_App.Config.FileHashField, true) == 0 ||
													string.Compare(sField, m_App.Config.FileHashAlgorithmField, true) == 0)
										{
											dr["SPECIAL"] = "[SHOW_IN_FORM]|[SHOW_IN_LIST]";
										}
										break;
								}
							}
							break;
						case "ACTIVITY":
							switch (sField)
							{
								case "TEXT8":
									dr["SPECIAL"] = "[SHOW_IN_FORM]|[TABLE_KEY]|[TABLEVALUES][MAX_ONE_TABLEVALUE]";
									break;
								case "MARK":
									dr["SPECIAL"] = "[SHOW_IN_FORM]|[TABLE_KEY]|[TABLEVALUES]|[MANDATORY]";
									break;
								case "BOL3":
									dr["SPECIAL"] = "[SHOW_IN_FORM]|[TABLE_KEY]|[MANDATORY]";
									break;
								case "BOL2":
								case "BOL4":
								case "NUM1":
								case "NUM2":
								case "NUM3":
								case "NUM4":
								case "DATE1":
								case "DATE2":
								case "DATE3":
									dr["SPECIAL"] = "[TABLE_KEY]|[TABLEVALUES]";
									break;
								case "DATE4":
									dr["SPECIAL"] = "[SHOW_IN_FORM]|[SHOW_IN_LIST]|[TABLE_KEY]|[TABLEVALUES]|[DEFAULTVALUE]|[DEFAULT_IS_MACRO]|[READONLY]";
									break;
								case "COMPANY":
								case "TEXT5":
								case "TEXT9":
									dr["SPECIAL"] = "[TABLE_KEY]|[TABLEVALUES]|[READONLY]";
									break;
								default:
									break;
							}
							break;
						case "USRINFO":
							switch (sField)
							{
								case "BOL1":
								case "BOL3":
								case "BOL4":
								case "BOL5":
								case "BOL6":
								case "BOL7":
								case "NUM1":
								case "NUM2":
								case "NUM3":
								case "NUM4":
								case "NUM5":
								case "TEXT2":
								case "TEXT6":
								case "TEXT7":
								case "TEXT8":
								case "TEXT9":
									dr["SPECIAL"] = "[SHOW_IN_FORM]|[TABLE_KEY]|[TABLEVALUES]|[LIMITED_ENTRY]";
									break;
								default:
									break;
							}
							break;
						case "CONTACT":
							// item fields
							switch (sField)
							{
								case "BOL1":
									dr["SPECIAL"] = "[SHOW_IN_FORM]";
									break;
								case "ITEM_APPLIES_TO":
									dr["SPECIAL"] = "[TABLE_KEY]|[TABLEVALUES]|[AUTONUM]|[UNIQUEVALUE]|[MAX_ONE_TABLEVALUE]|[USENEWTABLE]";
									break;
								default:
									break;
							}
							break;
						default:
							break;
					}

					sSpecial = string.Empty;

					if (dr.Table.Columns.Contains("MANDATORY_MACRO") &&
						(DornenoGlobal.ConvertNullAndTrim(dr["MANDATORY_MACRO"]).Length > 0))
					{
						// A non-empty mandatory macro clears the plain MANDATORY flag in the row.
						dr["MANDATORY"] = '0';
					}

					// USERMENU and USERROLE keys force TABLEVALUES to 1 and add its token once.
					// ORGANIZATIONALUNIT is not in this list, so it falls through to the next
					// rule.
					if ("|USERMENU|USERROLE|".IndexOf("|" + DornenoGlobal.ConvertNullAndTrim(dr["TABLE_KEY"]) + "|") >= 0)
					{
						sSpecial = DornenoGlobal.ConvertNullAndTrim(dr["SPECIAL"]);
						if (sSpecial.Length > 0)
						{
							if (!sSpecial.Contains("[TABLEVALUES]"))
							{
								sSpecial += "|[TABLEVALUES]";
							}
						}
						else
						{
							sSpecial = "[TABLEVALUES]";
						}
						dr["SPECIAL"] = sSpecial;
						dr["TABLEVALUES"] = "1";
					}
					else if ((DornenoGlobal.ConvertNullAndTrim(dr["TABLE_KEY"]).Length > 0) &&
							 (DornenoGlobal.ConvertNullToInt32(dr["TABLE_LEVEL"]) > 0))
					{
						// Any other table key with a positive TABLE_LEVEL forces
						// MAX_ONE_TABLEVALUE and TABLEVALUES to 1 and ensures both tokens are
						// present. Example: "[SHOW_IN_FORM]" becomes
						// "[SHOW_IN_FORM]|[MAX_ONE_TABLEVALUE]|[TABLEVALUES]".
						sSpecial = DornenoGlobal.ConvertNullAndTrim(dr["SPECIAL"]);
						if (sSpecial.Length > 0)
						{
							if (!sSpecial.Contains("[MAX_ONE_TABLEVALUE]"))
							{
								sSpecial += "|[MAX_ONE_TABLEVALUE]";
							}

							if (!sSpecial.Contains("[TABLEVALUES]"))
							{
								sSpecial += "|[TABLEVALUES]";
							}
						}
						else
						{
							sSpecial = "[MAX_ONE_TABLEVALUE]|[TABLEVALUES]";
						}
						dr["SPECIAL"] = sSpecial;
						dr["MAX_ONE_TABLEVALUE"] = "1";
						dr["TABLEVALUES"] = "1";
					}

					// Date and boolean fields get five more tokens, each appended only if absent.
					// An empty SPECIAL is replaced by the full list of five.
					if (IsDateOrBooleanField(sField))
					{
						sSpecial = DornenoGlobal.ConvertNullAndTrim(dr["SPECIAL"]);
						if (sSpecial.Length > 0)
						{
							if (!sSpecial.Contains("[TABLE_KEY]"))
							{
								sSpecial += "|[TABLE_KEY]";
							}

							if (!sSpecial.Contains("[TABLE_LEVEL]"))
							{
								sSpecial += "|[TABLE_LEVEL]";
							}

							if (!sSpecial.Contains("[MAX_ONE_TABLEVALUE]"))
							{
								sSpecial += "|[MAX_ONE_TABLEVALUE]";
							}

							if (!sSpecial.Contains("[USENEWTABLE]"))
							{
								sSpecial += "|[USENEWTABLE]";
							}

							if (!sSpecial.Contains("[INPUTMASK]"))
							{
								sSpecial += "|[INPUTMASK]";
							}
						}
						else
						{
							sSpecial = "[TABLE_KEY]|[TABLE_LEVEL]|[MAX_ONE_TABLEVALUE]|[USENEWTABLE]|[INPUTMASK]";
						}
						dr["SPECIAL"] = sSpecial;
					}

					// Any row whose tokens include TABLE_KEY also gets TABLE_LEVEL. For example,
					// "[TABLE_KEY]|[TABLEVALUES]" becomes
					// "[TABLE_KEY]|[TABLEVALUES]|[TABLE_LEVEL]".
					sSpecial = DornenoGlobal.ConvertNullAndTrim(dr["SPECIAL"]);
					if ((sSpecial.Length > 0) && (sSpecial.IndexOf("[TABLE_KEY]") > -1) && (sSpecial.IndexOf("[TABLE_LEVEL]") < 0))
					{
						dr["SPECIAL"] = sSpecial + "|[TABLE_LEVEL]";
					}
				}
			}
			catch (Exception e)
			{
				// Only the message is traced. Rows processed before the failure keep their SPECIAL
				// values, and later rows stay unset.
				Trace.WriteLine(e.Message);
			}
		}

		/// <summary>
		/// This function determines if the ItemProfile assigned to another itemtype (folder) is used as
		/// as shared casetype
		/// </summary>
		/// <param name="sItemProfileKey">ItemProfile key under test</param>
		/// <returns>Returns true if the ItemProfile is part of another ItemProfile</returns>
		private bool IsZtcCasetype(string sItemProfileKey)
		{
			bool isZtcCasetype = false;
			try
			{
				DornenoProfile itemProfile = new DornenoProfile(m_App, sItemProfileKey, DornenoProfile.ProfileType.Admin);
				if (itemProfile != null)
				{
					// ItemType must equal "FOLDER" exactly, case-sensitively; any other type
					// returns false without reading containers.
					if (String.Compare(itemProfile.ItemType, "FOLDER") == 0)
					{
						System.Collections.Generic.List<string> containerList = itemProfile.GetLinkedContainers();

						if (containerList != null)
						{
							if (containerList.Count > 0)
							{
								for (int i = 0; i < containerList.Count; i++)
								{
									// Each linked container key is trimmed and opened. The first
									// container for which ZtcCommon.GetZtcCaseTypeInfo returns
									// info on its MetaDataItem ends the loop with true.
									GaltaNiaContainer item = new GaltaNiaContainer(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(containerList[i]), m_App);
									if (item != null)
									{
										Dorneno.EvdaBex.Ztc.ZtcInfo info = Dorneno.EvdaBex.Ztc.ZtcCommon.GetZtcCaseTypeInfo(item.MetaDataItem);
										if (info != null)
										{
											isZtcCasetype = true;
											break;
										}
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception is traced and the result reached so far is returned, which is
				// false unless a match was already found.
				Trace.WriteLine(ex);
			}
			return isZtcCasetype;
		}

		/// <summary>
		/// This function determines if the ItemProfile assigned to another itemtype (container) is used as
		/// a decision making document book
		/// </summary>
		/// <param name="sItemProfileKey">ItemProfile key under test</param>
		/// <returns>Returns true if the ItemProfile is part of another ItemProfile</returns>
		private bool IsDecisionMakingBookProfile(string sItemProfileKey)
		{
			bool decisionMakingBookProfile = false;
			try
			{
				DornenoProfile itemProfile = new DornenoProfile(m_App, sItemProfileKey, DornenoProfile.ProfileType.Admin);
				if (itemProfile != null)
				{
					// Mirrors IsZtcCasetype, but for DOCUMENT profiles. Each container is tested
					// on its DecisionMakingDocumentBook property, and the first true one ends the
					// search.
					if (String.Compare(itemProfile.ItemType, "DOCUMENT") == 0)
					{
						System.Collections.Generic.List<string> containerList = itemProfile.GetLinkedContainers();

						if (containerList != null)
						{
							if (containerList.Count > 0)
							{
								for (int i = 0; i < containerList.Count; i++)
								{
									GaltaNiaContainer item = new GaltaNiaContainer(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(containerList[i]), m_App);
									if (item != null)
									{
										if (item.DecisionMakingDocumentBook)
										{
											decisionMakingBookProfile = true;
											break;
										}
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Errors count as false, so a failure leaves the SALUTATION row without its
				// special list.
				Trace.WriteLine(ex);
			}
			return decisionMakingBookProfile;
		}

		/// <summary>
		/// This function determines if the field name is a default date or boolean field
		/// </summary>
		/// <param name="sFieldName">Field name to test</param>
		/// <returns>Returns true if the field name is default date or boolean field</returns>
		private bool IsDateOrBooleanField(string sFieldName)
		{
			try
			{
				// The DATE and BOL prefix tests are case-sensitive, while the four named fields
				// are not. So "DATE4" and "BOL10" are true, "date4" is false, and "processed" is
				// true.
				if (sFieldName.StartsWith("DATE") ||
					String.Compare(sFieldName, "DOCUMENT_DATE", true) == 0 ||
					String.Compare(sFieldName, "RECEIVED_DATE", true) == 0 ||
					sFieldName.StartsWith("BOL") ||
					String.Compare(sFieldName, "PROCESSED", true) == 0 ||
					String.Compare(sFieldName, "ARCHIVED", true) == 0)
				{
					return true;
				}
				return false;
			}
			catch (Exception e)
			{
				// A null name throws on StartsWith and lands here, which gives false.
				Trace.WriteLine(e.Message);
			}
			return false;
		}

		/// <summary>
		/// This function sets special default values for special fieldnames
		/// </summary>
		/// <param name="sItemProfileKey">Current profile key</param>
		/// <param name="sItemProfileType">Current profile item type</param>
		/// <param name="dt">Datatable with all the fields for the profile</param>
		private void SetDefaultValues(string sItemProfileKey, string sItemProfileType, DataTable dt)
		{
			string sField = string.Empty;
			string sQ = string.Empty;

			try
			{
				foreach (DataRow dr in dt.Rows)
				{
					// sQ is reset for each row, so a previous row's statement is never reused.
					sField = DornenoGlobal.ConvertNullAndTrim(dr["FIELD"]);
					sQ = string.Empty;
					switch (sItemProfileType)
					{
						case "WORKFLOWLINKINSTANCE":
							switch (sField.ToUpper())
							{
								case "TEXT7": /* IsAction */
									// DBNull.ToString() is empty, so a null flag does not equal
									// "0" and does not trigger the update. Only an explicit "0" in
									// any of the three flags does.
									if ((string.Compare(dr["MANDATORY"].ToString(), "0") == 0) ||
										(string.Compare(dr["TABLEVALUES"].ToString(), "0") == 0) ||
										(string.Compare(dr["MAX_ONE_TABLEVALUE"].ToString(), "0") == 0))
									{
										sQ = "UPDATE ITEMFIELD SET MANDATORY='1', TABLEVALUES='1', MAX_ONE_TABLEVALUE='1' WHERE ITEMPROFILE_KEY=" + m_App.DataConn.SqlEncode(sItemProfileKey) + " AND FIELD=" + m_App.DataConn.SqlEncode(sField);
										if (m_App.DataConn.SqlExec(sQ) > 0)
										{
											dr["MANDATORY"] = "1";
											dr["TABLEVALUES"] = "1";
											dr["MAX_ONE_TABLEVALUE"] = "1";
										}
									}
									break;
								case "MARK": /* Subject Casetype Priority */
									// Unlike the other cases, the row is set first and the
									// update's result is not checked.
									if (string.Compare(DornenoGlobal.ConvertNullAndTrim(dr["LIMITED_ENTRY"]), "0") == 0)
									{
										dr["LIMITED_ENTRY"] = "1";
										m_App.DataConn.SqlExec("UPDATE ITEMFIELD SET LIMITED_ENTRY ='1' WHERE ITEMPROFILE_KEY=" + m_App.DataConn.SqlEncode(sItemProfileKey) + " AND FIELD=" + m_App.DataConn.SqlEncode(sField));
									}
									break;
								default:
									break;
							}
							break;
						case "ACTIVITY":
							if (sField.ToUpper() == "COMPANY" && string.Compare(dr["READONLY"].ToString(), "0") == 0)
							{
								sQ = "UPDATE ITEMFIELD SET READONLY='1' WHERE ITEMPROFILE_KEY=" + m_App.DataConn.SqlEncode(sItemProfileKey) + " AND FIELD=" + m_App.DataConn.SqlEncode(sField);
								if (m_App.DataConn.SqlExec(sQ) > 0)
								{
									dr["READONLY"] = "1";
								}
							}
							break;
						case "CONTACT":
							// Here the trigger is the boolean conversion of SHOW_IN_FORM, and the
							// correction hides BOL1 from the form.
							if (sField.ToUpper() == "BOL1" && DornenoGlobal.ConvertNullToBool(dr["SHOW_IN_FORM"]))
							{
								sQ = "UPDATE ITEMFIELD SET SHOW_IN_FORM='0' WHERE ITEMPROFILE_KEY=" + m_App.DataConn.SqlEncode(sItemProfileKey) + " AND FIELD=" + m_App.DataConn.SqlEncode(sField);
								if (m_App.DataConn.SqlExec(sQ) > 0)
								{
									dr["SHOW_IN_FORM"] = "0";
								}
							}
							break;
						default:
							break;
					}

					// item fields
					if (sField.ToUpper() == "CONFIDENTIALITY" && !DornenoGlobal.ConvertNullToBool(dr["SHOW_IN_FORM"]))
					{
						dr["USED_LEN"] = "50";
						dr["DISPLAY_WIDTH_FORM"] = "20";
						dr["DISPLAY_WIDTH_LIST"] = "20";
					}
				}

				if ("|ACTIVITY|WORKFLOWLINKINSTANCE|".Contains("|" + sItemProfileType + "|"))
				{
					// WORKFLOWLINKINSTANCE targets TEXT3 and ACTIVITY targets TEXT8. Only the
					// first matching row is changed, both in memory and in ITEMFIELD, and Select
					// returns an empty array when nothing matches.
					DataRow[] foundRows = dt.Select("FIELD = '" + (String.Compare(sItemProfileType, "WORKFLOWLINKINSTANCE") == 0 ? "TEXT3" : "TEXT8") + "'");
					if (foundRows != null)
					{
						if (foundRows.Length > 0)
						{
							foundRows[0]["MAX_ONE_TABLEVALUE"] = "1";
							m_App.DataConn.SqlExec("UPDATE ITEMFIELD SET MAX_ONE_TABLEVALUE ='1' WHERE ITEMPROFILE_KEY=" + m_App.DataConn.SqlEncode(sItemProfileKey) + " AND FIELD=" + m_App.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(foundRows[0]["FIELD"])));
						}
					}
					// AcceptChanges runs only for these two types. For all other types, the edits
					// above leave their rows marked modified.
					dt.AcceptChanges();
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
			}
		}
		#endregion

		#region Properties

		/// <summary>
		/// Overridden property <c>SortField</c>.
		/// </summary>
		public override string SortField
		{
			get
			{
				// m_sSortField is rebuilt from the base value on every read, falling back to FIELD
				// when that value is empty.
				m_sSortField = base.SortField;
				if (m_sSortField.Length <= 0)
				{
					m_sSortField = "FIELD";
				}

				// A show-flag sort gets its sequence as a secondary key: "SHOW_IN_FORM" reads back
				// as "SHOW_IN_FORM,FORM_SEQUENCE", and the original casing is kept.
				if (String.Compare(m_sSortField, "SHOW_IN_FORM", true) == 0)
				{
					m_sSortField = m_sSortField + ",FORM_SEQUENCE";
				}
				else if (String.Compare(m_sSortField, "SHOW_IN_LIST", true) == 0)
				{
					m_sSortField = m_sSortField + ",LIST_SEQUENCE";
				}

				return m_sSortField;
			}

			// The setter stores only the given value in the base, so the appended sequence is
			// never fed back into the next read.
			set => base.SortField = value;
		}

		#endregion
	}
}
