/*
 * Runs a WebDAV SEARCH by reading the request's XML body. It takes the basicsearch where clause's
 * text as the query and its last child as the way terms combine, and passes both to the
 * application's search engine, limited to documents and containers. Hits are filtered by the
 * user's rights and returned as a multistatus with one href each. An empty or malformed body gets
 * 400 and a failing query gets 409 with an error element.
 */
using System;
using System.Text;
using System.IO;
using System.Data;
using System.Xml;
using System.Diagnostics;

using Dorneno.EvdaBex;

namespace Dorneno.WebDAV.Server.Handler
{
	internal class SearchDAVHandler : BaseDAVHandler
	{
		private String		m_sQuery;
		private String		m_sFormula;
		private String		m_sItemTypes;

		/// <summary>
		/// Set by Execute before FillValues runs; FillValues selects nodes from it through mgr.
		/// </summary>
		private XmlDocument propRequest;
		private XmlNamespaceManager mgr;

		public SearchDAVHandler(WebDAVHandler handler) 
			: base(handler)
		{
			// Only documents and containers are searched.
			m_sItemTypes = "DOCUMENT,CONTAINER";
		}

		public override void Execute()
		{
			try
			{
				// Check existance
				IWebDavItem item = GetItemFromPath(this.Context.Request.Path);

				if(this.Context.Request.InputStream.Length > 0) 
				{
					// Get body from request
					StreamReader sr = new StreamReader(this.Context.Request.InputStream, Encoding.UTF8);

					this.propRequest = new XmlDocument();
					// Without a resolver, the parser fetches no external resources referenced by
					// the body.
					this.propRequest.XmlResolver = null;

					try
					{
						this.propRequest.Load(sr);
					}
					catch(Exception e) 
					{
						Trace.WriteLine(e);

						this.SetStatus(400, "Bad Request");
						return;
					}

					this.mgr = new XmlNamespaceManager(propRequest.NameTable);
					this.mgr.AddNamespace("d", "DAV:");

					if(FillValues()) 
						ExecuteQuery();
					else
					{
						this.SetStatus(400, "Bad Request");
						return;
					}
				}
				else 
					SetStatus(400, "Bad Request");
			}
			catch(Exception e) 
			{
				Trace.WriteLine(e);
				SetStatus(400, "Bad Request");
			}
		}

		private bool FillValues ()
		{
			try 
			{
				// Find query element
				XmlNode node = propRequest.SelectSingleNode("d:searchrequest/d:basicsearch/d:where", mgr);

				if(node != null) 
				{
					// The name is matched with its prefix, so "D:and" maps to AND, "D:or" to OR,
					// and any other name, including other prefixes, to EXACT.
					m_sFormula = node.LastChild.Name.ToUpper();
					m_sQuery = node.InnerText;

					switch(m_sFormula) 
					{
						case "D:AND":
							m_sFormula = "AND";
							break;
						case "D:OR":
							m_sFormula = "OR";
							break;
						default:
							m_sFormula = "EXACT";
							break;
					}
				}
			}
			catch(Exception e) 
			{
				Trace.WriteLine(e);
			}

			// Both the combine mode and the query text must be non-empty for the search to run.
			return (m_sFormula.Length > 0 && m_sQuery.Length > 0) ? true : false;
		}

		private void ExecuteQuery()
		{
			DataSet dataSet = new DataSet();
			IWebDavItem item = null;

			try 
			{
				// Get searchengine
				Dorneno.DornenoApp.AppSearchEngine engine = this.App.SearchEngine;
				
				// Execute search
				dataSet = engine.Query(m_sQuery, m_sFormula, m_sItemTypes, false); 
	
				// Check for results
				if(dataSet.Tables != null && dataSet.Tables.Count > 0) 
				{
					// Filter dataset
					dataSet = engine.FilterOnUserRights(dataSet);

					// Take it from top if any
					if(dataSet.Tables != null && dataSet.Tables.Count > 0) 
					{
						StartMultiStatusResponse();

						// Iterate through results
						foreach(DataRow item_row in dataSet.Tables[0].Rows) 
						{
							try
							{
								// A row whose key cannot be resolved or rendered is skipped, and
								// the multistatus is still closed afterwards.
								item = GetItemFromKey(DornenoGlobal.ConvertNullAndTrim(item_row["ITEM_KEY"]));
							
								// Get contents
								GenerateResponse(item);
							}
							catch{}
						}

						EndMultiStatusResponse();
					}	
				}
			}
			catch(Exception e) 
			{
				Trace.WriteLine(e);

				// On failure, an error document with the exception message is written straight to
				// the response output.
				XmlTextWriter writer = new XmlTextWriter(this.Context.Response.Output);
				this.SetStatus(409, "Conflict");
	
				writer.WriteStartDocument();
						writer.WriteStartElement("d", "error", "DAV:");
							writer.WriteElementString("responsedescription", e.Message);
						writer.WriteEndElement();
				writer.WriteEndDocument();
					
				writer.Flush();
			}
		}

		private void GenerateResponse(IWebDavItem item)
		{
			msWriter.WriteStartElement("response", "DAV:");
				// Each hit lists only its href and a 200 status, with no properties.
				msWriter.WriteElementString("href", "DAV:", System.Web.HttpUtility.UrlPathEncode(GetHref(item)));
				msWriter.WriteStartElement("propstat", "DAV:");
					msWriter.WriteElementString("status", "DAV:", "HTTP/1.1 200 OK");
				msWriter.WriteEndElement();
			msWriter.WriteEndElement();
		}
	}
}
