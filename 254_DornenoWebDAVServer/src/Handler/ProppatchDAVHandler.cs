/*
 * Applies WebDAV PROPPATCH to one item. It requires the item to exist, the user to have edit
 * rights, and no lock held by another user. It then processes every set property in document
 * order, followed by every remove. Each property produces its own response element carrying 200 or
 * 409. DORNENO-namespace sets write straight to the item's form fields and commit per field, while
 * all other names go through the item's stored-property methods. Any exception, including
 * malformed XML, is traced and turns the whole request into 409.
 */
namespace Dorneno.WebDAV.Server.Handler
{
	using System;
	using System.IO;
	using System.Text;
	using System.Xml;
	using System.Web;
	using System.Diagnostics;
	using Dorneno.EvdaBex;
	using Dorneno.GaltaNia;

	/// <summary>
	/// Handles PROPPATCH requests. Some XML exchange sample:
	/// 
	/// In:
	/// 
	/// <?xml version="1.0" encoding="utf-8" ?>
	/// <D:propertyupdate xmlns:D="DAV:" xmlns:Z="http://ns.foo.com/standards/z39.50/">
	///   <D:set>
	///     <D:prop><Z:class_number>443</Z:class_number></D:prop>
	///   </D:set>
	///   <D:remove>
	///     <D:prop><Z:author/></D:prop>
	///   </D:remove>
	/// </D:propertyupdate>
	/// 
	/// Out:
	/// 
	/// HTTP/1.1 207 Multi-Status      
	/// Content-Type: text/xml; charset="utf-8"
	/// Content-Length: nnnn
	/// Date: Sat, 30 May 1998 14:25:27 GMT 
	/// 
	/// <?xml version="1.0" encoding="utf-8" ?>
	/// <D:multistatus xmlns:D="DAV:">
	///   <D:response xmlns:Z="http://ns.foo.com/standards/z39.50/">
	///     <D:href>http://www.xxx.com/bar.html</D:href>
	///     <D:propstat>
	///       <D:prop><Z:class_number/></D:prop>
	///       <D:status>HTTP/1.1 200 OK</D:status>
	///     </D:propstat>
	///     <D:propstat>
	///       <D:prop><Z:author/></D:prop>
	///       <D:status>HTTP/1.1 409 Conflict</D:status>
	///     </D:propstat>
	///   </D:response>
	/// </D:multistatus>
	/// 
	/// </summary>
	class ProppatchDAVHandler : BaseDAVHandler
	{
		private System.Xml.XmlDocument propRequest;

		public ProppatchDAVHandler(WebDAVHandler handler) : base(handler)
		{
		}

		public override void Execute()
		{
			try
			{
				IWebDavItem item = GetItemFromPath(Context.Request.Path);
				if (item != null)
				{
					if (item.BaseItem.Rights.MayEdit)
					{
						// Unlocked items and those locked by the current user both pass, and only
						// a lock held by someone else yields 423.
						if (!ItemIsLocked(item).Equals(Lock.LockStatus.LockedByOtherUser))
						{
							StreamReader reader = new StreamReader(Context.Request.InputStream, System.Text.Encoding.UTF8);
							propRequest = new XmlDocument();
							propRequest.XmlResolver = null;
							propRequest.Load(reader);
							XmlNamespaceManager mgr = new XmlNamespaceManager(propRequest.NameTable);
							mgr.AddNamespace("d", "DAV:");
							// Selects the element children of every set/prop block, so several set
							// blocks are flattened into one ordered list.
							XmlNodeList sets = (XmlNodeList)propRequest.SelectNodes("/d:propertyupdate/d:set/d:prop/*", mgr);
							StartMultiStatusResponse();
							if (sets.Count > 0)
							{ // set properties
								for (int i = 0; i < sets.Count; i++)
								{
									// The DORNENO namespace is compared case-insensitively, and
									// such names are looked up as form fields, not stored
									// properties.
									if (String.Compare(sets[i].NamespaceURI, "DORNENO:", true) == 0)
									{ // DORNENO property
										DornenoField df = item.BaseItem.FormFields.FindField(sets[i].LocalName);
										// Unknown or read-only DORNENO fields are skipped without
										// any response element, so the client sees no status for
										// them.
										if (df != null && !df.ReadOnly)
										{
											string Field = df.Field;
											if (string.Compare(Field, "SEQUENCE") == 0)
											{
												// The SEQUENCE form field is stored in the
												// IT_SEQUENCE column.
												Field = "IT_SEQUENCE";
											}
											if (string.Compare(Field, "MEMO") != 0)
												item.BaseItem.ItemDataRow[Field] = sets[i].InnerText;
											else
												item.BaseItem.Memo = sets[i].InnerText;
											// Each accepted field is committed on its own, so
											// earlier fields stay saved if a later one throws.
											item.BaseItem.Commit();
											GenerateResponse(item, sets[i].Prefix, sets[i].LocalName, sets[i].NamespaceURI, 200, "OK");
										}
									}
									else if (item.AddProperty(sets[i].Prefix, sets[i].LocalName, sets[i].InnerText, sets[i].NamespaceURI))
									{ // non-DORNENO property
										GenerateResponse(item, sets[i].Prefix, sets[i].LocalName, sets[i].NamespaceURI, 200, "OK");
									}
									else
									{
										GenerateResponse(item, sets[i].Prefix, sets[i].LocalName, sets[i].NamespaceURI, 409, "Conflict");
									}
								}
							}
							// Removes run after all sets, so a property that is both set and
							// removed in one request ends up removed if RemoveProperty succeeds.
							XmlNodeList removes = (XmlNodeList)propRequest.SelectNodes("/d:propertyupdate/d:remove/d:prop/*", mgr);
							if (removes.Count > 0)
							{ // remove properties
								for (int i = 0; i < removes.Count; i++)
								{
									if (item.RemoveProperty(removes[i].LocalName, removes[i].NamespaceURI))
									{
										GenerateResponse(item, removes[i].Prefix, removes[i].LocalName, removes[i].NamespaceURI, 200, "OK");
									}
									else
									{
										GenerateResponse(item, removes[i].Prefix, removes[i].LocalName, removes[i].NamespaceURI, 409, "Conflict");
									}
								}
							}
							EndMultiStatusResponse();
						}
						else
						{
							SetStatus(423, "Locked");
						}
					}
					else
						SetStatus(403, "Forbidden");
				}
				else
					SetStatus(404, "Not Found");
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
				SetStatus(409, "Conflict");
			}
		}

		/// <summary>
		/// Writes one response holding a single propstat with an empty element for the property
		/// under its original prefix and namespace. The status line is built from the code and
		/// text, e.g. 409 and "Conflict" give "HTTP/1.1 409 Conflict".
		/// </summary>
		private void GenerateResponse(IWebDavItem item, string sPrefix, string sName, string sNameSpace, int iCode, string sDescription)
		{ // generate 200/404 result elements
			msWriter.WriteStartElement("response", "DAV:");
			msWriter.WriteElementString("href", "DAV:", HttpUtility.UrlPathEncode(GetHref(item)));
			msWriter.WriteStartElement("propstat", "DAV:");
			msWriter.WriteElementString("status", "DAV:", "HTTP/1.1 " + iCode.ToString() + " " + sDescription);
			msWriter.WriteStartElement("prop", "DAV:");
			msWriter.WriteStartElement(sPrefix, sName, sNameSpace);
			msWriter.WriteEndElement();
			msWriter.WriteEndElement();
			msWriter.WriteEndElement();
			msWriter.WriteEndElement();
		}
	}
}
