// What the management site's template editor (395's template form and its handler) asks of a template and no file
// declares, written from its calls: the kind of item the template is for, and the file that hands the editor its start.
using System.Xml.Linq;
using Dorneno.EvdaBex;

namespace Dorneno.GaltaNias
{
	public partial class OGaltaNiaTemplate
	{
		/// <summary>The item type the template is made for (ITEMTYPE_KEY2, as the template types list reads it).</summary>
		public string TypeOfTemplate
		{
			get { return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["ITEMTYPE_KEY2"]); }
		}

		/// <summary>Writes the values the template editor starts from (as its handler gives them to the document): the web
		/// service it calls, the sign-in token, the user's language and the template's key, name and type. The element
		/// names are those of the handler's cached data; no file gives this file's layout.</summary>
		public void GenerateXmlForTemplateEditor(string sXmlFile, string sAuthToken, string sWebServiceUrl, string sTemplateKey)
		{
			new XDocument(new XElement("TemplateEditor",
				new XElement("WebServiceURL", sWebServiceUrl ?? string.Empty),
				new XElement("AuthHeader", sAuthToken ?? string.Empty),
				new XElement("Language", Application.User.Language),
				new XElement("TemplateKey", sTemplateKey ?? string.Empty),
				new XElement("TemplateName", TemplateName),
				new XElement("TemplateType", TypeOfTemplate.ToUpperInvariant()))).Save(sXmlFile);
		}
	}
}
