using System;
using System.Diagnostics;
using System.Data;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

#if DORNENO_NET_47
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Web.UI.HtmlControls;
#else
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
#endif

namespace Dorneno.TorraDex.EditFormControls
{
	/// <summary>
	/// Summary description for EditFormField.
	/// </summary>
	public class EditFormField : UserControl
	{
		private EditFormFieldProperties m_dfField;

		private readonly double m_dIncreaseNumFieldWidthBy = 1;

		public virtual EditFormFieldProperties Properties
		{
			get { return m_dfField; }
			set { m_dfField = value; }
		}

		public virtual bool CommitField()
		{
			return false;
		}
		
		protected virtual void InitEditFormField()
		{
			if (	Properties					!= null && 
					Properties.ProfileField		!= null && 
					"|SEQUENCE|IT_SEQUENCE|".IndexOf("|" + Properties.ProfileField.Field + "|") >= 0 && 
					CommonShared.DornenoApp.MainItemTypes.IndexOf("|" + Properties.Item.ItemType + "|") >= 0)
			{
				string sBookName = string.Empty;
				if (CommonShared.DornenoApp.Config.AllowMultiConBook == false && string.Compare(Properties.Item.ItemType, "CONTACT", true) == 0)
				{
					sBookName = CommonShared.DornenoApp.Item.BookName("CONFILEUNDEF");
				}
				else
				{
					sBookName = CommonShared.DornenoApp.Item.BookName(Properties.Item.ParentItem);
				}

				if (sBookName.Length > 0)
				{
					Label lblFixedElement = new Label();

					lblFixedElement.Text = Dorneno.EvdaBex.DornenoGlobal.HtmlEncode(sBookName) + "&nbsp;-&nbsp;";
					lblFixedElement.Attributes.Add("class", "eftooltip efReadOnlyField");

					Controls.AddAt(0, lblFixedElement);

					try
                    {
						//Make sure that the readonly value control is able to wrap the text
						if (Controls.Count > 1)
						{
							Control c = Controls[1];
							if (c is LiteralControl)
							{
								LiteralControl lcReadOnlyElement = (LiteralControl)c;
								lcReadOnlyElement.Text = lcReadOnlyElement.Text.Replace("white-space", "display:inline;white-space");
							}
						}
					}
					catch {}
				}
			}

			if (Properties != null && Properties.ProfileField != null && Properties.ProfileField.TableLevel > 0)
			{
				HtmlInputHidden ihdn = new HtmlInputHidden();
				ihdn.ID = EditFormGlobal.GetAspNetIdForField(Properties, "inpPrevTblVal");
				if (Item.PreviousMultiLevelTableValues != null && Item.PreviousMultiLevelTableValues.ContainsKey(Properties.ProfileField.Field))
				{
					ihdn.Value = (string)Item.PreviousMultiLevelTableValues[Properties.ProfileField.Field];
				}
				Controls.Add(ihdn);

				//When a macro is used for that value, we need to add a hidden control to keep track of the value
				if (Properties.ProfileField.DefaultIsMacro && Properties.ProfileField.DefaultValue.Length > 0)
				{
					ihdn = new HtmlInputHidden();
					ihdn.ID = EditFormGlobal.GetAspNetIdForField(Properties, "inpMacroTblVal");
					Controls.Add(ihdn);
				}
			}
		}

		protected void InitTextBoxAndValue(TextBox txtFldValue, Label lblFldValue)
		{
			if (!m_bInitialised && Properties != null)
			{
				txtFldValue.ID = EditFormGlobal.GetAspNetIdForField(Properties);
				lblFldValue.ID = EditFormGlobal.GetAspNetIdForField(Properties, "val");
				txtFldValue.ToolTip = Dorneno.EvdaBex.DornenoGlobal.HtmlAttributeEncode(Properties.ProfileField.ToolTipText);

				if (CommonShared.BrowserTypeStartsWith("firefox|mozilla"))
				{
					if (!txtFldValue.CssClass.EndsWith("editformfieldfirefox"))
					{
						txtFldValue.CssClass += " editformfieldfirefox";
					}
				}
				Properties.SetContentControlContext(txtFldValue);
			}
		}

		protected string m_sOriginalFieldValue = String.Empty;

		protected bool CommitChangedFieldValue(string sNewFieldValue)
		{
			if (String.Compare(sNewFieldValue, m_sOriginalFieldValue) != 0)
			{
				m_sOriginalFieldValue = sNewFieldValue;
				Item.ItemDataRow[Properties.ProfileField.Field] = Dorneno.EvdaBex.DornenoGlobal.Parse(Properties.ProfileField.Field, sNewFieldValue);

				return true;
			}
			return false;
		}

		protected bool HasPostBackFieldValue(string sFieldClientID, out string sPostBackFieldValue)
		{
			sPostBackFieldValue = null;

			if (Page.IsPostBack && sFieldClientID.StartsWith(this.ClientID))
			{
				string sLookFor = ClientID.Replace(this.ClientIDSeparator, this.IdSeparator);
				if (sFieldClientID.Length > sLookFor.Length + 1)
				{
					sLookFor += this.IdSeparator.ToString() + sFieldClientID.Substring(sLookFor.Length + 1);
				}

				if (Page.Request.Form != null && Page.Request.Form.HasKeys() && Array.IndexOf(Page.Request.Form.AllKeys, sLookFor) >= 0)
				{
					sPostBackFieldValue = Page.Request.Form[sLookFor];
					return true;
				}
			}
			return false;
		}

		protected bool CommitPostBackFieldValue(string sFieldClientID, out bool bChangedValue)
		{
			bChangedValue = false;

			string sPostBackFieldValue;
			if (HasPostBackFieldValue(sFieldClientID, out sPostBackFieldValue))
			{
				bChangedValue = CommitChangedFieldValue(sPostBackFieldValue);
				
				return true;
			}
			return false;
		}

		private IGaltaNia		m_di;
		public  IGaltaNia		Item
		{
			get { return m_di; }
			set 
			{ 
				m_di = value;
				m_App = m_di.Application;
			}
		}

		protected Dorneno.DornenoApp.App m_App;
		protected bool m_bInitialised = false;

		private bool m_bExternalLink = false;
		public bool ExternalLink
		{
			get { return m_bExternalLink; }
		}

		protected string FormatFieldValue()
		{
			try
			{
				switch (Properties.ProfileField.FieldType)
				{
					case Dorneno.DornenoApp.App.FieldType.Bool:
						return FormatBoolValue();
					case Dorneno.DornenoApp.App.FieldType.Date:
						return FormatDateValue();
					case Dorneno.DornenoApp.App.FieldType.Int:
						return FormatNumValue();
					case Dorneno.DornenoApp.App.FieldType.MultiLang:
						return FormatTextValue();
				}
			}
			catch(Exception e)
			{
				System.Diagnostics.Trace.Write(e);
			}
			return String.Empty;
		}

		private object ItemDataRowFieldValue
		{
			get
			{
				if (Item.ItemDataRow.Table.Columns.Contains(Properties.ItemDataRowFieldName))
				{
					return Item.ItemDataRow[Properties.ItemDataRowFieldName];
				}

				return null;
			}
		}

		private String FormatBoolValue()
		{
			try
			{
				if(Properties.ProfileField.HasFormat)
				{
					int iPos = Properties.ProfileField.Format.LastIndexOf("display:");
					if (iPos >= 0) 
					{
						if (Properties.ProfileField.ReadOnly || Item.Rights.MayEdit == false)
						{
							return Properties.ProfileField.Format.Substring(iPos + "display:".Length);
						}
					}
				}
				if (string.Compare(Properties.ProfileField.Field, "PROCESSED", true) == 0)
				{
					return Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(Item.ItemDataRow[Properties.ItemDataRowFieldName]);
				}
				return Dorneno.EvdaBex.DornenoGlobal.ConvertNullToBool(ItemDataRowFieldValue)?"1":"0";
			}
			catch(Exception e)
			{
				System.Diagnostics.Trace.Write(e);
			}
			return string.Empty;
		}

		private String FormatDateValue()
		{
			try
			{
				DateTime dt = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToDate(ItemDataRowFieldValue);
				return m_App.FieldFormat.GetFormattedDateField(Properties.ProfileField, dt);
			}
			catch(Exception e)
			{
				System.Diagnostics.Trace.Write(e);
			}
			return string.Empty;
		}

		private string FormatNumValue()
		{
			string sNumValue = string.Empty;
			try
			{
				object oNumValue = ItemDataRowFieldValue;
				if(oNumValue != DBNull.Value)
				{
					sNumValue = m_App.FieldFormat.GetFormattedField(Properties.ProfileField, oNumValue);
					
					sNumValue = FormatSpecialTableValue(sNumValue);
				}
			}
			catch(Exception e)
			{
				System.Diagnostics.Trace.Write(e);
			}
			return sNumValue;
		}

		private string FormatTextValue()
		{
			try
			{
				if(string.Compare(Properties.ItemDataRowFieldName, "MEMO") == 0)
				{
					return Item.Memo;
				}

				string sTextValue = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(ItemDataRowFieldValue);
				if (Properties.IsPasswordField)
				{
					sTextValue = "****************";
				}
				else
				{
					if (sTextValue.Length > 0 && string.Compare(Properties.ItemDataRowFieldName, "ITEM_APPLIES_TO", true) == 0)
					{
						if (sTextValue.StartsWith("|"))
							sTextValue = sTextValue.Substring(1);
						if (sTextValue.EndsWith("|"))
							sTextValue = sTextValue.Substring(0, sTextValue.Length - 1);
						sTextValue = sTextValue.Replace("|", ";");
					}
					sTextValue = FormatSpecialTableValue(sTextValue);

					if (Properties.IsReadonly)
					{
						string sDisplayText, sUrl;
						bool bBadNameChar, bBadIPAddr;

						m_bExternalLink  = Properties.ProfileField.FormatDisplayTextAndLink(Item.ItemDataRow, out sDisplayText, out sUrl, out bBadNameChar, out bBadIPAddr);
						if ((bBadNameChar == true) || (bBadIPAddr == true))
						{
							m_bExternalLink = false;
						}
						if (String.Compare(sTextValue, sDisplayText) != 0 && sDisplayText.Length > 0)
						{
							sTextValue = sDisplayText;
						}
					}
					else
					{
						sTextValue = m_App.FieldFormat.GetFormattedField(Properties.ProfileField, sTextValue);
					}
				}
				return sTextValue;
			}
			catch(Exception e)
			{
				System.Diagnostics.Trace.Write(e);
			}
			return string.Empty;
		}

		private string FormatSpecialTableValue(string sValue)
		{
			try
			{
				if (Properties.DropDownParentKey.Length > 0 && m_App.Item.RootItemTypes.IndexOf("|" + Properties.DropDownItemType + "|") < 0)
				{
					IGaltaNiaTable idi = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(Properties.DropDownParentKey, m_App, "TABLE") as IGaltaNiaTable;;
					if (idi != null && idi.ShowTableValueDescription)
					{
						sValue = m_App.FieldFormat.GetTableDescription(Properties.ProfileField, sValue, m_App.User.Language);
					}
					else if (string.Compare(Properties.DropDownParentKey, "FILEVERSION") == 0)
					{
						//in case of File Version table, we prefer to show the real value, which is stored in the original file. 
						//This means that for signed pdf, no "(signed)" will be postfixed 
						if (m_sOriginalFieldValue.StartsWith(sValue) || m_sOriginalFieldValue.EndsWith("-signed.pdf"))
							sValue = m_sOriginalFieldValue;
					}
				}
			}
			catch(Exception e)
			{
				System.Diagnostics.Trace.Write(e);
			}
			return sValue;
		}

		protected Unit FormControlWidth
		{
			get
			{
				try
				{
					double dDisplayWidthForm = Properties.ProfileField.DisplayWidthForm;
					if (String.Compare(Properties.ProfileField.Field, "MEMO", true) == 0 ||
						dDisplayWidthForm > Item.Application.Config.MaxListColumnWidth)
					{
						dDisplayWidthForm = Item.Application.Config.MaxListColumnWidth;
					}

					dDisplayWidthForm = EditFormGlobal.CorrectDisplayWidthForBrowser(dDisplayWidthForm);

					if (Properties.ProfileField.FieldType == Dorneno.DornenoApp.App.FieldType.Int)
					{
						dDisplayWidthForm += m_dIncreaseNumFieldWidthBy;
					}

					return new Unit(dDisplayWidthForm, UnitType.Ex);
				}
				catch(Exception e)
				{
					System.Diagnostics.Trace.Write(e);
				}
				return new Unit("20%");
			}
		}

		internal string AspNetClientIdForField
        {
			get
			{
				string returnString = string.Empty;
				if (Properties.ContentControl != null)
                {
					returnString = Properties.ContentControl.ClientID;
				}
                else
                {
					returnString = this.ClientID + "_" + EditFormGlobal.GetAspNetIdForField(Properties);
				}
				return returnString;
			}
        }

		protected void AddSignedBlobLinks(DornenoField profileField, IGaltaNiaBlob dib)
		{
			if (dib != null && dib.SignedBlobStoredSeparately != SeparateSignedBlob.None)
			{
				if (profileField.Field == "SUBJECT2")
				{
					bool bAddNewLine = (this is EditFormReadOnlyFieldValue);
					if (AddSeparateSignedBlobAnchor(dib.SignedBlob, "SIGNEDPDFLINK", bAddNewLine) != null)
						bAddNewLine = true;

					AddSeparateSignedBlobAnchor(dib.UnsignedBlob, "ORIGINALFILELINK", bAddNewLine);
				}
			}
		}

		private HtmlAnchor AddSeparateSignedBlobAnchor(IGaltaNiaBlob dib, string sStringId, bool bAddNewLine)
		{
			try
			{
				if (dib != null)
				{
					HtmlAnchor a = new HtmlAnchor();
					a.HRef = "#";
					a.ID = sStringId;
					a.Attributes["class"] = "editformdropdownoklink";
					a.InnerText = dib.Application.LoadString(sStringId);
					a.Attributes.Add("onclick", string.Format("javascript:return GoToLinkedBlob(this,{0});", DornenoGlobal.JSEncodeQuoted(dib.ItemKey)));
					if (bAddNewLine)
					{
						Controls.Add(new LiteralControl("<br/>"));
					}
					Controls.Add(a);
					return a;
				}
			}
			catch (Exception e)
			{
				System.Diagnostics.Trace.Write(e);
			}
			return null;
		}
	}
}
