using System;
using System.Web;
using System.Xml;

namespace Dorneno.TorraDex
{
	/// <summary>
	/// Serves the OpenSearch description that lets a browser add this site as a full-text search
	/// provider.
	/// </summary>
	public class DornenoSearchProvider : IHttpHandler
	{
		#region Private Methods 

		#region CreateAttribute and CreateNode

		/// <summary>
		/// Create an attribute
		/// </summary>
		private XmlAttribute CreateAttribute(string sName, string sValue, XmlDocument xd)
		{
			XmlAttribute xAttrib = xd.CreateAttribute(sName);
			xAttrib.InnerText = sValue;
			return xAttrib;
		}

		private XmlNode CreateNode(string sName, string sValue, XmlDocument xd)
		{
			XmlElement xElement = xd.CreateElement(sName);
			xElement.InnerText = sValue;
			return xElement;
		}

		#endregion // CreateAttribute and CreateNode

		#endregion // Private Methods

		#region IHttpHandler Members
		/// <summary>
		/// Keeps no per-request state, so one instance may serve many requests.
		/// </summary>
		public bool IsReusable
		{
			get { return true; }
		}

		public void ProcessRequest(HttpContext context)
		{
			XmlDocument xd = new XmlDocument();

			XmlDeclaration xdc = xd.CreateXmlDeclaration("1.0", "UTF-8", null);
			xd.AppendChild(xdc);

			//For many sites that I have checked this seems to be the root namespace
			XmlNode xndoc = xd.CreateNode(XmlNodeType.Element, "OpenSearchDescription", "http://a9.com/-/spec/opensearch/1.1/");

			//Add Attribute for "Internet Explorer"
			xndoc.Attributes.Append(CreateAttribute("xmlns:ie", "http://schemas.microsoft.com/Search/2008/", xd));

			//Short name
			xndoc.AppendChild(CreateNode("ShortName", Common.DornenoApp.Config.AppTitleLong, xd));
			xndoc.AppendChild(CreateNode("Contact", "CustomerSupport@vendor.example", xd));
			xndoc.AppendChild(CreateNode("Description", "Fulltext search through all the contents of Dorneno", xd));
			
			XmlElement xImage = xd.CreateElement("Image");
			string sAspxSite = Common.DornenoApp.Config.AspxSite;
			string sUrl = context.Request.Url.AbsoluteUri;
			if (sUrl != null)
			{
				// The lowercased "dornenosearchprovider." name (the path the site links, DornenoSearchProvider.axd) is matched against the request URL.
				// When it is found past position 0, everything before it becomes the base site, so
				// the icon and search URLs point at the host the browser actually used.
				int iDornenoSearchProvider = sUrl.ToLower().LastIndexOf("/dornenosearchprovider.");
				if (iDornenoSearchProvider > 0)
				{
					sAspxSite = sUrl.Substring(0, iDornenoSearchProvider);
				}
			}

			xImage.InnerText = EvdaBex.DornenoGlobal.AssembleURL(sAspxSite, "images/dorneno16x16.ico");
			xImage.Attributes.Append(CreateAttribute("width", "16", xd));
			xImage.Attributes.Append(CreateAttribute("height", "16", xd));
			xImage.Attributes.Append(CreateAttribute("type", "image/x-icon", xd));
			xndoc.AppendChild(xImage);

			// The {searchTerms} placeholder in the template is replaced by the browser with the
			// typed query.
			XmlNode xUrl = CreateNode("Url", string.Empty, xd);
			xUrl.Attributes.Append(CreateAttribute("type", "text/html", xd));
			xUrl.Attributes.Append(CreateAttribute("template", EvdaBex.DornenoGlobal.AssembleURL(sAspxSite, "DornenoFullTextPage.aspx?Query={searchTerms}"), xd));
			xndoc.AppendChild(xUrl);

			xd.AppendChild(xndoc);

			// Only the root element is written, so the XML declaration added above is not part of
			// the output.
			string sResult = xndoc.OuterXml;
			// Child elements created without a namespace get an empty xmlns attribute under the
			// namespaced root. Removing it puts them in the OpenSearch namespace when the output
			// is parsed.
			sResult = sResult.Replace(" xmlns=\"\"", "");

			context.Response.Write(sResult);
		}
		#endregion

	}
}
