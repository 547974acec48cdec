// More members the MideTec site (011) calls on the application and no file declared, written from its callers: the
// site's word list, the Connect systems' descriptions, cache resets and the item's kept XML data as HTML.
using System;
using System.Data;
using System.IO;
using System.Xml;
using System.Xml.Xsl;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class App
	{
		private AppWordList m_SiteWordList;
		private AppDbXml m_DbXml;

		/// <summary>The word list the site names its books' custom words with (the global list in the application's
		/// directory; its BookKey is the open book).</summary>
		public WordList WordList
		{
			get
			{
				if (m_SiteWordList == null)
				{
					AppWordList.Application = this;
					m_SiteWordList = new AppWordList(AppDomain.CurrentDomain.BaseDirectory, Dorneno.DornenoApp.WordList.GLOBALKEY);
				}
				return m_SiteWordList;
			}
		}

		/// <summary>The item's kept XML data (Item.AppendXmlDataInToMemo) as the site shows it.</summary>
		public AppDbXml DBXML
		{
			get { return m_DbXml ?? (m_DbXml = new AppDbXml(this)); }
		}

		/// <summary>The descriptions of the Connect systems (CONNECTSYSTEMS.SYSTEM_DESCRIPTION), in order.</summary>
		public DataTable GetConnectSystemsDescription()
		{
			return ParamQuery("CONNECTSYSTEMS", "SELECT SYSTEM_DESCRIPTION FROM CONNECTSYSTEMS ORDER BY SYSTEM_DESCRIPTION");
		}

		/// <summary>Drops a value kept in the expiring cache, so it is read again.</summary>
		public void SendCacheReset(SendCacheResetParameters parameters)
		{
			if (parameters != null && !String.IsNullOrEmpty(parameters.ExpiringCacheKey))
				(parameters.DornenoApp ?? this).Cache.ExpiringCache.Remove(parameters.ExpiringCacheKey);
		}
	}

	/// <summary>What SendCacheReset drops.</summary>
	public class SendCacheResetParameters
	{
		public App DornenoApp { get; set; }
		public string ExpiringCacheKey { get; set; }
	}

	/// <summary>An item's XML data kept in its memo, shown through its style sheet.</summary>
	public class AppDbXml
	{
		private readonly App m_App;

		public AppDbXml(App app)
		{
			m_App = app;
		}

		/// <summary>The item's kept XML data as HTML: transformed by its style sheet (the xsl file name kept with it, in the
		/// application's directory or its xsl folder), else the XML itself encoded; empty when the item keeps none. The
		/// data is kept the same for items of active and closed books.</summary>
		public string GetExternalItemDataAsHTML(string sItemKey, bool bActiveBook)
		{
			string sXml = m_App.Item.GetMemoDataFromXml(sItemKey, Item.MemoNode.NodeXmlData);
			if (String.IsNullOrEmpty(sXml))
				return String.Empty;
			string sXsl = m_App.Item.GetXslFileNameFromXmldata(sItemKey);
			if (!String.IsNullOrEmpty(sXsl))
			{
				string sBase = AppDomain.CurrentDomain.BaseDirectory;
				foreach (string sPath in new[] { Path.Combine(sBase, sXsl), Path.Combine(Path.Combine(sBase, "xsl"), sXsl) })
				{
					if (!File.Exists(sPath))
						continue;
					XslCompiledTransform xslt = new XslCompiledTransform();
					xslt.Load(sPath);
					using (StringReader sr = new StringReader(sXml))
					using (XmlReader xr = XmlReader.Create(sr, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit }))
					using (StringWriter sw = new StringWriter())
					{
						xslt.Transform(xr, null, sw);
						return sw.ToString();
					}
				}
			}
			return "<pre>" + System.Web.HttpUtility.HtmlEncode(sXml) + "</pre>";
		}
	}
}
