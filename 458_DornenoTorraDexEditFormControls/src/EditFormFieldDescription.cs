using System;
using System.Diagnostics;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.DornenoApp;
#if DORNENO_NET_47
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
#else
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
#endif

namespace Dorneno.TorraDex.EditFormControls
{
	/// <summary>
	/// Summary description for editFormFieldDescription.
	/// </summary>
	public class EditFormFieldDescription : EditFormField
	{
		private EditFormField m_effForControl = null;

		protected System.Web.UI.HtmlControls.HtmlGenericControl lblDesc;
		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				string sPromptText = Properties.ProfileField.Description;
				if (Properties.ProfileField.Mandatory)
				{
					sPromptText += " *";
				}
				if (Properties.ProfileField.FieldType != App.FieldType.Bool && Properties.ProfileField.MandatoryMacro.Length > 0)
				{
					sPromptText += " ^";
				}

				if (m_App.Config.UseFirstUpperInFieldPrompt)
				{
					sPromptText = DornenoGlobal.FirstUpper(sPromptText);
				}
				lblDesc.InnerHtml = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(sPromptText);

				lblDesc.ID = "d_" + Properties.ProfileField.Field.ToLower();

				//highlight this control if another control has already highlighted
				if (string.Compare(DornenoGlobal.ConvertNullAndTrim(Request.QueryString["FOCUS"]), Properties.ProfileField.Field, true) == 0)
				{
					lblDesc.Attributes["class"] = "editformfieldconflict";
				}

				AddHyperlinkToDescription();
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
			}
		}

		protected void Page_PreRender(object sender, EventArgs e)
		{
			if (lblDesc.Controls.Count < 2 && ForControl != null && ForControl.ClientID != null && !(ForControl is EditFormReadOnlyFieldValue))
			{
				lblDesc.Attributes.Add("for", ForControl.AspNetClientIdForField);
				lblDesc.Style[HtmlTextWriterStyle.Cursor] = "pointer";
			}
		}

		private void AddHyperlinkToDescription()
		{
			string sField = string.Empty;
			string sValue = string.Empty;
			string sUrl = string.Empty;

			try
			{
				sField = Properties.ProfileField.Field;
				if (Properties.Item != null && Properties.Item.ItemDataRow != null && Properties.Item.ItemDataRow.Table.Columns.Contains(sField))
				{
					sValue = DornenoGlobal.ConvertNullAndTrim(Properties.Item.ItemDataRow[sField]);
					if (sField.StartsWith("EMAIL"))
					{
						if (sValue.Length > 0 && Dorneno.DornenoApp.Email.AppEmail.ValidEmailAddress(sValue))
						{
							sUrl = "mailto:" + sValue;
						}
					}
					else
					{
						int iPos, iLen;
						DornenoGlobal.FindHttpPrefix(ref sValue, out iPos, out iLen);
						if (String.Compare(sField, "URL") == 0 || (sValue.Length > 0 && iPos == 0))
						{
							if (sValue.StartsWith("dorneno://"))
							{
								string sLinkUrl, sError;
								if (DornenoGlobal.ParseDornenoHyperlink(sValue, m_App, Properties.ProfileField, out sLinkUrl, out sError))
								{
									sUrl = sLinkUrl;
								}
							}
							else if (iPos != -1 || sValue.Split(new char[] {'.'}).Length >= 2)
							{
								if (iPos == -1)
								{
									sValue = "http://" + sValue;
								}
								sUrl = sValue;
							}
						}
					}

					if (sUrl.Length > 0 && (m_App.Config.PreventDynamicLink==false))
					{
						string sDisplayText = lblDesc.InnerText;
						lblDesc.InnerText = null;
						HyperLink hlLink = new HyperLink();
						hlLink.ID = "l_" + Properties.ProfileField.Field.ToLower();
						hlLink.Text = sDisplayText;
						hlLink.NavigateUrl = sUrl;
						hlLink.Target = "_blank";
						hlLink.CssClass = "editformfielddesc extlink";
						lblDesc.Controls.Add(hlLink);
					}
				}
			}
			catch
			{
			}
		}

		#region Public properties
		public EditFormField ForControl
		{
			get { return m_effForControl; }
			set { m_effForControl = value; }
		}
		#endregion Public properties
	}
}
