/*
 * Renders one editable text field of an edit form as a text box plus a label, and can add an input
 * mask, an autocomplete dropdown, a description of the related item or table value, and file-open
 * and conversion links for blob items. Page_Init runs InitEditFormField, then AddDropDown, then
 * AddInputMask. AddDropDown sets m_bDropdownAdded and possibly m_sBlobFileName, and may change
 * DropDownItemType and DropDownParentKey on Properties. Page_Load reads those values to fill
 * m_sOriginalFieldValue and then calls ShowTableValueDescription. Page_PreRender puts the stored
 * value back into the box, and CommitField writes either the posted-back value or the box text.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Microsoft.Security.Application;

using Dorneno.EvdaBex;

using Dorneno.DornenoApp;
using static Dorneno.EvdaBex.CommonWebDAV;
using Dorneno.GaltaNia;

using Dorneno.WOPI.Converter;

namespace Dorneno.TorraDex.EditFormControls
{
	public partial class EditFormTextFieldValue : EditFormField
	{
		/// <summary>
		/// True only after AddDropDown has built the autocomplete panel and field-specific IDs.
		/// When it stays false, AddDropDown removes the dropdown controls and
		/// ShowTableValueDescription does nothing.
		/// </summary>
		private bool m_bDropdownAdded;
		/// <summary>
		/// Holds the file name of a blob that has a PDF and is not a scan, and stays null
		/// otherwise, so Page_Load's ?? falls back to FormatFieldValue.
		/// </summary>
		private string m_sBlobFileName;

		/// <summary>
		/// CommitField calls this again before it reads values, so the text box and label are bound
		/// on that path as well.
		/// </summary>
		protected override void InitEditFormField()
		{
			base.InitEditFormField();
			InitTextBoxAndValue(txtFldValue, lblFldValue);
		}

		/// <summary>
		/// Dynamic controls are added during Init so they exist before view state and postback data
		/// are loaded. AddDropDown runs before the mask so its changes to Properties are already in
		/// place.
		/// </summary>
		protected void Page_Init(object sender, EventArgs e)
		{
			InitEditFormField();
			AddDropDown();
			AddInputMask();
		}

		/// <summary>
		/// Acts only when the profile field has a non-empty mask. MaskType None applies the pattern
		/// without number or date checks, and ClearMaskOnLostFocus false keeps the mask's literal
		/// characters in the text. An exception is traced and swallowed, which leaves the box
		/// unmasked.
		/// </summary>
		private void AddInputMask()
		{
			try
			{
				if (Properties.ProfileField.InputMask.Length > 0)
				{
					AjaxControlToolkit.MaskedEditExtender oMEE = new AjaxControlToolkit.MaskedEditExtender();
					oMEE.TargetControlID = txtFldValue.ID;
					oMEE.Mask = Properties.ProfileField.InputMask;
					oMEE.MaskType = AjaxControlToolkit.MaskedEditType.None;
					oMEE.PromptCharacter = "_";
					oMEE.ClearMaskOnLostFocus = false;
					Controls.Add(oMEE);
				}
			}
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

		/// <summary>
		/// FormatTextBox must run first, and ShowTableValueDescription last, because the latter
		/// needs m_sOriginalFieldValue and may overwrite the box text with a description.
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
		{
			FormatTextBox();
			if (Properties.DisplayMode == EditFormGlobal.EditFormDisplayMode.ModifyBulkItem)
			{
				m_sOriginalFieldValue = String.Empty; // blank out existing value
			}
			else
			{
				m_sOriginalFieldValue = m_sBlobFileName ?? FormatFieldValue();
			}

			txtFldValue.Text = m_sOriginalFieldValue;
			// Keeps the original value on the label as the orgval attribute;
			// ShowTableValueDescription may replace it later.
			lblFldValue.Attributes.Add("orgval", m_sOriginalFieldValue);
			// A field that has postal-code companion fields runs a lookup on blur, using the
			// client prefix and the upper-cased field name.
			if (Properties.PostalCodeFields.Length > 0)
			{
				txtFldValue.Attributes.Add("onBlur", "javascript:DoPostalCodeLookup(" + DornenoGlobal.JSEncodeQuoted(Properties.JavascriptClientPrefix) + "," + DornenoGlobal.JSEncodeQuoted(Properties.ProfileField.Field.ToUpper()) + ", true);");
			}
			if (Properties.IsAnswerTemplateField)
			{
				txtFldValue.Attributes.Add("onblur", "javascript:DoTemplateLookup(this);");
			}
			// The TEXT7 field of a USERMENU item gets its own change and key-press handlers; every
			// other field reports changes under its upper-cased field name.
			if (string.Compare(Properties.Item.ParentItem, "USERMENU", true) == 0 && Properties.ItemDataRowFieldName.Length > 0 && string.Compare(Properties.ItemDataRowFieldName, "TEXT7", true) == 0)
			{
				txtFldValue.Attributes.Add("onchange", "javascript:EditFieldOnChange(this,event);");
				txtFldValue.Attributes.Add("onkeypress", "javascript:EditFieldKeyPress(this,event);");
			}
			else
			{
				txtFldValue.Attributes.Add("onchange", "javascript:EditFormFieldChanged(" + DornenoGlobal.JSEncodeQuoted(Properties.ProfileField.Field.ToUpper()) + ");");
			}

			ShowTableValueDescription();
		}

		protected void Page_PreRender(object sender, EventArgs e)
		{
			// Page_Load and ShowTableValueDescription may have set txtFldValue.Text to a
			// description; it is reset here to the stored value. For a BLOB with a non-scan PDF,
			// Page_Load took the file name that AddDropDown kept as m_sOriginalFieldValue, so that
			// name is shown.
			txtFldValue.Text = m_sOriginalFieldValue;
			// The tooltip is attribute-encoded and the label text is HTML-encoded, because both
			// carry raw field data.
			txtFldValue.ToolTip = DornenoGlobal.HtmlAttributeEncode(Properties.ProfileField.ToolTipText);
			lblFldValue.Text = DornenoGlobal.HtmlEncode(m_sOriginalFieldValue);
		}

		/// <summary>
		/// Sets width and MaxLength from UsedLen, then picks the text mode. A postal-code field is
		/// capped at 16 characters whatever UsedLen says. A MEMO field gets 5 rows, and other
		/// multi-line fields get 3 rows unless they are workflow instance handler fields.
		/// </summary>
		private void FormatTextBox()
		{
			txtFldValue.Width = FormControlWidth;
			txtFldValue.MaxLength = Properties.ProfileField.UsedLen;
			Boolean bMakeSingleLine = false;

			if ((Properties.ProfileField.Flags & Dorneno.EvdaBex.DornenoField.Flag.ReadOnly) ==
				Dorneno.EvdaBex.DornenoField.Flag.ReadOnly)
			{
				txtFldValue.ReadOnly = true;
			}

			if (Properties.PostalCodeFields.Length > 0)
			{
				txtFldValue.MaxLength = 16;
			}
			if (string.Compare(Properties.ProfileField.Field, "MEMO", true) == 0) // workaround because in the metadata this field is incorrectly defined as multiline.
			{
				txtFldValue.TextMode = TextBoxMode.MultiLine;
				txtFldValue.Rows = 5;
			}
			else if (Properties.ProfileField.IsMultiLine && !Properties.IsWorkflowInstanceHandlerField)
			{
				txtFldValue.TextMode = TextBoxMode.MultiLine;
				txtFldValue.Rows = 3;
			}
			else
			{
				bMakeSingleLine = true;
			}

			// Password flag bits force a single line even when a multi-line mode was chosen above;
			// for example, a MEMO field with those bits ends with one row.
			if (bMakeSingleLine || (Properties.ProfileField.Flags & Dorneno.EvdaBex.DornenoField.Flag.PasswordFldBits) == Dorneno.EvdaBex.DornenoField.Flag.PasswordFldBits)
			{
				txtFldValue.TextMode = TextBoxMode.SingleLine;
				txtFldValue.Rows = 1;
			}

			if (Properties.ProfileField.IsRightAligned)
			{
				txtFldValue.Style.Add(HtmlTextWriterStyle.TextAlign, "right");
			}

			if (Properties.ProfileField.FieldType == Dorneno.DornenoApp.App.FieldType.DECFLD_REAL)
			{
				// For real-number fields the client receives the allowed count of integer digits.
				txtFldValue.Attributes["data-max-digits"] = Properties.ProfileField.IntegerDigits.ToString();
			}

			if (Properties.IsPasswordField)
			{
				txtFldValue.TextMode = TextBoxMode.Password;
				// A TextBox in Password mode does not render its Text, so the value is written
				// straight into the value attribute.
				txtFldValue.Attributes["value"] = FormatFieldValue(); 
			}

			EditFormGlobal.CorrectTextBoxRightBorder(txtFldValue);
		}

		/// <summary>
		/// Builds the autocomplete dropdown only when the field has a dropdown item type or a table
		/// key, and adds blob links for blob items in every case. Any exception is traced and
		/// swallowed, so the page goes on with whatever was set up before the failure.
		/// </summary>
		private void AddDropDown()
		{
			try
			{
				m_bDropdownAdded = false;
				var isTabletUI = Properties.Item.Application.User.CanViewTabletUI;
				chkLink.Visible = false;

				if (Properties.DropDownItemType.Length > 0 || Properties.ProfileField.TableKey.Length > 0)
				{
					bool bIgnoreDropDownParentKey = Properties.IgnoreDropDownParentKey();
					// GetDropDownParentKey returns the table key first and falls back to a
					// selection book for the item type.
					if (Properties.DropDownParentKey.Length == 0 && !bIgnoreDropDownParentKey)
					{
						Properties.DropDownParentKey = GetDropDownParentKey();
					}

					// Wrapping the key in pipes makes the search match whole tokens only: "USERS"
					// becomes "|USERS|" and matches, "USER" does not, and an empty key becomes
					// "||", which never matches.
					if ("|USERMENU|USERS|USRINFO|".IndexOf("|" + Properties.DropDownParentKey + "|") >= 0)
					{
						Properties.DropDownItemType = "USRINFO";
					}
					else if (string.Compare(Properties.DropDownParentKey, "DOCUMENTTEMPLATE") == 0)
					{
						Properties.DropDownItemType = "BLOB";
					}
					else if (string.Compare(Properties.DropDownParentKey, "USERROLE") == 0)
					{
						Properties.DropDownItemType = "USERROLE";
					}
					else if (Properties.DropDownItemType.Length == 0 && string.Compare(Properties.ProfileField.TableKey, Properties.DropDownParentKey) == 0)
					{
						Properties.DropDownItemType = "TABLECON";
					}

					// Properties.DropDownItemType is evaluated before setting LargeLookUpDropDown because this method is using the Properties.DropDownItemType
					EvaluateLargeLookUpDropDownProperty();

					// Goes on when there is a parent key or when the parent key is to be ignored.
					if (Properties.DropDownParentKey.Length > 0 | bIgnoreDropDownParentKey)
					{
						// True only when the flags equal exactly PasswordFldBits for the SUBJECT2
						// field of a BLOB item; this is used further down to turn off preselection
						// of the first row.
						bool bDisableFirstRowSelection = (Properties.ProfileField.Flags == Dorneno.EvdaBex.DornenoField.Flag.PasswordFldBits) && (Properties.Item.ItemType == "BLOB") && (Properties.ProfileField.Field == "SUBJECT2");

						// The autocomplete blur handler is added only when no blur handler is set
						// yet.
						if (!txtFldValue.HasAttributes || String.IsNullOrEmpty(txtFldValue.Attributes["onblur"]))
						{
							txtFldValue.Attributes.Add("onblur", "javascript:EditFormOnBlurAutoCompleteField(this)");
						}
						if (Config.IsWebkit == true)
						{
							if (Properties.ProfileField.MaxOneTableValue || Properties.ProfileField.TableLevel > 0)
							{
								txtFldValue.Attributes.Add("onmouseup", "return false;");
							}
						}

						// The child IDs come from GetAspNetIdForField, which builds them per
						// field, so each field's hidden inputs and suffix label get their own IDs.
						var oTargetPanel = new Panel();
						oTargetPanel.ID = "pnl_" + Properties.ProfileField.Field.ToLower();
						lblSuffix.ID = EditFormGlobal.GetAspNetIdForField(Properties, nameof(lblSuffix));
						inpSelValue.ID = EditFormGlobal.GetAspNetIdForField(Properties, nameof(inpSelValue));
						inpDropdownParentKey.ID = EditFormGlobal.GetAspNetIdForField(Properties, nameof(inpDropdownParentKey));
						// The parent key is sanitized before it goes into the hidden input.
						inpDropdownParentKey.Value = Sanitizer.GetSafeHtmlFragment(Properties.DropDownParentKey);
						// The extender can be null, so every later use of ace is guarded.
						var ace = AutoComplete.InitialiseEditFormAutoCompleteCombo(Properties, txtFldValue.ID, oTargetPanel.ID, lblSuffix.ClientID);
						if (ace != null)
						{
							ace.OnClientShowing = "EditFormOnAutoCompleteShowing";
							ace.OnClientHiding = "EditFormOnAutoCompleteHiding";
							ace.OnClientShown = "EditFormOnAutoCompleteShown";
							ace.OnClientItemSelected = "EditFormOnAutoCompleteSelected";
							ace.OnClientHidden = "EditFormOnAutoCompleteHidden";
							ace.OnClientPopulating = "EditFormOnAutoCompletePopulating";
							ace.OnClientPopulated = "EditFormOnAutoCompletePopulated";
							oTargetPanel.Controls.Add(ace);
						}

						Controls.Add(oTargetPanel);
						txtFldValue.Attributes.Add("autocomplete", "off"); // Otherwise Edge & Chrome will jump in!

						m_bDropdownAdded = true;
						cmbDropdown.ID = EditFormGlobal.GetAspNetIdForField(Properties, nameof(cmbDropdown));

						if (Properties.ShowLinkAfterDropdown)
						{
							var a_obj = GetDefaultHtmlAnchor("a_", ace);
							var aOpenAsObj = GetDefaultHtmlAnchor("a_OpenAs_", ace);
							aOpenAsObj.InnerText = "Openen met";
							a_obj.InnerText = DornenoGlobal.ConvertNullAndTrim(GetGlobalResourceObject("SydaFen", "ShowFile_OpenFileLinkText"));
							String sUrl = String.Empty;
							string sDefaultValue = String.Empty;
							IGaltaNia iItem = Properties.Item;

							// These keep their defaults for non-blob items, so sUrl and
							// sDefaultValue stay empty and no conversion link is made.
							var oos_anchor = default(HtmlAnchor);
							var method = default(OpenFileMethod);
							if (string.Compare(iItem.ItemType, "BLOB", true) == 0)
							{
								IGaltaNiaBlob iBlob;

								// For a document template the blob is loaded by item key from the
								// expiring cache; otherwise the current item itself is used as the
								// blob.
								if (iItem.ParentItem.Equals("DOCUMENTTEMPLATE"))
								{
									iBlob = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(iItem.ItemKey, iItem.Application, "BLOB") as IGaltaNiaBlob;
								}
								else
								{
									iBlob = Properties.Item as IGaltaNiaBlob;
								}

								// The plain reference is used only for WebDAVOnly. Other methods
								// switch to the JavaScript references, and the variant with last
								// argument true feeds the "open as" link.
								sUrl = CommonShared.GetOpenFileRefForBlob(iBlob, out method);
								if (method != OpenFileMethod.WebDAVOnly)
								{
									sUrl = CommonShared.GetOpenFileRefForBlobWithJS(iBlob, string.Empty, false, false);
									sDefaultValue = CommonShared.GetOpenFileRefForBlobWithJS(iBlob, string.Empty, false, true);
								}
								if (iBlob.HasPDF && !iBlob.IsScan)
								{
									// Page_Load later shows this file name in place of the
									// formatted field value.
									m_sBlobFileName = System.IO.Path.GetFileName(iBlob.FileName);
								}
								if (iBlob.DCRMergePending)
								{
									a_obj.InnerText = DornenoGlobal.ConvertNullAndTrim(GetGlobalResourceObject("SydaFen", "ShowFile_ContinueMergeLinkText"));
								}

								oos_anchor = GetOOSConversionLink(iBlob);
							}
							AddJsAttributeToHtmlAnchor(ace, a_obj, sUrl);
							AddJsAttributeToHtmlAnchor(ace, aOpenAsObj, sDefaultValue);
							// The links are placed right after cmbDropdown in order. For example,
							// with cmbDropdown at index 4 the file link goes to 5, the spacer to
							// 6, "open as" to 7, the break to 8 and the conversion link to 9;
							// without "open as", the break goes to 6 and the conversion link to 7.
							int idx = Controls.IndexOf(cmbDropdown);
							int i = 1;
							Controls.AddAt(idx + i++, a_obj);
							if (iItem.Application.Config.EnableOpenAsDefaultOption && method == OpenFileMethod.WebDAVWithFailover)
							{
								Controls.AddAt(idx + i++, new LiteralControl("     "));
								Controls.AddAt(idx + i++, aOpenAsObj);
							}
							if (oos_anchor != null)
							{
								Controls.AddAt(idx + i++, new LiteralControl("<br/>"));
								Controls.AddAt(idx + i++, oos_anchor);
							}
						}

						// The link checkbox appears only for a COMPANY field looking up ADDRESS
						// items that is not restricted to table values.
						if (String.Compare(Properties.ProfileField.Field, "COMPANY") == 0 && String.Compare(Properties.DropDownItemType, "ADDRESS") == 0 && !Properties.ProfileField.OnlyTableValues)
						{
							chkLink.Visible = true;
							chkLink.Attributes.Add("title", m_App.LoadString("CHKLINK_TOOLTIP"));
							if (ace != null)
							{
								chkLink.Attributes.Add("onclick", "javascript:OnLinkCheckboxClick(" + DornenoGlobal.JSEncodeQuoted(ace.ClientID) + ",this);");
							}
						}
						if (ace != null)
						{
							cmbDropdown.Attributes.Add("onclick", "javascript:ShowDropdown(" + DornenoGlobal.JSEncodeQuoted(ace.ClientID) + ",this);");
							// The dropdown button is hidden when there is no parent key or when
							// the extender needs more than one typed character before it suggests
							// anything.
							if (Properties.DropDownParentKey.Length == 0 || ace.MinimumPrefixLength > 1)
							{
								cmbDropdown.Attributes.Add("style", "display:none;");
							}
							if (bDisableFirstRowSelection)
							{
								ace.FirstRowSelected = false;
							}
						}

						// For books that allow an alternative language, a startup script sets the
						// hidden parent-key input on the client. The script key includes the field
						// name, so each field registers its own script.
						if (Properties.Item.ParentBookProperties == Dorneno.DornenoApp.App.BookProperty.ALLOW_ALTERNATIVE_LANG && Properties.ProfileField.TableKey.Length > 0)
						{
							string sAutoCompFieldName = Properties.ProfileField.Field.ToLower();

							string jsString = "\r\n var " + sAutoCompFieldName + "_dropdownParentfield = document.getElementById(" + DornenoGlobal.JSEncodeQuoted(inpDropdownParentKey.ClientID) + "); \r\n";
							jsString += "if (" + sAutoCompFieldName + "_dropdownParentfield != 'undefined' && " + sAutoCompFieldName + "_dropdownParentfield != null  ) {\r\n ";
							jsString += sAutoCompFieldName + "_dropdownParentfield.value =" + DornenoGlobal.JSEncodeQuoted(inpDropdownParentKey.Value) + ";\r\n } ";
							System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), sAutoCompFieldName + "ChangeParentDropdownKey", jsString, true);
						}
					}
				}
				if (m_bDropdownAdded)
				{
					if (isTabletUI && Config.IsAndroid)
					{
						cmbDropdown.Src = "images/ipad/combobtn.png";
					}
				}
				else
				{
					// Without a dropdown the related controls are removed rather than hidden, so
					// they do not render.
					Controls.Remove(cmbDropdown);
					Controls.Remove(lblSuffix);
					Controls.Remove(inpSelValue);
					chkLink.Visible = false;
				}
				if (Properties.Item is IGaltaNiaBlob)
				{
					AddSignedBlobLinks(Properties.ProfileField, Properties.Item as IGaltaNiaBlob);
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
			}
		}

		/// <summary>
		/// The onclick handler passes the text box, the selected-value input, the extender and a
		/// default reference to the client. It is added only when an extender exists, while the CSS
		/// class is always set.
		/// </summary>
		private void AddJsAttributeToHtmlAnchor(AjaxControlToolkit.AutoCompleteExtender ace, HtmlAnchor ha, string sDefaultValue)
		{
			if (ace != null)
			{
				ha.Attributes.Add("onclick", "javascript:return OnDropdownLinkClick(this, " + DornenoGlobal.JSEncodeQuoted(txtFldValue.ClientID) + "," + DornenoGlobal.JSEncodeQuoted(inpSelValue.ClientID) + "," + DornenoGlobal.JSEncodeQuoted(ace.ClientID) + "," + DornenoGlobal.JSEncodeQuoted(sDefaultValue) + ");");
			}
			ha.Attributes.Add("class", "buttonOpenFile");
		}

		/// <summary>
		/// The ID combines the prefix with inpDropdownParentKey's ID, so this must be called after
		/// that ID has been made field-specific; Name carries the parent key value.
		/// </summary>
		private HtmlAnchor GetDefaultHtmlAnchor(string id, AjaxControlToolkit.AutoCompleteExtender ace)
		{
			var ha = new HtmlAnchor()
			{
				HRef = "#",
				ID = (id + this.inpDropdownParentKey.ID),
				Name = inpDropdownParentKey.Value,
			};
			ha.Attributes["class"] = "editformdropdownoklink";
			return ha;
		}

		/// <summary>
		/// Returns null unless the user's OOSOpenFiles option is on and the conversion type is
		/// FileWasConverted, ConvertToDocX or ConvertToXlsX. A converted file gets a revert link
		/// and a convertible file gets a convert link, and each passes the opposite label to its
		/// client function. An exception also gives null.
		/// </summary>
		private HtmlAnchor GetOOSConversionLink(IGaltaNiaBlob oBlob)
		{
			try
			{
				var oApp = oBlob.Application;
				if (oApp.User.OOSOpenFiles)
				{
					var convType = WOPI.Converter.Convert.GetConversionType(oBlob);
					if (convType == ConversionType.NoConversion || convType == ConversionType.ConversionNotSupported)
					{
						return null; // nothing to do for this blob
					}

					var oConvertAnchor = new HtmlAnchor();
					oConvertAnchor.HRef = "#";
					oConvertAnchor.ID = "a_ooscvt_" + oBlob.ItemKey;
					oConvertAnchor.Attributes["class"] = "editformdropdownoklink";
					var txtConvert = oApp.LoadString("OOS_CONVERTFILE");
					var txtRevert = oApp.LoadString("OOS_REVERTFILE");
					var strConverting = DornenoGlobal.JSEncodeQuoted(oApp.LoadString("OOS_CVTBUSY"));

					if (convType == ConversionType.FileWasConverted)
					{
						oConvertAnchor.InnerText = txtRevert;
						// This is either a quoted warning text or the bare JavaScript literal
						// null, and it is placed unquoted into the call.
						var strOlder = WOPI.Converter.Convert.BackupIsOlder(oBlob) ? DornenoGlobal.JSEncodeQuoted(oApp.LoadString("OOS_REVERTWARNING")) : "null";

						oConvertAnchor.Attributes.Add("onclick", string.Format(
							"javascript:return OOSRevertFile(this,{0},{1},{2});",
							DornenoGlobal.JSEncodeQuoted(txtConvert),
							strConverting,
							strOlder));
						return oConvertAnchor;
					}
					if (convType == ConversionType.ConvertToDocX ||
						convType == ConversionType.ConvertToXlsX)
					{
						oConvertAnchor.InnerText = txtConvert;
						oConvertAnchor.Attributes.Add("onclick", string.Format(
							"javascript:return OOSConvertFile(this,{0},{1});",
							DornenoGlobal.JSEncodeQuoted(txtRevert),
							strConverting));
						return oConvertAnchor;
					}
				}
			}
			catch (Exception xcp)
			{
				System.Diagnostics.Trace.Write(xcp);
			}
			return null;
		}

		/// <summary>
		/// Can only switch LargeLookUpDropDown on; a value that is already true is never reset. It
		/// is considered only for main item types with a parent key. A hierarchical book with a
		/// selected sub-book sets it, then a plugin type does. Finally, a SURNAME field sets it
		/// unless the default contact book is local.
		/// </summary>
		private void EvaluateLargeLookUpDropDownProperty()
		{
			try
			{
				if (!string.IsNullOrEmpty(Properties.DropDownItemType) || !string.IsNullOrEmpty(Properties.DropDownParentKey))
				{
					if (!Properties.LargeLookUpDropDown && m_App.MainItemTypes.IndexOf("|" + Properties.DropDownItemType + "|") >= 0 && Properties.DropDownParentKey.Length > 0)
					{
						var oDdlBook = new GaltaNiaContainer(Properties.DropDownParentKey, m_App);
						if (oDdlBook.IsHierarchicalBook && !string.IsNullOrEmpty(oDdlBook.HierarchicalSubBookSelected))
						{
							Properties.LargeLookUpDropDown = true;
						}

						if (!Properties.LargeLookUpDropDown)
						{
							if (m_App.UsePluginType(Properties.DropDownParentKey))
							{
								Properties.LargeLookUpDropDown = true;
							}
							else if (string.Compare(Properties.ProfileField.Field, "SURNAME", true) == 0)
							{
								Properties.LargeLookUpDropDown = m_App.Item.DefaultContactBookIsLocal(Properties.DropDownParentKey) ? false : true;
							}
						}
					}
				}
			}
			catch (Exception exc)
			{
				System.Diagnostics.Trace.WriteLine(exc);
			}
		}

		/// <summary>
		/// Returns the field's table key when it has one, otherwise the container's selection book
		/// for the allowed book types, and an empty string if that lookup throws.
		/// </summary>
		private string GetDropDownParentKey()
		{
			try
			{
				if (Properties.ProfileField.TableKey.Length > 0)
				{
					return Properties.ProfileField.TableKey;
				}

				return Item.Container.GetSelectionBookForType(EditFormGlobal.AllowedSelButtonBookTypes(Properties.DropDownItemType));
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
			}

			return string.Empty;
		}

		/// <summary>
		/// For root item types, finds the related parent item by a prefix search and shows its
		/// description in the suffix label. For table-key fields, shows the table description of
		/// the value instead. Exceptions are traced and swallowed.
		/// </summary>
		private void ShowTableValueDescription()
		{
			try
			{
				if (m_bDropdownAdded && m_App != null && m_App.DataConn != null)
				{
					if (!string.IsNullOrEmpty(m_sOriginalFieldValue) && (m_App.Item.RootItemTypes.IndexOf(("|" + Properties.DropDownItemType + "|")) >= 0))
					{
						var sSearchField = String.Empty;
						var sSearchFilter = String.Empty;
						var sAltSearchField = String.Empty;
						var sAltSearchItemType = String.Empty;

						switch (Properties.DropDownItemType)
						{
							case "ADDRESS":
								sSearchField = "COMPANY";
								sSearchFilter = m_sOriginalFieldValue;
								sAltSearchField = "SURNAME";
								sAltSearchItemType = "CONTACT";
								break;

							case "CONTACT":
								sSearchField = "SURNAME";
								// Only the text before the first comma is searched, so "ABC, X"
								// searches "ABC". A comma at position 0 is not treated as a
								// separator, and the full value is used.
								if (m_sOriginalFieldValue.IndexOf(',') > 0)
									sSearchFilter = m_sOriginalFieldValue.Substring(0, m_sOriginalFieldValue.IndexOf(','));
								else
									sSearchFilter = m_sOriginalFieldValue;
								break;

							default:
								if (Properties.ProfileField.DefaultIsMacro && 
									String.Compare(Properties.ProfileField.DefaultValue, "%FOLDER_SUBJECT1%", true) == 0 &&
									m_App.Config.SortOnDesc)
								{
									sSearchField = "SUBJECT1";
								}
								else
								{
									/* - look up item based on MARK field, if entered value equals the item description (normally this is equal to FOLDER_SUBJECT1),
									 *   we probably will end up finding an incorrect item because MARK is not guaranteed unique.
									 */ 
									sSearchField = "MARK";
								}
								sSearchFilter = m_sOriginalFieldValue;
								break;
						}

						// The filter is upper-cased, suffixed with % and SQL-encoded, giving a
						// prefix match such as SURNAME LIKE 'ABC%'.
						string sRelItemKey = m_App.Item.FindParentItem(this.Item.ItemKey, Properties.DropDownItemType, m_App.DataConn.UpperWhenNeeded(sSearchField) +
							" LIKE " + m_App.DataConn.SqlEncode(sSearchFilter.ToUpper() + "%"));

						// An ADDRESS value with no matching COMPANY is searched again among
						// CONTACT items by surname.
						if (string.IsNullOrEmpty(sRelItemKey) && !string.IsNullOrEmpty(sAltSearchField) && !string.IsNullOrEmpty(sAltSearchItemType))
						{
							if (string.Compare(sAltSearchField, "SURNAME", true) == 0 && m_sOriginalFieldValue.IndexOf(',') > 0)
							{
								sSearchFilter = m_sOriginalFieldValue.Substring(0, m_sOriginalFieldValue.IndexOf(','));
							}
							sRelItemKey = m_App.Item.FindParentItem(this.Item.ItemKey, sAltSearchItemType, m_App.DataConn.UpperWhenNeeded(sAltSearchField) +
								" LIKE " + m_App.DataConn.SqlEncode(sSearchFilter.ToUpper() + "%"));
						}

						if (!string.IsNullOrEmpty(sRelItemKey))
						{
							IGaltaNia relItem;
							var sTableValue = CommonShared.GetRelItemDescription(sRelItemKey, Properties.DropDownParentKey, Properties.DropDownItemType, out relItem);

							// Items created via Copy&Paste are not necassary conform field values like SUBJECT1
							// So we need retieve (and set) the correct description in lblSuffix from the folder itself.
							if (relItem != null && String.Compare(relItem.ItemType, "FOLDER") == 0 && CommonShared.DornenoApp.Config.SortOnDesc)
							{
								sTableValue = relItem.ItemDescription;
								if (sTableValue.Length > 0)
								{
									if (sTableValue.Length > Properties.ProfileField.UsedLen)
									{
										sTableValue = sTableValue.Substring(0, Properties.ProfileField.UsedLen).TrimEnd();
									}
									if (!Properties.ProfileField.IsMultiLine)
									{
										sTableValue = sTableValue.Replace(Environment.NewLine, " ").Replace("\n", " ").Replace("\r", " ");
									}
									txtFldValue.Text = sTableValue;
									lblFldValue.Attributes.Add("displayval", sTableValue);
									lblFldValue.Attributes["orgval"] = m_sOriginalFieldValue;
									sTableValue = DornenoGlobal.ConvertNullAndTrim(relItem.ItemDataRow["MARK"]);
								}
							}

							if (sTableValue != null && sTableValue.Length > 0)
							{
								// Long suffixes are cut to 35 characters plus "...", and the full
								// text goes into the tooltip; a 40-character value shows its first
								// 35.
								if (sTableValue.Length > 35)
								{
									lblSuffix.ToolTip = sTableValue;
									sTableValue = sTableValue.Substring(0, 35) + "...";
								}
								lblSuffix.Text = DornenoGlobal.HtmlEncode(sTableValue);
								// The hidden input receives the key of the related item that was
								// found.
								inpSelValue.Value = Sanitizer.GetSafeHtmlFragment(sRelItemKey);

								if (chkLink.Visible)
								{
									chkLink.Checked = true;
								}
							}
						}
					}
					else if (!string.IsNullOrEmpty(m_sOriginalFieldValue) && !string.IsNullOrEmpty(Properties.ProfileField.TableKey))
					{
						// A value holding ";" lists several table values and is skipped, unless
						// the field allows only one table value.
						if (Properties.ProfileField.MaxOneTableValue || (m_sOriginalFieldValue.IndexOf(";") < 0))
						{
							IGaltaNiaTable oTable =
								GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(Properties.ProfileField.TableKey, m_App,
																				   "TABLE") as IGaltaNiaTable;
							string sTableValue = string.Empty;
							// When the table shows descriptions, the row value becomes orgval and
							// the current value becomes displayval; otherwise the values are
							// translated into descriptions in the user's language.
							if (oTable.ShowTableValueDescription)
							{
								sTableValue = DornenoGlobal.ConvertNullAndTrim(Item.ItemDataRow[Properties.ItemDataRowFieldName]);
								lblFldValue.Attributes.Add("displayval", m_sOriginalFieldValue);
								lblFldValue.Attributes["orgval"] = sTableValue;
							}
							else
							{
								sTableValue = oTable.TableValuesToDescriptions(m_sOriginalFieldValue,
																			   Properties.ProfileField, m_App.User.Language);
							}
							// The suffix is set only when the description differs from the value,
							// ignoring case, and the table key is not one of the listed keys.
							if (String.Compare(m_sOriginalFieldValue, sTableValue, true) != 0)
							{
								if ("|ACTPROFILES|TEMPLATETYPE|OVERVIEWLAYOUTTYPE|DOCUMENTTEMPLATE|".IndexOf("|" + Properties.ProfileField.TableKey + "|") <
								    0)
								{
									lblSuffix.Text = DornenoGlobal.HtmlEncode(sTableValue);
								}
							}
						}
					}
					// A visible link checkbox starts checked when the field is empty.
					if (chkLink.Visible && string.IsNullOrEmpty(m_sOriginalFieldValue))
					{
						chkLink.Checked = true;
					}
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
			}
		}

		/// <summary>
		/// When the post-back check handles the field, its out flag is returned; otherwise the
		/// current box text is committed as the changed value.
		/// </summary>
		public override bool CommitField()
		{
			InitEditFormField();
			Boolean bPostBackChecked;
			if (CommitPostBackFieldValue(txtFldValue.ClientID, out bPostBackChecked))
			{
				return bPostBackChecked;
			}

			return CommitChangedFieldValue(txtFldValue.Text);
		}
	}
}
