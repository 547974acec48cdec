using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Diagnostics;

using Dorneno.EvdaBex;
namespace Dorneno.SydaFen
{
	public class DornenoHtmlEditor : TorraDex.DornenoBasePage
	{
		private Dorneno.GaltaNias.OGaltaNiaHtmlTemplate m_diTemplate;

		protected System.Web.UI.ScriptManager ScriptManager;
		protected System.Web.UI.WebControls.Literal litTemplateName;
		protected TorraDex.IxviDexEditor EmailEditor1;
		protected System.Web.UI.WebControls.Button cmdSave;

		protected override void OnPreInit(EventArgs e)
		{
			TorraDex.Common.IncludeJSFile(Page, "Dorneno.TorraDex.Event.js");
			TorraDex.Common.IncludeJSFile(Page, "ascx.quill.js");
			TorraDex.Common.SetWaplMasterPage(this, typeof(TorraDex.DornenoPopupMaster));
			base.OnPreInit(e);
		}


		protected void Page_PreInit(object sender, EventArgs e)
		{
			// General Control JavaScripts
			TorraDex.Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");
			TorraDex.Common.IncludeJSFile(Page, "Dorneno.TorraDex.Event.js");
		}

		protected void Page_Init(object sender, EventArgs e)
		{
			Page.Title = DornenoGlobal.HtmlEncode(DornenoApp.Config.AppTitleLong + " - " + (string) GetGlobalResourceObject("SydaFen", "HtmlMail_PopupDornenoPageTitle"));
		}

		protected void Page_Load(object sender, EventArgs e)
		{
			string sItemKey = DornenoGlobal.ConvertNullAndTrim(Request.QueryString["I"]);
			if (sItemKey.Length > 0)
			{
				m_diTemplate = new Dorneno.GaltaNias.OGaltaNiaHtmlTemplate(sItemKey, DornenoApp);
				if (String.Compare(m_diTemplate.ItemType2, "HTMLMAIL", true) == 0 &&
					m_diTemplate.Rights.MayEdit)
				{
					if (!IsPostBack)
					{
						// Loading only on the first request keeps HTML the user has posted back
						// from being overwritten by the stored content.
						LoadTemplateData();
						Session["TemplateKey"] = sItemKey;
					}
				}
				else
				{
					// Templates of any other type, or without the edit right, are sent to the
					// general item page instead of the editor.
					Response.Redirect("Item.aspx?I=" + sItemKey);
					System.Web.HttpContext.Current.ApplicationInstance.CompleteRequest();
				}
			}
			EmailEditor1.HTMLEditorWindow.EditorLanguage = DornenoApp.User.Language;
			SetLanguageCaptions();
			AddClientScript();
		}

		protected void cmdSave_Click(object sender, EventArgs e)
		{
			try
			{
				// The popup close script is registered only when saving succeeded.
				if (SaveTemplateContent())
					TorraDex.CommonShared.RegisterClosePopupStartupScript(this.Page);
			}
			catch (Exception oEx)
			{
				Trace.WriteLine(oEx);
			}
		}

		private bool SaveTemplateContent()
		{
			try
			{
				string sContent = EmailEditor1.HTMLEditorWindow.HTMLValue;
				// The template's save result, or false after an exception, decides whether
				// cmdSave_Click registers the popup close script.
				return m_diTemplate.SaveTemplateContent(sContent);
			}
			catch (Exception oEx)
			{
				Trace.WriteLine(oEx);
				return false;
			}
		}

		private void LoadTemplateData()
		{
			try
			{
				if (m_diTemplate != null)
				{
					litTemplateName.Text = DornenoGlobal.HtmlEncode(m_diTemplate.TemplateName);
					EmailEditor1.HTMLEditorWindow.HTMLValue = m_diTemplate.GetTemplateContent();
				}
			}
			catch (Exception oEx)
			{
				Trace.WriteLine(oEx);
			}
		}

		private void SetLanguageCaptions()
		{
			try
			{
				// If the resource is missing, ToString throws; the catch then leaves the button
				// caption as it was.
				cmdSave.Text = GetGlobalResourceObject("SydaFen", "HtmlMail_Save").ToString();
			}
			catch (Exception oEx)
			{
				Trace.WriteLine(oEx);
			}
		}

		private void AddClientScript()
		{
			try
			{
				string sScript = string.Empty;

				// The resize handler is registered once per page under this key; in the browser it
				// calls adjustEditorHeight with the field list's client ID only when that function
				// is defined.
				if (Page.ClientScript.IsClientScriptBlockRegistered("AdjustHTMLEditorSize") == false)
				{
					sScript = "\r\n window.onresize = function (){ \r\n";
					sScript += "\tif (typeof adjustEditorHeight != 'undefined') adjustEditorHeight(" + DornenoGlobal.JSEncodeQuoted(EmailEditor1.ItemProfileWindow.FieldList.ClientID) + ");\r\n";
					sScript += "} \r\n";

					Page.ClientScript.RegisterClientScriptBlock(Page.GetType(), "AdjustHTMLEditorSize", sScript, true);
				}
				// qlSaveHtmlEditorText runs in the browser when the button is clicked, before the
				// postback that reaches cmdSave_Click.
				cmdSave.OnClientClick = "qlSaveHtmlEditorText()";
			}
			catch (Exception oEx)
			{
				Trace.WriteLine(oEx);
			}
		}
	}
}
