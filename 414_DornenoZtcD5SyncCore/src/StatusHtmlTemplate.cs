/*
 * Makes sure an HTML mailing template item exists for a given global configuration key, building
 * one from an embedded resource when the key is empty or points to a missing item. The new blob
 * item is committed, wrapped as a named template and filled with content from
 * GetHtmlTemplateContent. Its key is then stored back under the same configuration key, so later
 * calls find it and do nothing.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using GaltaNiaHtmlTemplate = Dorneno.GaltaNias.OGaltaNiaHtmlTemplate;
using GaltaNiaBlob = Dorneno.GaltaNias.OGaltaNiaBlob;

namespace Dorneno.Ztc.D5SyncCore
{
	public class StatusHtmlTemplate
	{
		private App m_app;
		public StatusHtmlTemplate(App oApp)
		{
			m_app = oApp;
		}

		internal void VerifyHtmlTemplateExists(string sHtmlTemplateGlobalVarKey, string sTemplateName)
		{
			try
			{
				string sStatusTemplateItemKey = m_app.Config.GetGlobalConfigVar(sHtmlTemplateGlobalVarKey, string.Empty);
				GaltaNiaHtmlTemplate oGaltaNiaStatusHtmlTemplate = sStatusTemplateItemKey.Length > 0 ? new GaltaNiaHtmlTemplate(sStatusTemplateItemKey, m_app) : null;
				// The length test runs first, so the null template is never dereferenced when the
				// key is empty.
				if (sStatusTemplateItemKey.Length == 0 || !oGaltaNiaStatusHtmlTemplate.Exists)
				{
					GaltaNiaBlob oGaltaNiaBlob = new GaltaNiaBlob { Application = m_app };
					oGaltaNiaBlob.NewItem("HTMLMAILTEMPLATEMENU", "BLOB");
					// Only the first-status template gets BOL8 set to "1"; the blob must be
					// committed before its ItemKey is used below.
					if (string.Compare(sHtmlTemplateGlobalVarKey, "ZtcFirstStatusHtmlEmalingTemplateKey", true) == 0)
						oGaltaNiaBlob.ItemDataRow["BOL8"] = "1";
					oGaltaNiaBlob.Commit();
					
					oGaltaNiaStatusHtmlTemplate = new GaltaNiaHtmlTemplate(oGaltaNiaBlob.ItemKey, m_app) { TemplateName = sTemplateName };
					oGaltaNiaStatusHtmlTemplate.Commit();

					// A failed content save is only traced; the configuration key still points to
					// the new item.
					if (!oGaltaNiaStatusHtmlTemplate.SaveTemplateContent(GetHtmlTemplateContent(sHtmlTemplateGlobalVarKey)))
					{
						Trace.WriteLine(string.Format("Html template configuration key: '{0}' content does not saved in D5. The Html template D5 item key is: {1}",
							sHtmlTemplateGlobalVarKey, oGaltaNiaStatusHtmlTemplate.ItemKey));
					}
					
					m_app.Config.SetGlobalConfigVar(sHtmlTemplateGlobalVarKey, oGaltaNiaStatusHtmlTemplate.ItemKey);
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
		}

		private string GetHtmlTemplateContent(string sHtmlTemplateGlobalVarKey)
		{
			string sHtmlTemplateContent = string.Empty;
			try
			{
				// The first-status template reuses the regular status template's resource.
				if (string.Compare(sHtmlTemplateGlobalVarKey, "ZtcFirstStatusHtmlEmalingTemplateKey", true) == 0)
					sHtmlTemplateGlobalVarKey = "ZtcStatusHtmlEmalingTemplateKey";

				Assembly currentAssembly = (typeof (Global)).Assembly;
				// Name is assembly name, "HtmlEMailingTemplates", lower-cased user language, key
				// and ".html", e.g. language "NL" gives
				// "<assembly>.HtmlEMailingTemplates.nl.ZtcStatusHtmlEmalingTemplateKey.html"; a
				// missing resource yields an empty string.
				string sResourceNodeName = string.Concat(currentAssembly.GetName().Name, ".HtmlEMailingTemplates.", m_app.User.Language.ToLower(), ".",
					sHtmlTemplateGlobalVarKey, ".html");
				using (Stream stream = currentAssembly.GetManifestResourceStream(sResourceNodeName))
				if (stream != null)
				{
					byte[] aByte = new byte[stream.Length];
					stream.Position = 0;
					stream.Read(aByte, 0, (int)stream.Length);
					sHtmlTemplateContent = Encoding.UTF8.GetString(aByte);
					// Bytes are decoded as UTF-8 and every %CUSTOMERNAME% becomes the license
					// company name.
					sHtmlTemplateContent = sHtmlTemplateContent.Replace("%CUSTOMERNAME%", m_app.Config.License.CompanyName);
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return sHtmlTemplateContent;
		}

	}
}
